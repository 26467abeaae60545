/*
 * Extends the base Finanzposition fields with a list of FinanzpositionszuordnungKostenartDto
 * entries, and takes its display metadata from FinanzpositionPreviewDto through MetadataType.
 */
using Telrovik.BusinessObjects.Business;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [MetadataType(typeof(FinanzpositionPreviewDto))]
    public class FinanzpositionDto : FinanzpositionBaseDto, IBusinessBaseBebuchbarDto
    {
        private IEnumerable<FinanzpositionszuordnungKostenartDto> kostenartzuordnungen;

        [Display(GroupName = "Zugeordnete Kostenarten")]
        public IEnumerable<FinanzpositionszuordnungKostenartDto> Kostenartzuordnungen
        {
            get => kostenartzuordnungen;
            set
            {
                // Ordinary lists and arrays compare by reference here, so assigning a new
                // collection with the same items still raises the notification.
                if (Equals(kostenartzuordnungen, value))
                    return;

                kostenartzuordnungen = value;
                OnPropertyChanged(nameof(Kostenartzuordnungen));
            }
        }
    }
}
