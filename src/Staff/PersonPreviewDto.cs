/*
 * Extends the list person with preview details: department, job title, category, employer, weekly
 * hours, working-time comment, entry and exit dates, whether login data exists, and who created,
 * changed or deleted the record and when. Several detail properties carry ReadOnly(true) for
 * display. As in the base class, each setter stores a value and raises OnPropertyChanged only when
 * the value differs.
 */
namespace Telrovik.BusinessObjects.Staff
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.Serialization;
	using Telrovik.BusinessObjects.Business.Kostenstelle;
	using Telrovik.BusinessObjects.Common;

	[Serializable]
	[DataContract]
	[KnownType(typeof(PersonDto))]
	public class PersonPreviewDto : PersonListDto, INotDeletable, IPreviewDto, IHasChangeData
	{
		private KostenstelleListDto abteilung;

		[DataMember]
		[ReadOnly(true)]
		[Display(Order = 3, GroupName = "Stammdaten")]
		public KostenstelleListDto Abteilung
		{
			get => this.abteilung;
			set
			{
				// Static object.Equals defers to the stored object's own Equals, so whether a new
				// department counts as a change depends on how KostenstelleListDto defines
				// equality.
				if (Equals(this.abteilung, value))
					return;

				this.abteilung = value;
				this.OnPropertyChanged(nameof(Abteilung));
			}
		}

		private string position;

		[DataMember]
		[Display(Order = 2, Name = "Dienstbezeichnung", GroupName = "Stammdaten")]
		public string Position
		{
			get => this.position;
			set
			{
				if (string.Equals(this.position, value, StringComparison.Ordinal))
					return;

				this.position = value;
				this.OnPropertyChanged(nameof(Position));
			}
		}

		private PersonalkategorieDto kategorie;

		[DataMember]
		[ReadOnly(true)]
		[Display(Order = 4, GroupName = "Stammdaten")]
		public PersonalkategorieDto Kategorie
		{
			get => this.kategorie;
			set
			{
				if (Equals(this.kategorie, value))
					return;

				this.kategorie = value;
				this.OnPropertyChanged(nameof(Kategorie));
			}
		}

		private string arbeitgeber;

		[DataMember]
		[Display(Order = 5, GroupName = "Stammdaten")]
		public string Arbeitgeber
		{
			get => this.arbeitgeber;
			set
			{
				if (string.Equals(this.arbeitgeber, value, StringComparison.Ordinal))
					return;

				this.arbeitgeber = value;
				this.OnPropertyChanged(nameof(Arbeitgeber));
			}
		}

		private decimal? hoursPerWeek;

		/// <summary>
		/// With this format, 38.5 hours is shown as 38.50h.
		/// </summary>
		[DataMember]
		[ReadOnly(true)]
		[Display(Order = 7, GroupName = "Stammdaten", Name = "Wochenarbeitszeit")]
		[DisplayFormat(DataFormatString = @"{}{0:F2}h")]
		public decimal? HoursPerWeek
		{
			get => this.hoursPerWeek;
			set
			{
				// Boxed decimal equality compares values, not scale, so replacing 38.5 with 38.50
				// raises no change, while going from null to a value or back does.
				if (Equals(this.hoursPerWeek, value))
					return;

				this.hoursPerWeek = value;
				this.OnPropertyChanged(nameof(HoursPerWeek));
			}
		}

		private string arbeitszeitKommentar;

		[DataMember]
		[ReadOnly(true)]
		[Display(Order = 8, GroupName = "Stammdaten", Name = "AZ-Kommentar")]
		public string ArbeitszeitKommentar
		{
			get => this.arbeitszeitKommentar;
			set
			{
				if (string.Equals(this.arbeitszeitKommentar, value, StringComparison.Ordinal))
					return;

				this.arbeitszeitKommentar = value;
				this.OnPropertyChanged(nameof(ArbeitszeitKommentar));
			}
		}

		private DateTime? eintrittsdatum;

		[DataMember]
		[ReadOnly(true)]
		[Display(Order = 9, GroupName = "Stammdaten")]
		[DataType(DataType.Date)]
		public DateTime? Eintrittsdatum
		{
			get => this.eintrittsdatum;
			set
			{
				// Nullable dates compare by full timestamp, so a time-of-day difference counts as
				// a change even though the property is displayed as a date.
				if (Equals(this.eintrittsdatum, value))
					return;

				this.eintrittsdatum = value;
				this.OnPropertyChanged(nameof(Eintrittsdatum));
			}
		}

		private DateTime? austrittsdatum;

		[DataMember]
		[ReadOnly(true)]
		[Display(Order = 10, GroupName = "Stammdaten")]
		[DataType(DataType.Date)]
		public DateTime? Austrittsdatum
		{
			get => this.austrittsdatum;
			set
			{
				if (Equals(this.austrittsdatum, value))
					return;

				this.austrittsdatum = value;
				this.OnPropertyChanged(nameof(Austrittsdatum));
			}
		}

		private bool hasLoginInformation;

		[DataMember]
		[ReadOnly(true)]
		public bool HasLoginInformation
		{
			get => this.hasLoginInformation;
			set
			{
				if (this.hasLoginInformation == value)
					return;

				this.hasLoginInformation = value;
				this.OnPropertyChanged(nameof(HasLoginInformation));
			}
		}

		DateTime? deletedAt;

		[DataMember]
		public DateTime? DeletedAt
		{
			get => this.deletedAt;
			set
			{
				if (Equals(this.deletedAt, value))
					return;

				this.deletedAt = value;
				this.OnPropertyChanged(nameof(DeletedAt));
			}
		}

		PersonListDto deletedBy;

		[DataMember]
		public PersonListDto DeletedBy
		{
			get => this.deletedBy;
			set
			{
				// DeletedBy, CreatedBy and ModifiedBy compare through PersonListDto.Equals, which
				// goes by Id. Assigning another instance for the same person keeps the old
				// reference and raises nothing, so changed names on the new instance are not
				// picked up.
				if (Equals(this.deletedBy, value))
					return;

				this.deletedBy = value;
				this.OnPropertyChanged(nameof(DeletedBy));
			}
		}

		DateTime? createdAt;

		[DataMember]
		public DateTime? CreatedAt
		{
			get => this.createdAt;
			set
			{
				if (Equals(this.createdAt, value))
					return;

				this.createdAt = value;
				this.OnPropertyChanged(nameof(CreatedAt));
			}
		}

		PersonListDto createdBy;

		[DataMember]
		public PersonListDto CreatedBy
		{
			get => this.createdBy;
			set
			{
				if (Equals(this.createdBy, value))
					return;

				this.createdBy = value;
				this.OnPropertyChanged(nameof(CreatedBy));
			}
		}

		/// <summary>
		/// Unlike the other timestamps, ModifiedAt is not nullable, so an unset value is
		/// DateTime.MinValue rather than null.
		/// </summary>
		DateTime modifiedAt;

		[DataMember]
		public DateTime ModifiedAt
		{
			get => this.modifiedAt;
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind
				// raises no change.
				if (Equals(this.modifiedAt, value))
					return;

				this.modifiedAt = value;
				this.OnPropertyChanged(nameof(ModifiedAt));
			}
		}

		PersonListDto modifiedBy;

		[DataMember]
		public PersonListDto ModifiedBy
		{
			get => this.modifiedBy;
			set
			{
				if (Equals(this.modifiedBy, value))
					return;

				this.modifiedBy = value;
				this.OnPropertyChanged(nameof(ModifiedBy));
			}
		}
	}
}
