/*
 * Combines a Leistungsart with the counts Los and Menge and a Preis. Each setter raises
 * OnPropertyChanged on a real change, and the entry has value equality over all of these except
 * Preis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Controlling.IBL;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [Serializable]
    public class AuftragsleistungDto : MinimalDto
    {
        //// Public Properties

        public LeistungsartDto Leistungsart
        {
            get => _leistungsart;
            set
            {
                if (Equals(_leistungsart, value))
                    return;
                _leistungsart = value;
                OnPropertyChanged(nameof(Leistungsart));
            }
        }

        /// <summary>
        /// Range only declares the bound for validators; the setter itself accepts negative values.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int Los
        {
            get => _los;
            set
            {
                if (_los == value)
                    return;
                _los = value;
                OnPropertyChanged(nameof(Los));
            }
        }

        [Range(0, int.MaxValue)]
        public int Menge
        {
            get => _menge;
            set
            {
                if (_menge == value)
                    return;
                _menge = value;
                OnPropertyChanged(nameof(Menge));
            }
        }

        public decimal Preis
        {
            get => _preis;
            set
            {
                // Uses decimal equality, so assigning 3.00 over 3.0 is no change. Unlike the other
                // properties, Preis takes no part in Equals or GetHashCode.
                if (Equals(_preis, value))
                    return;
                _preis = value;
                OnPropertyChanged(nameof(Preis));
            }
        }

        //// Public Methods

        public override bool Equals(object obj)
        {
            // Requires the base equality plus a matching Leistungsart, Los and Menge. Because
            // Preis is left out, two entries with Los 2 and Menge 5 for the same Leistungsart are
            // equal even at prices 10 and 12.
            return obj is AuftragsleistungDto other
                   && base.Equals(obj)
                   && EqualityComparer<LeistungsartDto>.Default.Equals(Leistungsart, other.Leistungsart)
                   && Los == other.Los
                   && Menge == other.Menge;
        }

        public override int GetHashCode()
        {
            // Mixes Leistungsart, Los and Menge into a seed by multiply-and-add with wrapping
            // overflow. These are the same three fields Equals checks, so equal entries hash
            // alike.
            var hashCode = -1814598978;
            hashCode = hashCode * -1521134295 + EqualityComparer<LeistungsartDto>.Default.GetHashCode(Leistungsart);
            hashCode = hashCode * -1521134295 + Los.GetHashCode();
            hashCode = hashCode * -1521134295 + Menge.GetHashCode();
            return hashCode;
        }

        //// Private Members

        // Backfield fields
        private LeistungsartDto _leistungsart;
        private int _los;
        private int _menge;
        private decimal _preis;
    }
}
