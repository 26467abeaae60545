/*
 * Wraps an UmverteilungDto for editing. It also carries the choice lists for Kostenträger,
 * Kostenstellen and Projekte, plus a Kostenträgerrelevanz and CurrentYear. All are marked
 * DataMember, so DataContract serialization transfers them with the editor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
  [DataContract]
  public class UmverteilungEditorDto : EditorDto<UmverteilungDto>
  {
    [DataMember]
    public IEnumerable<KostenträgerListDto> Kostenträger { get; set; }

    [DataMember]
    public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }

    [DataMember]
    public IEnumerable<ProjektListDto> Projekte { get; set; }

    [DataMember]
    public Kostenträgerrelevanz Kostenträgerrelevanz { get; set; }

    [DataMember]
    public int CurrentYear { get; set; }
  }
}
