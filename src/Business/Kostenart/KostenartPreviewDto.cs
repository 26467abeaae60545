/*
 * Full preview of a Kostenart that fills the Steuerung and Beschreibung groups declared on
 * KostenartPreviewBaseDto with accounting controls, descriptive texts and planning flags.
 * MetadataType points annotation lookup at KostenartListDto, and several properties carry
 * RequiredModule markers naming a LicenseModule. Within Steuerung the Display orders are
 * Bilanzposition 1, AlternativeBilanzposition 2, Steuerschlüssel 3, Kostenträgerrelevanz 4,
 * Rechnungseingang 7, Artikelplanung 9 and ZentralePlanung 10. Beschreibung holds the inherited
 * Beschreibung at 1, Beispiele at 2 and Kostenstellen at 3. Abgrenzung, Hinweise and Soll have no
 * Display attribute.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
using System;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Business.Kostenart
{
    #region Documentation
    #line 1 "Controlling/Kostenart/Api/PreviewDto.md"
    /// <summary>
    /// Vorschau-Version einer Kostenart.
    /// </summary>
    #endregion
    [MetadataType(typeof(KostenartListDto))]
    [Serializable]
    public class KostenartPreviewDto : KostenartPreviewBaseDto, IBusinessBaseBebuchbarDto, ISearchableKostenart
    {
        /// <summary>
        /// Declared here independently of KostenartListDto.Artikelplanung, since this class derives
        /// from KostenartPreviewBaseDto rather than from KostenartListDto.
        /// </summary>
        [Display(Order = 9, Name = "Planung über Artikel", GroupName = "Steuerung")]
        [RequiredModule(LicenseModule.Projektmanagement)]
        public bool Artikelplanung
        {
            get => artikelplanung;
            set
            {
                if (artikelplanung == value)
                {
                    return;
                }

                artikelplanung = value;
                // The literal property names here and in Beispiele, Kostenstellen, ZentralePlanung
                // and Rechnungseingang must be kept in step with renames; the other setters use
                // nameof.
                OnPropertyChanged("Artikelplanung");
            }
        }
        private bool artikelplanung;

        [Display(Order = 2, Name = "Beispiele", GroupName = "Beschreibung")]
        [DataType(DataType.MultilineText)]
        public string Beispiele
        {
            get => beispiele;
            set
            {
                if (string.Equals(beispiele, value, StringComparison.Ordinal))
                {
                    return;
                }

                beispiele = value;
                OnPropertyChanged("Beispiele");
            }
        }
        private string beispiele;

        /// <summary>
        /// An enum field is never null; it holds default(Kostenträgerrelevanz) until set.
        /// </summary>
        [Required]
        [Display(Order = 4, Name = "Kostenträgerrelevanz", GroupName = "Steuerung")]
        public Kostenträgerrelevanz Kostenträgerrelevanz
        {
            get => kostenträgerrelevanz;
            set
            {
                if (kostenträgerrelevanz == value)
                {
                    return;
                }

                kostenträgerrelevanz = value;
                OnPropertyChanged(nameof(Kostenträgerrelevanz));
            }
        }
        private Kostenträgerrelevanz kostenträgerrelevanz;

        [Display(Order = 3, Name = "Kostenstellen", GroupName = "Beschreibung")]
        [DataType(DataType.MultilineText)]
        public string Kostenstellen
        {
            get => kostenstellen;
            set
            {
                if (string.Equals(kostenstellen, value, StringComparison.Ordinal))
                {
                    return;
                }

                kostenstellen = value;
                OnPropertyChanged("Kostenstellen");
            }
        }
        private string kostenstellen;

        [Display(Order = 10, Name = "Zentrale Planung", GroupName = "Steuerung")]
        [RequiredModule(LicenseModule.Projektmanagement)]
        public bool ZentralePlanung
        {
            get => zentralePlanung;
            set
            {
                if (zentralePlanung == value)
                {
                    return;
                }

                zentralePlanung = value;
                OnPropertyChanged("ZentralePlanung");
            }
        }
        private bool zentralePlanung;

        /// <summary>
        /// Display sets no Name here, and RequiredModule receives a second argument, false, in
        /// addition to the module.
        /// </summary>
        [Display(Order = 7, GroupName = "Steuerung")]
        [RequiredModule(LicenseModule.Rechnung, false)]
        public bool Rechnungseingang
        {
            get => rechnungseingang;
            set
            {
                if (rechnungseingang == value)
                {
                    return;
                }

                rechnungseingang = value;
                OnPropertyChanged("Rechnungseingang");
            }
        }
        private bool rechnungseingang;

        /// <summary>
        /// Bilanzposition and AlternativeBilanzposition sit first and second in Steuerung and
        /// compare through static object.Equals, so setting null over null is not a change.
        /// </summary>
        [Display(Order = 1, Name = "Bilanzposition", GroupName = "Steuerung")]
        public BilanzpositionListDto Bilanzposition
        {
            get => bilanzposition;
            set
            {
                if (Equals(bilanzposition, value))
                {
                    return;
                }

                bilanzposition = value;
                OnPropertyChanged(nameof(Bilanzposition));
            }
        }
        private BilanzpositionListDto bilanzposition;

        [Display(Order = 2, Name = "Alternative Bilanzposition", GroupName = "Steuerung")]
        public BilanzpositionListDto AlternativeBilanzposition
        {
            get => alternativeBilanzposition;
            set
            {
                if (Equals(alternativeBilanzposition, value))
                {
                    return;
                }

                alternativeBilanzposition = value;
                OnPropertyChanged(nameof(AlternativeBilanzposition));
            }
        }
        private BilanzpositionListDto alternativeBilanzposition;

        /// <summary>
        /// Carries no Display attribute, unlike the neighbouring text properties, but compares
        /// ordinally like them.
        /// </summary>
        public string Abgrenzung
        {
            get => abgrenzung;
            set
            {
                if (string.Equals(abgrenzung, value, StringComparison.Ordinal))
                {
                    return;
                }

                abgrenzung = value;
                OnPropertyChanged(nameof(Abgrenzung));
            }
        }
        private string abgrenzung;

        public string Hinweise
        {
            get => hinweise;
            set
            {
                if (string.Equals(hinweise, value, StringComparison.Ordinal))
                {
                    return;
                }

                hinweise = value;
                OnPropertyChanged(nameof(Hinweise));
            }
        }
        private string hinweise;

        /// <summary>
        /// Follows the same static object.Equals pattern; its RequiredModule names Rechnung without
        /// the extra flag used on Rechnungseingang.
        /// </summary>
        [RequiredModule(LicenseModule.Rechnung)]
        [Display(Order = 3, GroupName = "Steuerung")]
        public SteuerschlüsselDto Steuerschlüssel
        {
            get => steuerschlüssel;
            set
            {
                if (Equals(steuerschlüssel, value))
                {
                    return;
                }

                steuerschlüssel = value;
                OnPropertyChanged(nameof(Steuerschlüssel));
            }
        }
        private SteuerschlüsselDto steuerschlüssel;

        /// <summary>
        /// A plain flag with no display or module attributes.
        /// </summary>
        public bool Soll
        {
            get => soll;
            set
            {
                if (soll == value)
                {
                    return;
                }

                soll = value;
                OnPropertyChanged(nameof(Soll));
            }
        }
        private bool soll;
    }
}
