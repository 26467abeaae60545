/*
 * Groups four collections of list base DTOs (Kostenstellen, Kostenträger, Kostenarten and
 * Projekte) into one container. It has no logic, and each property stays null until a caller
 * assigns it.
 */
using System.Collections.Generic;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;

namespace Telrovik.BusinessObjects.Business
{
    public class BaseObjectsDto
    {
        // Business/Controlling
        public IEnumerable<KostenstelleListBaseDto> Kostenstellen { get; set; }
        public IEnumerable<KostenträgerListBaseDto> Kostenträger { get; set; }
        public IEnumerable<KostenartListBaseDto> Kostenarten { get; set; }
        public IEnumerable<ProjektListBaseDto> Projekte { get; set; }
    }
}
