/*
 * Carries a list of full ArtikelDto records as a data contract, together with the Kostenarten,
 * Kostenstellen and Kostenträger offered for picking on those records; each collection is a
 * DataMember, so it travels with the list.
 */
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel
{
    [DataContract]
    public class ArtikelstammListDto : ListDto<ArtikelDto>
    {
        [DataMember]
        public IEnumerable<KostenartListDto> AvailableKostenarts { get; set; }
        [DataMember]
        public IEnumerable<KostenstelleListDto> BebuchbareKostenstellen { get; set; }
        [DataMember]
        public IEnumerable<KostenträgerListDto> BebuchbareKostenträger { get; set; }
    }
}
