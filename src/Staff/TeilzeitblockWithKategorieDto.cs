/*
 * Describes a Teilzeitblock with BasisType, Beginn, an optional Ende, a required Abteilung cost
 * centre, Kommentar and HoursPerWeek, and a derived type adds a required Kategorie. DataMember
 * marks the serialized members and Display supplies labels. The KnownType on the base lets a
 * member typed as the base carry the derived object. Each setter skips the change notification
 * when the value is unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Staff
{
	[DataContract, Serializable]
	[KnownType(typeof(TeilzeitblockWithKategorieDto))]
	public class TeilzeitblockDto : MinimalDto
	{
		[DataMember, Display (Name = "Basistyp")]
		public Telrovik.BusinessObjects.Controlling.Finanzcontrolling.BasisDto.BasisType BasisType
		{
			get => _basisType;

			set
			{
				if (this._basisType == value)
					return;
				this._basisType = value;
				OnPropertyChanged("BasisType");
			}
		}

		Telrovik.BusinessObjects.Controlling.Finanzcontrolling.BasisDto.BasisType _basisType = default;

		[DataMember, Display (Name = "Beginn")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public DateTime Beginn
		{
			get => _beginn;

			set
			{
				// DateTime.Equals compares ticks only. Assigning the same instant with a different
				// Kind therefore counts as unchanged and keeps the old Kind.
				if (DateTime.Equals(this._beginn, value))
					return;

				this._beginn = value;
				OnPropertyChanged("Beginn");
			}
		}

		DateTime _beginn = default;

		[DataMember]
		public DateTime? Ende
		{
			get => _ende;

			set
			{
				// Two nulls are equal, while null against any date differs and notifies.
				if (Nullable.Equals(this._ende, value))
					return;

				this._ende = value;
				OnPropertyChanged("Ende");
			}
		}

		DateTime? _ende = default;

		[DataMember, Required, Display]
		public Telrovik.BusinessObjects.Business.Kostenstelle.KostenstelleListDto Abteilung
		{
			get => _abteilung;

			set
			{
				if (object.Equals(this._abteilung, value))
					return;

				this._abteilung = value;
				OnPropertyChanged("Abteilung");
			}
		}

		Telrovik.BusinessObjects.Business.Kostenstelle.KostenstelleListDto _abteilung = default;

		[DataMember, Display]
		public string Kommentar
		{
			get
			{
				return _kommentar;
			}

			set
			{
				if (string.Equals(this._kommentar, value, StringComparison.Ordinal))
					return;

				this._kommentar = value;
				OnPropertyChanged("Kommentar");
			}
		}

		string _kommentar = default;

		[DataMember, Display (Name = "Wochenarbeitszeit")]
		public decimal HoursPerWeek
		{
			get => _hoursPerWeek;

			set
			{
				// decimal.Equals compares numeric value, so assigning 40.00 after 40 is ignored
				// and the stored scale stays that of 40.
				if (decimal.Equals(this._hoursPerWeek, value))
					return;

				this._hoursPerWeek = value;
				OnPropertyChanged("HoursPerWeek");
			}
		}

		decimal _hoursPerWeek = default;
	}

	[DataContract, Serializable]
	public class TeilzeitblockWithKategorieDto : TeilzeitblockDto
	{
		[DataMember, Required, Display]
		public PersonalkategorieDto Kategorie
		{
			get => _kategorie;

			set
			{
				if (object.Equals(this._kategorie, value))
					return;

				this._kategorie = value;
				OnPropertyChanged("Kategorie");
			}
		}

		PersonalkategorieDto _kategorie = default;
	}
}
