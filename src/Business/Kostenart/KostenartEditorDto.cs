/*
 * Editor payload for a Kostenart, built on the generic editor base, plus the Bilanzposition
 * choices sent alongside as a data member.
 */
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenart {
    [DataContract]
    public class KostenartEditorDto : BusinessBaseObjectEditorDto<KostenartBaseDto, KontengruppeListDto> {
        [DataMember]
        public IEnumerable<BilanzpositionListDto> Bilanzpositionen { get; set; }
    }
}
