/*
 * Holds the full person record for editing, extending the preview with picture, e-mail, group and
 * function permissions, login entries, part-time blocks and per-BasisType exit dates. Each setter
 * stores the value and raises OnPropertyChanged only when it differs from the stored one.
 * Validate, reached through IValidatableObject, checks part-time blocks against the exit dates and
 * login entries against each other for repeated user names.
 */
namespace Telrovik.BusinessObjects.Staff
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Linq;
	using System.Runtime.Serialization;
	using Telrovik.BusinessObjects.Permissions;
	using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
	
	[Serializable]
	[DataContract]
	public class PersonDto : PersonPreviewDto, IHasFunctionAllocationsDto, IValidatableObject
	{
		private byte[] bild;

		[DataMember]
		[Display(Order = 0, GroupName = "^")]
		public byte[] Bild
		{
			get => this.bild;
			set
			{
				// Static object.Equals compares arrays by reference, so assigning a new array with
				// identical bytes still counts as a change and raises the notification.
				if (Equals(this.bild, value))
					return;

				this.bild = value;
				this.OnPropertyChanged(nameof(Bild));
			}
		}

		private string eMail;

		[DataMember]
		[Display(Order = 11, Name = "E-Mail-Adresse", GroupName = "Stammdaten")]
		[EmailAddress]
		public string EMail
		{
			get => this.eMail;
			set
			{
				// Ordinal comparison, so changing only the letter case counts as a change.
				if (string.Equals(this.eMail, value, StringComparison.Ordinal))
					return;

				this.eMail = value;
				this.OnPropertyChanged(nameof(EMail));
			}
		}

		private IEnumerable<GroupPermissionListDto> groups;

		[DataMember]
		[Display(Order = 0, Name = "Gruppen", GroupName = "Gruppen")]
		public IEnumerable<GroupPermissionListDto> Groups
		{
			get => this.groups;
			set
			{
				if (Equals(this.groups, value))
					return;

				this.groups = value;
				this.OnPropertyChanged(nameof(Groups));
			}
		}

		private IEnumerable<FunctionAllocationDto> functionAllocations;

		[DataMember]
		[Display(Order = 0, GroupName = "Funktionsberechtigungen")]
		public IEnumerable<FunctionAllocationDto> FunctionAllocations
		{
			get => this.functionAllocations;
			set
			{
				if (Equals(this.functionAllocations, value))
					return;

				this.functionAllocations = value;
				this.OnPropertyChanged(nameof(FunctionAllocations));
			}
		}

		private IEnumerable<FunctionAllocationDto> implicitAllowedFunctions;

		[DataMember]
		public IEnumerable<FunctionAllocationDto> ImplicitAllowedFunctions
		{
			get => this.implicitAllowedFunctions;
			set
			{
				if (Equals(this.implicitAllowedFunctions, value))
					return;

				this.implicitAllowedFunctions = value;
				this.OnPropertyChanged(nameof(ImplicitAllowedFunctions));
			}
		}

		private IEnumerable<LoginInformationDto> loginInformations;

		[DataMember]
		[Display(Order = 0, Name = "", GroupName = "Anmeldeinformationen")]
		public IEnumerable<LoginInformationDto> LoginInformations
		{
			get => this.loginInformations;
			set
			{
				if (Equals(this.loginInformations, value))
					return;

				this.loginInformations = value;
				this.OnPropertyChanged(nameof(LoginInformations));
			}
		}

		private IEnumerable<TeilzeitblockWithKategorieDto> zeitpläne;

		[DataMember]
		[Display(GroupName = "Arbeitszeit")]
		public IEnumerable<TeilzeitblockWithKategorieDto> Teilzeitblöcke
		{
			get => this.zeitpläne;
			set
			{
				if (Equals(this.zeitpläne, value))
					return;

				this.zeitpläne = value;
				this.OnPropertyChanged(nameof(Teilzeitblöcke));
			}
		}

		/// <summary>
		/// Maps each BasisType to its exit date; part-time blocks of a BasisType missing from the
		/// map are not checked against any exit.
		/// </summary>
		private Dictionary<BasisDto.BasisType, DateTime> austritt;

		/// <summary>
		/// Zeitpunkt des Endes des Arbeitsverhältnis, auf KategorieDaten bezogen.
		/// </summary>
		[DataMember]
		public Dictionary<BasisDto.BasisType, DateTime> Austritt
		{
			get => this.austritt;
			set
			{
				if (Equals(this.austritt, value))
					return;

				this.austritt = value;
				this.OnPropertyChanged(nameof(Austritt));
			}
		}

		/// <summary>
		/// Written as an iterator, so nothing is checked until the caller enumerates the results;
		/// each rule is skipped when its collection is null.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			// Prüfung, ob Zeitabschnitte nach dem Austritt starten.
			if (Austritt != null && Teilzeitblöcke != null && Austritt.Any(a => Teilzeitblöcke.Any(t => t.BasisType == a.Key && t.Beginn.Date > a.Value.Date)))
			{
				// Only the date parts are compared: a block beginning later on the exit day
				// passes, while one beginning the next day fails. However many blocks break the
				// rule, a single result names both properties.
				yield return new ValidationResult("Zeitabschnitte können nicht nach dem Austritt beginnen.", new[] { nameof(Austritt), nameof(Teilzeitblöcke) });
			}

			// Prüfung, ob Benutzernamen mehrfach in den Loginmöglichkeiten aufgelistet sind.
			if (LoginInformations != null)
			{
				// Groups entries by Username with default, case-sensitive string equality and
				// yields one result per repeated name, so three entries with the same name give
				// one message, while names differing only in case are not flagged.
				foreach (var username in from i in LoginInformations
										 group i by i.Username into g
										 where g.Count() > 1
										 select g.Key)
				{
					yield return new ValidationResult($"Der Benutzername \"{username}\" wurde mehrfach angegeben.", new[] { nameof(LoginInformations) });
				}
			}
		}
	}
}
