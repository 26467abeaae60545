/*
 * Bundles, in one data-contract message, lists of Kostenarten, Kostenstellen, Kostenträger and
 * Projekte together with staff permission entries. These are plain auto-properties without change
 * notification, and any list stays null unless filled.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;

namespace Telrovik.BusinessObjects.Staff
{
    [DataContract]
    public class PermissionedObjectsDto
    {
        [DataMember]
        public IEnumerable<KostenartListDto> Kostenarten { get; set; }

        [DataMember]
        public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }

        [DataMember]
        public IEnumerable<KostenträgerListDto> Kostenträger { get; set; }

        [DataMember]
        public IEnumerable<ProjektListDto> Projekte { get; set; }

        [DataMember]
        public IEnumerable<StaffPermissionDto> StaffPermissions { get; set; }
    }
}
