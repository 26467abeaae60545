/*
 * Assignment variant whose assigned item is a FinanzpositionListDto. Its Display Order of 1 places
 * it before the inherited Vorzeichenumkehr (2) and Inhalt (3).
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    public class FinanzpositionszuordnungFinanzpositionDto : FinanzpositionszuordnungDto
    {
        private FinanzpositionListDto finanzposition;
        [Display(Order = 1)]
        public FinanzpositionListDto Finanzposition
        {
            get => finanzposition;
            set
            {
                if (Equals(finanzposition, value))
                    return;

                finanzposition = value;
                OnPropertyChanged(nameof(Finanzposition));
            }
        }
    }
}
