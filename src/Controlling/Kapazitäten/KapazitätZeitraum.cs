/*
 * Value-equality composite of a Teilzeitblock, a year and an optional quarter, with Equals and
 * GetHashCode overridden together so that equal instances hash alike.
 */
using Telrovik.BusinessObjects.Staff;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
    public class KapazitätZeitraum
    {
        public TeilzeitblockDto Teilzeitblock { get; set; }
        public int Year { get; set; }
        public byte? Quartal { get; set; }

        public override bool Equals(object obj)
        {
            // Quartal is a byte?, so two null quarters match, while null and 0 do not.
            return obj is KapazitätZeitraum zeitraum &&
                   EqualityComparer<TeilzeitblockDto>.Default.Equals(Teilzeitblock, zeitraum.Teilzeitblock) &&
                   Year == zeitraum.Year &&
                   Quartal == zeitraum.Quartal;
        }

        public override int GetHashCode()
        {
            // Each property is folded in turn using a fixed seed and multiplier. A null
            // Teilzeitblock and a null Quartal each contribute 0.
            int hashCode = 1960638573;
            hashCode = hashCode * -1521134295 + EqualityComparer<TeilzeitblockDto>.Default.GetHashCode(Teilzeitblock);
            hashCode = hashCode * -1521134295 + Year.GetHashCode();
            hashCode = hashCode * -1521134295 + Quartal.GetHashCode();
            return hashCode;
        }
    }
}
