namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.Shared;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
#if SERVER
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif

	[Serializable]
	[MetadataType(typeof(ProjektPreviewDto))]
	public class ProjektDto : ProjektBaseDto, IBusinessBaseBebuchbarDto, IResponsible, IValidatableObject {

        string abhängigkeiten;
        [Display(GroupName="Abhängigkeiten")]
		[DataType(DataType.Html)]
		public string Abhängigkeiten {
			get {
			    return abhängigkeiten;
			}
			set {
			    if (string.Equals(abhängigkeiten, value, StringComparison.Ordinal)) {
			        return;
			    }
			    abhängigkeiten = value;
                OnPropertyChanged("Abhängigkeiten");
			}
		}

        bool langzeitprojekt;
        [Display(Order = 10, Name="Dauerprojekt", GroupName="Steuerung")]
		public bool Langzeitprojekt {
			get {
			    return langzeitprojekt;
			}
			set {
			    if (langzeitprojekt == value) {
			        return;
			    }
			    langzeitprojekt = value;
                OnPropertyChanged("Langzeitprojekt");
			}
		}

        string status;
        [Display(Order = 7, Name="Status", GroupName="Steuerung")]
		public string Status {
			get {
			    return status;
			}
			set {
			    if (string.Equals(status, value, StringComparison.Ordinal)) {
			        return;
			    }
			    status = value;
                OnPropertyChanged("Status");
			}
		}

        string besonderheiten;
        [Display(Order = 2, GroupName="Besonderheiten")]
		[DataType(DataType.Html)]
		public string Besonderheiten {
			get {
			    return besonderheiten;
			}
			set {
			    if (string.Equals(besonderheiten, value, StringComparison.Ordinal)) {
			        return;
			    }
			    besonderheiten = value;
                OnPropertyChanged("Besonderheiten");
			}
		}

        string nutzen;
        [Display(Order = 1, GroupName="Nutzen")]
		[DataType(DataType.Html)]
		public string Nutzen {
			get {
			    return nutzen;
			}
			set {
			    if (string.Equals(nutzen, value, StringComparison.Ordinal)) {
			        return;
			    }
			    nutzen = value;
                OnPropertyChanged("Nutzen");
			}
		}

        string folgekosten;
        [Display(Order = 1, GroupName="Folgekosten")]
		[DataType(DataType.Html)]
		public string Folgekosten {
			get {
			    return folgekosten;
			}
			set {
			    if (string.Equals(folgekosten, value, StringComparison.Ordinal)) {
			        return;
			    }
			    folgekosten = value;
                OnPropertyChanged("Folgekosten");
			}
		}

        Projektziel ziel;
        [Display(Order = 1, Name="Zielvorgabe", GroupName="Evaluierung/Qualität")]
		public Projektziel Ziel {
			get {
			    return ziel;
			}
			set {
			    if (ziel == value) {
			        return;
			    }
			    ziel = value;
                OnPropertyChanged("Ziel");
			}
		}

        string qualitätsstandards;
        [Display(Order = 2, Name="Qualitätsstandard(s)", GroupName="Evaluierung/Qualität")]
		[DataType(DataType.Html)]
		public string Qualitätsstandards {
			get {
			    return qualitätsstandards;
			}
			set {
			    if (string.Equals(qualitätsstandards, value, StringComparison.Ordinal)) {
			        return;
			    }
			    qualitätsstandards = value;
                OnPropertyChanged("Qualitätsstandards");
			}
		}

        string notwendigkeit;
        [Display(Order = 1, GroupName="Notwendigkeit/Ziele")]
		[DataType(DataType.Html)]
		public string Notwendigkeit {
			get {
			    return notwendigkeit;
			}
			set {
			    if (string.Equals(notwendigkeit, value, StringComparison.Ordinal)) {
			        return;
			    }
			    notwendigkeit = value;
                OnPropertyChanged("Notwendigkeit");
			}
		}

        Staff.PersonListDto verantwortlicher;
        [Required, Display(Order = 1, Name="Projektleiter", GroupName="Stammdaten")]
		public Staff.PersonListDto Verantwortlicher {
			get {
			    return verantwortlicher;
			}
			set {
			    if (object.Equals(verantwortlicher, value)) {
			        return;
			    }
			    verantwortlicher = value;
                OnPropertyChanged("Verantwortlicher");
			}
		}

        Staff.PersonListDto stellvertreter;
        [Display(Order = 2, Name="Vertreter", GroupName="Stammdaten")]
		public Staff.PersonListDto Stellvertreter {
			get {
			    return stellvertreter;
			}
			set {
			    if (object.Equals(stellvertreter, value)) {
			        return;
			    }
			    stellvertreter = value;
                OnPropertyChanged("Stellvertreter");
			}
		}

        string priorität;
		public string Priorität {
			get {
			    return priorität;
			}
			set {
			    if (string.Equals(priorität, value, StringComparison.Ordinal)) {
			        return;
			    }
			    priorität = value;
                OnPropertyChanged("Priorität");
			}
		}

        bool abgeschlossen;
		public bool Abgeschlossen {
			get {
			    return abgeschlossen;
			}
			set {
			    if (abgeschlossen == value) {
			        return;
			    }
			    abgeschlossen = value;
                OnPropertyChanged("Abgeschlossen");
			}
		}

		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext) {
			if (Langzeitprojekt) {
				if (Projektbeginn.HasValue) {
					yield return new ValidationResultWithPluralMessage("Für ein Dauerprojekt darf kein Projektbeginn angegeben werden.", new[] { "Projektbeginn" }, "Für ein Dauerprojekt dürfen kein Projektbeginn und -ende angegeben werden.");
				}
				if (Projektende.HasValue) {
					yield return new ValidationResultWithPluralMessage("Für ein Dauerprojekt darf kein Projektende angegeben werden.", new[] { "Projektende" }, "Für ein Dauerprojekt dürfen kein Projektbeginn und -ende angegeben werden.");
				}
			}
			else {
				if (!Projektbeginn.HasValue) {
					yield return new ValidationResultWithPluralMessage("Wenn es sich nicht um ein Dauerprojekt handelt, muss ein Projektbeginn angegeben werden.", new[] { "Projektbeginn" }, "Wenn es sich nicht um ein Dauerprojekt handelt, müssen Projektbeginn und -ende angegeben werden.");
				}
				if (!Projektende.HasValue) {
					yield return new ValidationResultWithPluralMessage("Wenn es sich nicht um ein Dauerprojekt handelt, muss ein Projektende angegeben werden.", new[] { "Projektende" }, "Wenn es sich nicht um ein Dauerprojekt handelt, müssen Projektbeginn und -ende angegeben werden.");
				}
				if (Projektbeginn.HasValue) {
					if (Projektende.HasValue) {
						if (Projektbeginn.Value > Projektende.Value) {
							yield return new ValidationResult("Der Projektbeginn muss vor dem Projektende liegen.", new[] { "Projektbeginn", "Projektende" });
						}
					}
				}
			}
		}
	}
}
