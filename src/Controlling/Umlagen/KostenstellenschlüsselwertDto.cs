/*
 * Schlüsselwert whose Ziel is a Kostenstelle; equality and hashing extend the base comparison with
 * Ziel.
 */
using System;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Business.Kostenstelle;


namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
	[Serializable]
	public class KostenstellenschlüsselwertDto : SchlüsselwertDto
	{
		private KostenstelleListDto _Ziel;
		public KostenstelleListDto Ziel
		{
			get { return _Ziel; }
			set { if (!Equals(_Ziel, value)) { _Ziel = value; OnPropertyChanged(nameof(Ziel)); } }
		}

		public override bool Equals(object obj)
		{
			var y = obj as KostenstellenschlüsselwertDto;
			// The as cast makes null or an unrelated type return false at once, and the default
			// comparer treats two null Ziel values as equal.
			return y != null && base.Equals(obj) && EqualityComparer<KostenstelleListDto>.Default.Equals(Ziel, y.Ziel);
		}

		public override int GetHashCode()
		{
			var hashCode = 1636496539;
			hashCode = hashCode * -1521134295 + base.GetHashCode();
			// A null Ziel contributes 0 through the default comparer, so the hash is defined even
			// before Ziel is set.
			hashCode = hashCode * -1521134295 + EqualityComparer<KostenstelleListDto>.Default.GetHashCode(Ziel);
			return hashCode;
		}
	}
}
