/*
 * Extends BasisDto with a quarter, so equality, hashing, ordering and the label also depend on
 * Quartal. Equality against a plain BasisDto is always false, because both the base type check and
 * the cast to QuartalBasisDto fail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling
{
    public class QuartalBasisDto : BasisDto, IEquatable<QuartalBasisDto>
    {
        public QuartalBasisDto() { }
        public QuartalBasisDto(BasisType type, int year, byte quartal) : base(type, year)
        {
            Quartal = quartal;
        }

        /// <summary>
        /// The constructor stores any byte as given; the range 1 to 4 is declared here only as
        /// metadata.
        /// </summary>
        [Range(1, 4)]
        public byte Quartal { get; set; }

        public override bool Equals(object obj)
        {
            return Equals(obj as QuartalBasisDto);
        }

        public override bool Equals(BasisDto other)
        {
            return Equals(other as QuartalBasisDto);
        }

        public bool Equals(QuartalBasisDto other)
        {
            return base.Equals(other) && Quartal == other.Quartal;
        }

        public override int GetHashCode()
        {
            var hashCode = -1785440813;
            hashCode = hashCode * -1521134295 + base.GetHashCode();
            hashCode = hashCode * -1521134295 + Quartal.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            return base.ToString() + $" Q{Quartal}";
        }

        public static bool operator ==(QuartalBasisDto dto1, QuartalBasisDto dto2)
        {
            return EqualityComparer<QuartalBasisDto>.Default.Equals(dto1, dto2);
        }

        public static bool operator !=(QuartalBasisDto dto1, QuartalBasisDto dto2)
        {
            return !(dto1 == dto2);
        }

        public override int CompareTo(BasisDto other)
        {
            // Quartal breaks ties only when both sides have one: Plan 10 Q1 against Plan 10 Q3
            // gives a negative result, while against a plain BasisDto of the same year and type
            // the result stays 0.
            var result = base.CompareTo(other);
            if (other is QuartalBasisDto qDto && result == 0)
                return Quartal.CompareTo(qDto.Quartal);

            return result;
        }
    }
}
