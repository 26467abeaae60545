/*
 * Plain holder pairing a person with a From time and an optional Until time.
 */
using System;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition {
    public class HistorizedPrüfungPermission {
        public PersonListDto Person { get; set; }
        public DateTime From { get; set; }
        public DateTime? Until { get; set; }
    }
}
