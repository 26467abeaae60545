/*
 * Kostenart assignment that extends FinanzpositionszuordnungDto with value equality. Two instances
 * are equal when the base comparison holds and Kostenart, Vorzeichenumkehr and Inhalt all match,
 * and the == and != operators follow the same rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Common;


namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
	[Serializable]
	public class FinanzpositionszuordnungKostenartDto : FinanzpositionszuordnungDto, IEquatable<FinanzpositionszuordnungKostenartDto>
	{
		#region Properties
		private KostenartListDto _Kostenart;

		[Display(Order = 1)]
		[Required]
		public KostenartListDto Kostenart
		{
			get { return _Kostenart; }
			set { if (!Equals(_Kostenart, value)) { _Kostenart = value; OnPropertyChanged(nameof(Kostenart)); } }
		}
		#endregion Properties

		public override bool Equals(object obj)
		{
			return this.Equals(obj as FinanzpositionszuordnungKostenartDto);
		}

		public bool Equals(FinanzpositionszuordnungKostenartDto other)
		{
			// The check other != null calls the overloaded operator, which goes through
			// EqualityComparer.Default. That comparer checks for null itself before calling
			// Equals, so the check ends without recursion.
			return other != null &&
				   base.Equals(other) &&
				   EqualityComparer<KostenartListDto>.Default.Equals(Kostenart, other.Kostenart) &&
				   this.Vorzeichenumkehr == other.Vorzeichenumkehr &&
				   this.Inhalt == other.Inhalt;
		}

		public static bool operator ==(FinanzpositionszuordnungKostenartDto dto1, FinanzpositionszuordnungKostenartDto dto2)
		{
			return EqualityComparer<FinanzpositionszuordnungKostenartDto>.Default.Equals(dto1, dto2);
		}

		public static bool operator !=(FinanzpositionszuordnungKostenartDto dto1, FinanzpositionszuordnungKostenartDto dto2)
		{
			return !(dto1 == dto2);
		}

		/// <summary>
		/// Only the base hash and Kostenart feed the hash, so instances that differ only in
		/// Vorzeichenumkehr or Inhalt collide; this is allowed because equal instances still hash
		/// alike.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = 1658390046;
			hashCode = hashCode * -1521134295 + base.GetHashCode();
			hashCode = hashCode * -1521134295 + EqualityComparer<KostenartListDto>.Default.GetHashCode(Kostenart);
			return hashCode;
		}
	}
}
