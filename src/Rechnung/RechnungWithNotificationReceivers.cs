/*
 * Pairs one Rechnung preview with a sequence of people carrying e-mail data, as plain settable
 * properties.
 */
using Telrovik.BusinessObjects.Staff;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Rechnung
{
    public class RechnungWithNotificationReceivers
    {
        public RechnungPreviewDto Rechnung { get; set; }
        public IEnumerable<PersonWithEMailListDto> People { get; set; }
    }

}
