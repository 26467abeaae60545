/*
 * Extends AuftragsartPreviewDto with two child collections, Leistungsarten and Anweisungsarten.
 * Each sits in its own display group and uses the same compare-then-store setter as the base
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [Serializable]
    public class AuftragsartDto : AuftragsartPreviewDto
    {
        //// Public Properties

        [Display(
            GroupName = "Leistungsarten",
            Order = 1)]
        public IEnumerable<LeistungsartDto> Leistungsarten
        {
            get => _leistungsarten;
            set
            {
                // Equals on arrays and List<T> is reference equality. So a new list with the same
                // items counts as a change, while items added to the stored list, or the same list
                // assigned again, raise no notification.
                if (Equals(_leistungsarten, value))
                    return;
                _leistungsarten = value;
                OnPropertyChanged(nameof(Leistungsarten));
            }
        }

        [Display(
            GroupName = "Anweisungsarten",
            Order = 2)]
        public IEnumerable<AnweisungsartDto> Anweisungsarten
        {
            get => _anweisungsarten;
            set
            {
                if (Equals(_anweisungsarten, value))
                    return;
                _anweisungsarten = value;
                OnPropertyChanged(nameof(Anweisungsarten));
            }
        }

        //// Private Members

        // Backfield fields
        private IEnumerable<LeistungsartDto> _leistungsarten;
        private IEnumerable<AnweisungsartDto> _anweisungsarten;
    }
}
