/*
 * Adds the full Abteilung record next to the inherited AbteilungId. The setter changes only the
 * object and does not touch AbteilungId, so callers keep both consistent themselves.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Business.Kostenstelle;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [DataContract]
    public class PersonWithAbteilungListDto : PersonWithAbteilungIdListDto
    {
        private KostenstelleListDto _abteilung;

        [DataMember]
        public KostenstelleListDto Abteilung
        {
            get { return _abteilung; }
            set { if (!object.Equals(_abteilung, value)) { _abteilung = value; OnPropertyChanged(nameof(Abteilung)); } }
        }
    }
}
