/*
 * Pairs an AnweisungsartDto with an Erläuterung text and gives the pair value equality on top of
 * the base equality.
 */
using System;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [Serializable]
    public class AuftragsausführungDto : MinimalDto
    {
        //// Public Properties

        public AnweisungsartDto Ausführungsart
        {
            get => _ausführungsart;
            set
            {
                if (Equals(_ausführungsart, value))
                    return;
                _ausführungsart = value;
                OnPropertyChanged(nameof(Ausführungsart));
            }
        }

        public string Erläuterung
        {
            get => _erläuterung;
            set
            {
                if (string.Equals(_erläuterung, value, StringComparison.Ordinal))
                    return;
                _erläuterung = value;
                OnPropertyChanged(nameof(Erläuterung));
            }
        }

        //// Public Methods

        public override bool Equals(object obj)
        {
            // True only for another AuftragsausführungDto that the base Equals accepts and whose
            // Ausführungsart and Erläuterung match. The default comparer handles nulls and defers
            // to AnweisungsartDto's Equals, and string == compares ordinally.
            return obj is AuftragsausführungDto other
                   && base.Equals(obj)
                   && EqualityComparer<AnweisungsartDto>.Default.Equals(Ausführungsart, other.Ausführungsart)
                   && Erläuterung == other.Erläuterung;
        }

        public override int GetHashCode()
        {
            // Folds both properties into a seed by multiply-and-add, which wraps on overflow under
            // C#'s default unchecked arithmetic. Equal instances share both values and so get the
            // same hash. Because the hash follows mutable properties, an instance must not have
            // them changed while it is stored in a hash set or used as a dictionary key.
            var hashCode = -782658546;
            hashCode = hashCode * -1521134295 + EqualityComparer<AnweisungsartDto>.Default.GetHashCode(Ausführungsart);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Erläuterung);
            return hashCode;
        }

        //// Private Members

        // Backfield fields
        private AnweisungsartDto _ausführungsart;
        private string _erläuterung;
    }
}
