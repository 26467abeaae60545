/*
 * Editable form of a cost object: it adds a required Leistungstyp and Verantwortlicher, an
 * optional Stellvertreter and Kostenstelle, three boolean flags, two multiline texts and a
 * sequence of Leistungsgruppen. Every setter stores the value and calls OnPropertyChanged only
 * when the new value differs, using ordinal comparison for strings, != for booleans and
 * object.Equals for references. Validate adds one rule over the whole Leistungsgruppen collection:
 * no two entries may share the same NameHauptgruppe.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;

namespace Telrovik.BusinessObjects.Business.Kostenträger
{
    [Serializable]
    [MetadataType(typeof(KostenträgerPreviewDto))]
    public class KostenträgerDto : KostenträgerBaseDto, IBusinessBaseBebuchbarDto, IBusinessBaseObjectDto, IHasParentDto, IIdentifiable, IResponsible, IValidatableObject, IAccessListControlledDto
    {
        private LeistungstypDto leistungstyp;
        /// <summary>
        /// Required makes DataAnnotations validation fail while Leistungstyp is null.
        /// </summary>
        [Required()]
        public LeistungstypDto Leistungstyp
        {
            get { return this.leistungstyp; }
            set
            {
                if (!object.Equals(this.leistungstyp, value))
                {
                    this.leistungstyp = value;
                    OnPropertyChanged(nameof(Leistungstyp));
                }
            }
        }

        private KostenstelleListDto kostenstelle;
        [Display(Order = 4, Name = "Federführende Abteilung", GroupName = "Stammdaten")]
        public KostenstelleListDto Kostenstelle
        {
            get { return this.kostenstelle; }
            set
            {
                // object.Equals calls the stored instance's Equals when both sides are non-null,
                // so a list DTO type that overrides equality can suppress the notification even
                // for a different instance.
                if (!object.Equals(this.kostenstelle, value))
                {
                    this.kostenstelle = value;
                    OnPropertyChanged(nameof(Kostenstelle));
                }
            }
        }

        private bool beratung;
        public bool Beratung
        {
            get { return this.beratung; }
            set
            {
                // Booleans compare by value, so toggling false to true and back notifies twice,
                // while setting the same value again does nothing.
                if (this.beratung != value)
                {
                    this.beratung = value;
                    OnPropertyChanged(nameof(Beratung));
                }
            }
        }

        private bool planungssperre;
        public bool Planungssperre
        {
            get { return this.planungssperre; }
            set
            {
                if (this.planungssperre != value)
                {
                    this.planungssperre = value;
                    OnPropertyChanged(nameof(Planungssperre));
                }
            }
        }

        private bool buchungssperre;
        public bool Buchungssperre
        {
            get { return this.buchungssperre; }
            set
            {
                if (this.buchungssperre != value)
                {
                    this.buchungssperre = value;
                    OnPropertyChanged(nameof(Buchungssperre));
                }
            }
        }

        private string abgrenzung;
        [Display(Order = 2, Name = "Abgrenzung", GroupName = "Beschreibung")]
        [DataType(DataType.MultilineText)]
        public string Abgrenzung
        {
            get { return this.abgrenzung; }
            set
            {
                if (!string.Equals(this.abgrenzung, value, StringComparison.Ordinal))
                {
                    this.abgrenzung = value;
                    OnPropertyChanged(nameof(Abgrenzung));
                }
            }
        }

        private string internerHinweis;
        [Display(Order = 3, Name = "Interner Hinweis", GroupName = "Beschreibung")]
        [DataType(DataType.MultilineText)]
        public string InternerHinweis
        {
            get { return this.internerHinweis; }
            set
            {
                if (!string.Equals(this.internerHinweis, value, StringComparison.Ordinal))
                {
                    this.internerHinweis = value;
                    OnPropertyChanged(nameof(InternerHinweis));
                }
            }
        }

        private IEnumerable<LeistungsgruppeListDto> leistungsgruppen;
        [Display(Order = 1, Name = "Leistungsgruppen", GroupName = "Leistungsgruppen")]
        [RequiredModule(LicenseModule.Controlling)]
        public IEnumerable<LeistungsgruppeListDto> Leistungsgruppen
        {
            get { return this.leistungsgruppen; }
            set
            {
                // Reference comparison for a sequence not overriding Equals: assigning a new
                // collection with the same groups notifies, adding to the stored one does not.
                if (!object.Equals(this.leistungsgruppen, value))
                {
                    this.leistungsgruppen = value;
                    OnPropertyChanged(nameof(Leistungsgruppen));
                }
            }
        }

        private PersonListDto verantwortlicher;
        /// <summary>
        /// Required fails validation while Verantwortlicher is null; Stellvertreter below carries
        /// no such attribute and may stay null.
        /// </summary>
        [Required()]
        [Display(Order = 1, GroupName = "Stammdaten")]
        public PersonListDto Verantwortlicher
        {
            get { return this.verantwortlicher; }
            set
            {
                if (!object.Equals(this.verantwortlicher, value))
                {
                    this.verantwortlicher = value;
                    OnPropertyChanged(nameof(Verantwortlicher));
                }
            }
        }

        private PersonListDto stellvertreter;
        [Display(Order = 2, Name = "Vertreter", GroupName = "Stammdaten")]
        public PersonListDto Stellvertreter
        {
            get { return this.stellvertreter; }
            set
            {
                if (!object.Equals(this.stellvertreter, value))
                {
                    this.stellvertreter = value;
                    OnPropertyChanged(nameof(Stellvertreter));
                }
            }
        }


        #region IValidatableObject

        /// <summary>
        /// Written as an iterator, so nothing is checked until the caller enumerates the result;
        /// through Validator.TryValidateObject this method only runs once the attribute checks,
        /// such as the two Required properties, have passed.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // A null collection yields no result, and an empty one yields none either because
            // GroupBy produces no groups.
            if (this.Leistungsgruppen != null)
            {
                // For entries whose NameHauptgruppe values are A, A and B, group A counts 2, so a
                // single error tied to Leistungsgruppen is returned; more duplicates still give
                // only one error. Entries whose NameHauptgruppe is null form one group together,
                // so two of them also fail.
                if (this.Leistungsgruppen.GroupBy(l => l.NameHauptgruppe).Any(g => g.Count() > 1))
                    yield return new ValidationResult("Pro übergeordneter Gruppe darf nur eine Leistungsgruppe hinzugefügt werden.", new string[] { nameof(Leistungsgruppen) });
            }
        }

        #endregion
    }
}
