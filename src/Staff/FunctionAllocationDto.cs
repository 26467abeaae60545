/*
 * Carries one function allocation: a function number, the permission granted for it, and a list of
 * strings under ImplicitThrough. Each setter calls the inherited OnPropertyChanged only when the
 * stored value actually differs.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ServiceModel;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    public class FunctionAllocationDto : MinimalDto
    {
        private uint _number;

        public uint Number
        {
            get { return _number; }
            set { if (_number != value) { _number = value; OnPropertyChanged("Number"); } }
        }

        /// <summary>
        /// The comparison is on the list object as a whole, not on its items, so adding to or
        /// removing from the existing list raises no notification.
        /// </summary>
        private IList<string> _implicitThrough;

        public IList<string> ImplicitThrough
        {
            get { return _implicitThrough; }
            set
            {
                if (!object.Equals(_implicitThrough, value))
                {
                    _implicitThrough = value;
                    OnPropertyChanged("ImplicitThrough");
                }
            }
        }

        private FunctionPermission _permission;

        public FunctionPermission Permission
        {
            get { return _permission; }
            set { if (_permission != value) { _permission = value; OnPropertyChanged("Permission"); } }
        }

    }
}
