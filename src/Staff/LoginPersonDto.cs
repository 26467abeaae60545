/*
 * Extends the person list record with e-mail, Abteilung, a linked base person, user name, a
 * Windows-account flag and a set of function numbers. NotMapped keeps the class out of Entity
 * Framework's mapping, and no member carries DataMember. Setters call OnPropertyChanged only on a
 * change, comparing strings ordinally.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Business.Kostenstelle;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [NotMapped]
    public class LoginPersonDto: PersonListDto
    {
        private string _eMail;

        public string EMail
        {
            get { return _eMail; }
            set { if (!String.Equals(_eMail, value, StringComparison.Ordinal)) { _eMail = value; OnPropertyChanged(nameof(EMail)); } }
        }

        private KostenstelleListDto _abteilung;

        public KostenstelleListDto Abteilung
        {
            get { return _abteilung; }
            set { if (!object.Equals(_abteilung, value)) { _abteilung = value; OnPropertyChanged(nameof(Abteilung)); } }
        }

        /// <summary>
        /// BasePerson is a separate PersonListDto reference, held alongside this object's own
        /// inherited person data.
        /// </summary>
        private PersonListDto _basePerson;

        public PersonListDto BasePerson
        {
            get { return _basePerson; }
            set { if (!object.Equals(_basePerson, value)) { _basePerson = value; OnPropertyChanged(nameof(BasePerson)); } }
        }

        private string _userName;

        public string UserName
        {
            get { return _userName; }
            set { if (!String.Equals(_userName, value, StringComparison.Ordinal)) { _userName = value; OnPropertyChanged(nameof(UserName)); } }
        }

        private bool _isWindowsUser;

        public bool IsWindowsUser
        {
            get { return _isWindowsUser; }
            set { if (_isWindowsUser != value) { _isWindowsUser = value; OnPropertyChanged(nameof(IsWindowsUser)); } }
        }

        /// <summary>
        /// Function numbers use uint, the same type as FunctionAllocationDto.Number. Replacing the
        /// sequence notifies, but changing an underlying collection in place does not.
        /// </summary>
        private IEnumerable<uint> _functions;

        public IEnumerable<uint> Functions
        {
            get { return _functions; }
            set { if (!object.Equals(_functions, value)) { _functions = value; OnPropertyChanged(nameof(Functions)); } }
        }
    }
}
