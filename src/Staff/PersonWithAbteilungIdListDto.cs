/*
 * Adds a nullable AbteilungId to the person list record and notifies only on a change; two nulls
 * compare equal. KnownType admits the PersonWithAbteilungListDto subclass in data-contract
 * deserialization.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(PersonWithAbteilungListDto))]
    public class PersonWithAbteilungIdListDto : PersonListDto
    {
        private int? _abteilungId;

        [DataMember]
        public int? AbteilungId
        {
            get { return _abteilungId; }
            set { if (_abteilungId != value) { _abteilungId = value; OnPropertyChanged(nameof(AbteilungId)); } }
        }
    }
}
