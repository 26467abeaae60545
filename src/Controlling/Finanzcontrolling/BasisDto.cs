/*
 * Identifies a planning basis by year and kind (Plan, Forecast or Ist), with value equality,
 * ordering and a readable label; QuartalBasisDto narrows a basis to one quarter. Equality requires
 * the exact same runtime type, and == routes two quarter bases to the quarter operator so that
 * Quartal is compared too.
 */
using Telrovik.BusinessObjects.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling
{
    [DataContract]
    [KnownType(typeof(QuartalBasisDto))]
    public class BasisDto : IEquatable<BasisDto>, IComparable, IComparable<BasisDto>
    {
        /// <summary>
        /// Declaration order gives Plan &lt; Forecast &lt; Ist when CompareTo breaks a year tie, so
        /// reordering the members changes sorting.
        /// </summary>
        public enum BasisType { Plan, Forecast, Ist }

        public BasisDto() { }
        public BasisDto(BasisType type, int year)
        {
            Type = type;
            Year = year;
        }

        #region Zusätzliche Eigenschaften

        /// <summary>
        /// Jahr
        /// </summary>
        [DataMember]
        public int Year { get; set; }

        /// <summary>
        /// Abk. für die Art der Basis bzw. wofür sie eingesetzt wird
        /// </summary>
        [DataMember]        
        public BasisType Type { get; set; }

        public int CompareTo(object obj)
        {
            if (obj is BasisDto dto)
                return CompareTo(dto);

            // Any argument that is not a BasisDto, null included, throws here instead of returning
            // a sign.
            throw new ArgumentOutOfRangeException(nameof(obj));
        }

        public virtual int CompareTo(BasisDto other)
        {
            // Year decides first and Type only on a tie, so Plan of year 10 sorts after Ist of
            // year 9; other must not be null.
            var year = Year.CompareTo(other.Year);
            return year == 0 ? Type.CompareTo(other.Type) : year;
        }

        #endregion Zusätzliche Eigenschaften

        public override bool Equals(object obj)
        {
            return Equals(obj as BasisDto);
        }

        public virtual bool Equals(BasisDto other)
        {
            // The GetType check keeps a BasisDto from ever equalling a QuartalBasisDto with the
            // same year and type.
            return other != null &&
                   GetType().Equals(other.GetType()) &&
                   Year == other.Year &&
                   Type == other.Type;
        }

        public override int GetHashCode()
        {
            var hashCode = 859589129;
            hashCode = hashCode * -1521134295 + Year.GetHashCode();
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            return $"{Type} {Year}";
        }

        public static bool operator ==(BasisDto dto1, BasisDto dto2)
        {
            if (dto1 is QuartalBasisDto q1 && dto2 is QuartalBasisDto q2)
                return q1 == q2;

            return EqualityComparer<BasisDto>.Default.Equals(dto1, dto2);
        }

        public static bool operator !=(BasisDto dto1, BasisDto dto2)
        {
            return !(dto1 == dto2);
        }
    }
}
