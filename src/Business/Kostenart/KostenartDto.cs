/*
 * Editable Kostenart record with change-notifying properties that carry display order and group
 * metadata. It links balance positions, articles, financial position assignments and a tax key,
 * and checks cross-field rules in Validate. Every setter returns early when the new value equals
 * the stored one, so OnPropertyChanged is raised only for real changes. Validate does not depend
 * on the setters: it reads the current property values each time it is enumerated, so its results
 * reflect the state at that moment, not at assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.Shared;

namespace Telrovik.BusinessObjects.Business.Kostenart {
    [MetadataType(typeof(KostenartPreviewDto))]
    [Serializable]
    public class KostenartDto : KostenartBaseDto, IBusinessBaseBebuchbarDto, IValidatableObject {

        private string _abgrenzung;
        [Display(Name = "Abgrenzung", Order = 1, GroupName = "Details")]
        [DataType(DataType.MultilineText)]
        public string Abgrenzung { get => _abgrenzung; set { if (string.Equals(_abgrenzung, value, StringComparison.Ordinal)) return; _abgrenzung = value; OnPropertyChanged(nameof(Abgrenzung)); } }

        private string _hinweise;
        [Display(Name = "Hinweise", Order = 3, GroupName = "Details")]
        [DataType(DataType.MultilineText)]
        public string Hinweise { get => _hinweise; set { if (string.Equals(_hinweise, value, StringComparison.Ordinal)) return; _hinweise = value; OnPropertyChanged(nameof(Hinweise)); } }

        private string _defaultBuchungstext;
        public string DefaultBuchungstext { get => _defaultBuchungstext; set { if (string.Equals(_defaultBuchungstext, value, StringComparison.Ordinal)) return; _defaultBuchungstext = value; OnPropertyChanged(nameof(DefaultBuchungstext)); } }

        /// <summary>
        /// Reference-typed properties compare with the static object.Equals, which treats two nulls
        /// as equal and otherwise defers to the stored value's own Equals.
        /// </summary>
        private BilanzpositionListDto _bilanzposition;
        /// <summary>
        /// Required makes a null Bilanzposition fail attribute validation. Validate itself skips
        /// its balance checks when this is null.
        /// </summary>
        [Required]
        [Display(Name = "Bilanzposition", Order = 2, GroupName = "Stammdaten")]
        public BilanzpositionListDto Bilanzposition { get => _bilanzposition; set { if (Equals(_bilanzposition, value)) return; _bilanzposition = value; OnPropertyChanged(nameof(Bilanzposition)); } }

        /// <summary>
        /// Optional. When it is set together with Bilanzposition, Validate requires it to lie on
        /// the other Seite and, for Aktiva, Passiva or GuV main positions, in the matching group.
        /// </summary>
        private BilanzpositionListDto _alternativeBilanzposition;
        [Display(Name = "Bilanzposition (alt.)", Order = 3, GroupName = "Stammdaten")]
        public BilanzpositionListDto AlternativeBilanzposition { get => _alternativeBilanzposition; set { if (Equals(_alternativeBilanzposition, value)) return; _alternativeBilanzposition = value; OnPropertyChanged(nameof(AlternativeBilanzposition)); } }

        /// <summary>
        /// Marked ReadOnly and tied to the Finance license module. An assignment counts as
        /// unchanged only when object.Equals finds the new sequence equal to the stored one.
        /// </summary>
        private IEnumerable<ArtikelListDto> _aktiveArtikel;
        [ReadOnly(true)]
        [Display(Name = "Artikel", Order = 0, GroupName = "Artikel"), RequiredModule(LicenseModule.Finance)]
        public IEnumerable<ArtikelListDto> AktiveArtikel { get => _aktiveArtikel; set { if (Equals(_aktiveArtikel, value)) return; _aktiveArtikel = value; OnPropertyChanged(nameof(AktiveArtikel)); } }

        private IEnumerable<FinanzpositionszuordnungFinanzpositionDto> _finanzpositionszuordnungen;
        [ReadOnly(true)]
        [Display(GroupName = "Zugeordnete Finanzpositionen")]
        public IEnumerable<FinanzpositionszuordnungFinanzpositionDto> Finanzpositionszuordnungen { get => _finanzpositionszuordnungen; set { if (Equals(_finanzpositionszuordnungen, value)) return; _finanzpositionszuordnungen = value; OnPropertyChanged(nameof(Finanzpositionszuordnungen)); } }

        /// <summary>
        /// Validate rejects a key whose Typ is Steuertyp.Netto, while a null key passes.
        /// </summary>
        private SteuerschlüsselDto _steuerschlüssel;
        [RequiredModule(LicenseModule.Invoicing)]
        [Display(Order = 4, GroupName = "Stammdaten")]
        public SteuerschlüsselDto Steuerschlüssel { get => _steuerschlüssel; set { if (Equals(_steuerschlüssel, value)) return; _steuerschlüssel = value; OnPropertyChanged(nameof(Steuerschlüssel)); } }

        private bool _artikelplanung;
        [RequiredModule(LicenseModule.Finance)]
        public bool Artikelplanung { get => _artikelplanung; set { if (_artikelplanung == value) return; _artikelplanung = value; OnPropertyChanged(nameof(Artikelplanung)); } }

        private string _beispiele;
        public string Beispiele { get => _beispiele; set { if (string.Equals(_beispiele, value, StringComparison.Ordinal)) return; _beispiele = value; OnPropertyChanged(nameof(Beispiele)); } }

        /// <summary>
        /// This is an enum property, so Required adds no null check here: any value, including the
        /// enum's default, satisfies it.
        /// </summary>
        private Kostenträgerrelevanz _kostenträgerrelevanz;
        [Required]
        public Kostenträgerrelevanz Kostenträgerrelevanz { get => _kostenträgerrelevanz; set { if (_kostenträgerrelevanz == value) return; _kostenträgerrelevanz = value; OnPropertyChanged(nameof(Kostenträgerrelevanz)); } }

        private string _kostenstellen;
        public string Kostenstellen { get => _kostenstellen; set { if (string.Equals(_kostenstellen, value, StringComparison.Ordinal)) return; _kostenstellen = value; OnPropertyChanged(nameof(Kostenstellen)); } }

        private bool _zentralePlanung;
        [RequiredModule(LicenseModule.Finance)]
        public bool ZentralePlanung { get => _zentralePlanung; set { if (_zentralePlanung == value) return; _zentralePlanung = value; OnPropertyChanged(nameof(ZentralePlanung)); } }

        private bool _rechnungseingang;
        public bool Rechnungseingang { get => _rechnungseingang; set { if (_rechnungseingang == value) return; _rechnungseingang = value; OnPropertyChanged(nameof(Rechnungseingang)); } }

        
        #region IValidatableObject Implementations


        /// <summary>
        /// Yields one ValidationResult per broken rule and nothing when all rules pass. Because
        /// this is an iterator, the checks run only as the caller enumerates, and several rules can
        /// fail together.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Both positions must be set, because a null on either side skips this check and the
            // group checks. The result names both properties so the error attaches to both fields.
            if (Bilanzposition != null && AlternativeBilanzposition != null && Bilanzposition.Seite == AlternativeBilanzposition.Seite)
            {
                yield return new ValidationResult("Bilanzposition und alternative Bilanzposition müssen auf verschiedenen Seiten (Soll/Haben) sein.", new[] { nameof(Bilanzposition), nameof(AlternativeBilanzposition) });
            }

            // Group pairing: Aktiva needs a Passiva alternative, Passiva needs Aktiva, and GuV
            // needs GuV; any other group on the main position has no rule. Example: a main Aktiva
            // with an Aktiva alternative yields the Passiva message here, plus the Seite message
            // above if both share a Seite.
            if (Bilanzposition != null && AlternativeBilanzposition != null)
            {
                if (Bilanzposition.Gruppe == BilanzpositionListBaseDto.Bilanzgruppe.Aktiva && AlternativeBilanzposition.Gruppe != BilanzpositionListBaseDto.Bilanzgruppe.Passiva)
                {
                    yield return new ValidationResult("Die alternative Bilanzposition muss die Gruppe Passiva haben, weil die Bilanzposition die Gruppe Aktiva hat.", new[] { nameof(AlternativeBilanzposition) });
                }
                if (Bilanzposition.Gruppe == BilanzpositionListBaseDto.Bilanzgruppe.Passiva && AlternativeBilanzposition.Gruppe != BilanzpositionListBaseDto.Bilanzgruppe.Aktiva)
                {
                    yield return new ValidationResult("Die alternative Bilanzposition muss die Gruppe Aktiva haben, weil die Bilanzposition die Gruppe Passiva hat.", new[] { nameof(AlternativeBilanzposition) });
                }
                if (Bilanzposition.Gruppe == BilanzpositionListBaseDto.Bilanzgruppe.GuV && AlternativeBilanzposition.Gruppe != BilanzpositionListBaseDto.Bilanzgruppe.GuV)
                {
                    yield return new ValidationResult("Die alternative Bilanzposition muss die Gruppe GuV haben, weil die Bilanzposition die Gruppe GuV hat.", new[] { nameof(AlternativeBilanzposition) });
                }
            }

            // The null-conditional yields null when no key is set, and null never equals Netto, so
            // a missing key produces no error.
            if (Steuerschlüssel?.Typ == Steuertyp.Netto)
            {
                yield return new ValidationResult("Für Kostenarten kann kein Netto-Steuerschlüssel ohne Vorsteuerabzug hinterlegt werden. Bitte wählen Sie einen Steuerschlüssel mit Vorsteuerabzug aus.",
                    new[] { nameof(Steuerschlüssel) });
            }
        }
        #endregion
    }
}
