/*
 * Wraps an AuftragDto in the generic editor container and adds the lookup lists the editor offers
 * for selection, plus an Auftragnehmer flag and a Kostenträger relevance setting. Each member is a
 * DataMember, so it is included in data-contract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [DataContract]
    public class AuftragEditorDto : EditorDto<AuftragDto>
    {
        [DataMember]
        public IEnumerable<PersonListDto> Auftraggeber { get; set; }

        [DataMember]
        public IEnumerable<KostenträgerListDto> Kostenträger { get; set; }

        [DataMember]
        public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }

        [DataMember]
        public IEnumerable<ProjektListDto> Projekte { get; set; }

        /// <summary>
        /// These are the LeistungsartDto choices to pick from, not the AuftragsleistungDto entries
        /// held on AuftragDto.Leistungen.
        /// </summary>
        [DataMember]
        public IEnumerable<LeistungsartDto> Leistungen { get; set; }

        /// <summary>
        /// Lists AnweisungsartDto choices, whereas AuftragDto.Ausführungen holds
        /// AuftragsausführungDto entries.
        /// </summary>
        [DataMember]
        public IEnumerable<AnweisungsartDto> Ausführungen { get; set; }

        [DataMember]
        public bool IsAuftragnehmer { get; set; }

        [DataMember]
        public Kostenträgerrelevanz Kostenträgerrelevanz { get; set; }
    }
}
