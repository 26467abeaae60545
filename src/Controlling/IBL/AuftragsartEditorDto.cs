/*
 * Bundles an AuftragsartDto, through EditorDto, with lists of Kostenstellen and Kostenarten. As a
 * DataContract type, only members marked DataMember are serialized from this class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [DataContract]
    public class AuftragsartEditorDto : EditorDto<AuftragsartDto>
    {
        //// Public Properties

        [DataMember]
        public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }

        [DataMember]
        public IEnumerable<KostenartListDto> Kostenarten { get; set; }
    }
}
