/*
 * Transfer container for the cost-object editor, combining the generic responsible-editor base
 * over KostenträgerBaseDto and GeschäftsfeldListDto with collections of Kostenstellen,
 * Leistungstypen and Leistungsgruppen. Under DataContract only DataMember-marked members are
 * serialized, so a new property needs that attribute to be transferred.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Telrovik.BusinessObjects;
using Telrovik.BusinessObjects.Business.Kostenstelle;

namespace Telrovik.BusinessObjects.Business.Kostenträger
{
    [DataContract]
    public class KostenträgerEditorDto : BusinessBaseObjectResponsibleEditorDto<KostenträgerBaseDto, GeschäftsfeldListDto>
    {
        [DataMember]
        public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }

        [DataMember]
        public IEnumerable<LeistungstypDto> Leistungstypen { get; set; }

        [DataMember]
        public IEnumerable<LeistungsgruppeListDto> Leistungsgruppen { get; set; }
    }
}
