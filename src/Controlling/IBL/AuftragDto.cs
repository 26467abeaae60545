/*
 * Extends the Auftrag preview object with its Leistungen and Ausführungen collections, each placed
 * in its own display group.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using System;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [Serializable]
    public class AuftragDto : AuftragPreviewDto
    {
        private ICollection<AuftragsleistungDto> leistungen;
        private ICollection<AuftragsausführungDto> ausführungen;

        [Display(GroupName = "Leistungen", Order = 1)]
        public ICollection<AuftragsleistungDto> Leistungen
        {
            get { return leistungen; }
            set
            {
                // If the collection type does not override Equals, this is a reference check.
                // Adding or removing items in the existing collection raises no notification; only
                // assigning a different collection instance does.
                if (Equals(leistungen, value))
                    return;

                leistungen = value;
                OnPropertyChanged(nameof(Leistungen));
            }
        }
        [Display(GroupName = "Ausführungen", Order = 2)]
        public ICollection<AuftragsausführungDto> Ausführungen
        {
            get { return ausführungen; }
            set
            {
                // This uses the same reference check as Leistungen, so only a new collection
                // instance is notified.
                if (Equals(ausführungen, value))
                    return;

                ausführungen = value;
                OnPropertyChanged(nameof(Ausführungen));
            }
        }
    }
}
