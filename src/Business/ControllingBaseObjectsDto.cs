/*
 * Has the same four-collection container shape as BaseObjectsDto, but holds the non-base list
 * types KostenstelleListDto, KostenträgerListDto, ControllingKostenartListDto and ProjektListDto;
 * all properties are plain and start null.
 */
using System.Collections.Generic;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;

namespace Telrovik.BusinessObjects.Business
{
    public class ControllingBaseObjectsDto
    {
        // Controlling
        public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }
        public IEnumerable<KostenträgerListDto> Kostenträger { get; set; }
        public IEnumerable<ControllingKostenartListDto> Kostenarten { get; set; }
        public IEnumerable<ProjektListDto> Projekte { get; set; }
    }
}
