/*
 * Stores one Skonto threshold, an optional day count plus a percentage, as a notifying DTO whose
 * setters skip unchanged values.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using System;

namespace Telrovik.BusinessObjects.Rechnung
{
    [Serializable]
    [EntityDisplay("Skontogrenze", "Skontogrenzen", Gender.Female)]
    public class SkontogrenzeDto : MinimalDto
    {
        /// <summary>
        /// byte? limits Tage to 0–255 or null.
        /// </summary>
        private byte? _tage;
        private decimal _skontoProzent;

        public byte? Tage
        {
            get { return _tage; }
            set
            {
                if (_tage == value) return;
                _tage = value;
                OnPropertyChanged();
            }
        }

        public decimal SkontoProzent
        {
            get { return _skontoProzent; }
            set
            {
                if (_skontoProzent == value) return;
                _skontoProzent = value;
                OnPropertyChanged();
            }
        }

        public override string ToString()
        {
            // P1 multiplies by 100 and uses the current culture, so SkontoProzent holds a
            // fraction: Tage 14 with 0.02 renders like "14 Tage 2.0%". A null Tage leaves the text
            // starting with " Tage".
            return $"{Tage} Tage {SkontoProzent:P1}";
        }
    }
}
