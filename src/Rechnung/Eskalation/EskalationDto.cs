/*
 * Abstract base for escalation settings, made up of a day count and a display colour. The
 * KnownType attributes list the concrete subclasses so data-contract serialization can handle them
 * wherever an EskalationDto is declared.
 */
using Telrovik.BusinessObjects.Attributes;
using System.Drawing;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Staff;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Common;
using System;
using System.Linq.Expressions;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [EntityDisplay("Eskalation", "Eskalationen", Gender.Female)]
    [DisplayGroup(1, "Eskalation")]
    [KnownType(typeof(EskalationWithNotificationsDto))]
    [KnownType(typeof(GesamteskalationDto))]
    [KnownType(typeof(PrüfungseskalationDto))]
    [KnownType(typeof(SkontoeskalationDto))]
    [KnownType(typeof(ZahlungseskalationDto))]
    public abstract class EskalationDto : MinimalDto
    {
        private byte days;
        /// <summary>
        /// The default colour is given as a signed ARGB integer, which ColorValue exposes
        /// unchanged.
        /// </summary>
        private Color color = Color.FromArgb(-1618884);

        [Display(GroupName = "Eskalation", Name = "Farbe", Order = 2)]
        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value)
                    return;

                color = value;
                // ColorValue is derived from Color, so both names are notified. When the change
                // comes through ColorValue, that setter raises ColorValue a second time.
                OnPropertyChanged("ColorValue");
                OnPropertyChanged("Color");
            }
        }

        public int ColorValue
        {
            // ToArgb packs the colour into one int; for example, opaque white reads as -1.
            get { return Color.ToArgb(); }
            set
            {
                // Compares against the current ARGB value, so an unchanged integer skips the Color
                // setter entirely.
                if (ColorValue == value)
                    return;

                Color = Color.FromArgb(value);
                OnPropertyChanged("ColorValue");
            }
        }

        [Display(GroupName = "Eskalation", Name = "Tage", Order = 1)]
        public byte Days
        {
            get { return days; }
            set
            {
                if (days == value)
                    return;

                days = value;
                OnPropertyChanged("Days");
            }
        }
    }
}
