/*
 * Base person data contract with personnel number, names, title, sex and an anonymisation flag,
 * from which the preview and full person DTOs derive. Setters raise OnPropertyChanged only on a
 * real change. Equality follows Id and ordering follows surname, then first name. The KnownType
 * list lets the data contract serializer accept the listed derived types wherever a PersonListDto
 * is declared.
 */
namespace Telrovik.BusinessObjects.Staff
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.Serialization;
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Business;
	using Telrovik.BusinessObjects.Common;

	[Serializable]
	[DataContract]
	[Browsable(true)]
	[EntityDisplay("Person", "Personen", Gender.Female, IconResourceString = "PersonIcon", IconColorHex = "#e67e22")]
	[DisplayGroup(1, "Stammdaten")]
	[DisplayGroup(2, "Arbeitszeit")]
	[DisplayGroup(3, "Zusatzinformationen")]
	[DisplayGroup(4, "Gruppen")]
	[DisplayGroup(5, "Funktionsberechtigungen")]
	[DisplayGroup(6, "Anmeldeinformationen")]
	[KnownType(typeof(Permissions.PersonPermissionListDto))]
	[BaseType(typeof(PersonDto))]
	[KnownType(typeof(PersonWithAbteilungIdListDto))]
	[KnownType(typeof(PersonWithEMailListDto))]
	[KnownType(typeof(PersonPreviewDto))]
	[KnownType(typeof(Controlling.Kapazitäten.PersonWithZeiträumeListDto))]
	public class PersonListDto : Dto
	{
		private string vorname;

		[DataMember]
		[Required]
		[DisplayPart(2)]
		[Display(Order = 3, GroupName = "^")]
		public string Vorname
		{
			get => this.vorname;
			set
			{
				// Ordinal comparison, so a change in letter case alone still counts as a change.
				if (string.Equals(this.vorname, value, StringComparison.Ordinal))
					return;

				this.vorname = value;
				this.OnPropertyChanged(nameof(Vorname));
			}
		}

		private string nachname;

		[DataMember]
		[Required]
		[DisplayPart(3)]
		[Display(Order = 4, GroupName = "^")]
		public string Nachname
		{
			get => this.nachname;
			set
			{
				if (string.Equals(this.nachname, value, StringComparison.Ordinal))
					return;

				this.nachname = value;
				this.OnPropertyChanged(nameof(Nachname));
			}
		}

		private string titel;

		[DataMember]
		[DisplayPart(1)]
		[Display(Order = 2, GroupName = "^")]
		public string Titel
		{
			get => this.titel;
			set
			{
				if (string.Equals(this.titel, value, StringComparison.Ordinal))
					return;

				this.titel = value;
				this.OnPropertyChanged(nameof(Titel));
			}
		}

		private Sex geschlecht;

		[DataMember]
		[Required]
		[Display(Order = 6, GroupName = "Stammdaten")]
		public Sex Geschlecht
		{
			get => this.geschlecht;
			set
			{
				if (this.geschlecht == value)
					return;

				this.geschlecht = value;
				this.OnPropertyChanged(nameof(Geschlecht));
			}
		}

		private string pN;

		[DataMember]
		[Required]
		[Display(Order = 1, Name = "Personalnummer", ShortName = "PN", GroupName = "^")]
		[MaxLength(15)]
		public string PN
		{
			get => this.pN;
			set
			{
				if (string.Equals(this.pN, value, StringComparison.Ordinal))
					return;

				this.pN = value;
				this.OnPropertyChanged(nameof(PN));
			}
		}

		private bool anonymised;

		[DataMember]
		public bool Anonymised
		{
			get => this.anonymised;
			set
			{
				if (this.anonymised == value)
					return;

				this.anonymised = value;
				this.OnPropertyChanged(nameof(Anonymised));
			}
		}

		public override string ToString()
		{
			// Anonymised persons show a fixed placeholder in place of the base text.
			return Anonymised ? "(anonym)" : base.ToString();
		}

		public override bool Equals(object obj)
		{
			// Two instances that both have Id 0 are equal only when they are the same object;
			// otherwise the Ids decide. An Id-0 instance therefore never equals one with a nonzero
			// Id, while derived instances with the same Id, such as a preview and a full DTO,
			// compare equal.
			return obj is PersonListDto person
				   && ((this.Id == 0 && person.Id == 0) ? ReferenceEquals(this, person) : this.Id == person.Id);
		}

		public override int GetHashCode() => base.GetHashCode();

		public override int CompareTo(object obj)
		{
			if (obj is PersonListDto person)
			{
				// Culture-sensitive comparison on Nachname, with Vorname breaking ties. This
				// instance's Nachname must be non-null, and its Vorname too when the surnames tie.
				// Objects that are not a PersonListDto fall back to the base ordering.
				var c = Nachname.CompareTo(person.Nachname);
				return c == 0 ? Vorname.CompareTo(person.Vorname) : c;
			}

			return base.CompareTo(obj);
		}
	}
}
