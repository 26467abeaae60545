/*
 * Plain data-contract bag for one period. It carries Beginn and Ende, a comment, hour and value
 * figures with Foreign and InScope variants, and ErfassteQuartale. Every member is a DataMember,
 * and none raises change notifications.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
    [DataContract]
    public class ZeitraumDto
    {
        [DataMember]
        public DateTime Beginn { get; set; }
        [DataMember]
        public DateTime Ende { get; set; }
        [DataMember]
        public string Kommentar { get; set; }
        [DataMember]
        public decimal HoursPerWeek { get; set; }
        [DataMember]
        public decimal Value { get; set; }
        /// <summary>
        /// The element type byte? allows null entries, the same type as KapazitätZeitraum.Quartal.
        /// </summary>
        [DataMember]
        public IEnumerable<byte?> ErfassteQuartale { get; set; }

        [DataMember]
        public decimal ForeignValue { get; set; }
        [DataMember]
        public decimal ForeignHoursPerWeek { get; set; }
        [DataMember]
        public decimal ForeignValueInScope { get; set; }
        [DataMember]
        public decimal ForeignHoursPerWeekInScope { get; set; }
    }
}
