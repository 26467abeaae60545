/*
 * Extends KostenartListDto with five descriptive text properties, each tagged with an
 * argument-less Display attribute, plus a Soll flag without one. RechnungKostenartListDto is
 * registered as a known subtype. The property names match those on KostenartPreviewDto, which also
 * implements ISearchableKostenart. Setters follow the list DTO pattern: they return early on equal
 * values and name the property with nameof in OnPropertyChanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenart
{
    #region Documentation
    #line 1 "Controlling/Kostenart/Api/WithInfoDto.md"
    /// <summary>
    /// Version einer Kostenart mit erweiterten Informationen
    /// </summary>
    #endregion
    [Serializable]
    [KnownType(typeof(RechnungKostenartListDto))]
    public class KostenartWithInfoDto : KostenartListDto, ISearchableKostenart
    {
        /// <summary>
        /// A bare Display sets no Order, Name or GroupName, so no GroupName ties these properties
        /// to a display group.
        /// </summary>
        [Display]
        public string Abgrenzung
        {
            get => abgrenzung;
            set
            {
                // Ordinal comparison means changing "Text" to "text" notifies, and so does null to
                // "", while reassigning the same text does not.
                if (string.Equals(abgrenzung, value, StringComparison.Ordinal))
                {
                    return;
                }

                abgrenzung = value;
                OnPropertyChanged(nameof(Abgrenzung));
            }
        }
        private string abgrenzung;

        [Display]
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
                OnPropertyChanged(nameof(Beispiele));
            }
        }
        private string beispiele;

        [Display]
        public string Beschreibung
        {
            get => beschreibung;
            set
            {
                if (string.Equals(beschreibung, value, StringComparison.Ordinal))
                {
                    return;
                }

                beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }
        private string beschreibung;

        [Display]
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

        [Display]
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
                OnPropertyChanged(nameof(Kostenstellen));
            }
        }
        private string kostenstellen;

        /// <summary>
        /// A plain flag without Display, compared with == like the boolean flags inherited from
        /// KostenartListDto.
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
