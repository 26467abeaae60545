/*
 * Adds a serialized e-mail address to the person list record. The setter compares ordinally, so a
 * change of letter case alone still calls OnPropertyChanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [DataContract]
    public class PersonWithEMailListDto : PersonListDto
    {
        private string _eMail;

        [DataMember]
        public string EMail
        {
            get { return _eMail; }
            set { if (!String.Equals(_eMail, value, StringComparison.Ordinal)) { _eMail = value; OnPropertyChanged(nameof(EMail)); } }
        }
    }
}
