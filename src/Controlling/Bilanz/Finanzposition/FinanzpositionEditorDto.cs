/*
 * Editor payload for a Finanzposition, built on the generic editor base and adding the Kostenart
 * list as this class's only DataMember.
 */
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [DataContract]
    public class FinanzpositionEditorDto : BusinessBaseObjectEditorDto<FinanzpositionBaseDto, FinanzpositionsebeneListDto>
    {
        [DataMember]
        public IEnumerable<KostenartListDto> Kostenarten { get; set; }
    }
}
