/*
 * Extends the RechnungPreviewDto list type from ListDto with the related Prüfungen and an optional
 * import error.
 */
using Telrovik.BusinessObjects.Common;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Rechnung
{
    public class RechnungListDto : ListDto<RechnungPreviewDto>
    {
        public IEnumerable<PrüfungInfo> Prüfungen { get; set; }
        public ErrorInfo ImportError { get; set; }
    }

}
