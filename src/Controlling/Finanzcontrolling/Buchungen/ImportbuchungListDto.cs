/*
 * Wraps a list of import bookings together with the parsers on offer, counts of valid and invalid
 * bookings, the last import time, activity flags and an optional error.
 */
using Telrovik.BusinessObjects.Common;
using System;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    public class ImportbuchungListDto : ListDto<ImportbuchungDto>
    {
        public IEnumerable<ImportParserInfo> ParserInfos { get; set; }
        public DateTime? LastImport { get; set; }
        public bool IsActive { get; set; }
        public int ValidCount { get; set; }
        public int InvalidCount { get; set; }

        public ErrorInfo Error { get; set; }

        public bool IsWriteActive { get; set; }
    }
}
