/*
 * Concrete project preview that adds a priority text, a completion flag, a required
 * Verantwortlicher and an optional Stellvertreter to the shared preview base, with display
 * metadata associated from ProjektListDto. The Display orders place Priorität at 5 and
 * Abgeschlossen at 11 in the Steuerung group, around the base's von and bis dates at 8 and 9, and
 * the two people at orders 1 and 2 in Stammdaten.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Business.Projekt
{
    [Serializable]
    [MetadataType(typeof(ProjektListDto))]
    public class ProjektPreviewDto : ProjektPreviewBaseDto, IBusinessBaseBebuchbarDto, IBusinessBaseObjectDto, IHasParentDto, IIdentifiable, IResponsible, IAccessListControlledDto
    {
        #region Properties

        private string priorität;
        [Display(Name = "Priorität", GroupName = "Steuerung", Order = 5)]
        public string Priorität
        {
            get { return this.priorität; }
            set
            {
                // Priorität is free text compared ordinally, so "A" and "a" count as different
                // values and changing one to the other notifies.
                if (!string.Equals(this.priorität, value, System.StringComparison.Ordinal))
                {
                    this.priorität = value;
                    OnPropertyChanged(nameof(Priorität));
                }
            }
        }

        private bool abgeschlossen;
        [Display(Name = "Abgeschlossen", GroupName = "Steuerung", Order = 11)]
        public bool Abgeschlossen
        {
            get { return this.abgeschlossen; }
            set
            {
                // Compared by value: only a real toggle of the flag calls OnPropertyChanged.
                if (this.abgeschlossen != value)
                {
                    this.abgeschlossen = value;
                    OnPropertyChanged(nameof(Abgeschlossen));
                }
            }
        }

        private Telrovik.BusinessObjects.Staff.PersonListDto verantwortlicher;
        [Display(Name = "Projektleiter", GroupName = "Stammdaten", Order = 1)]
        [Term(Gender.Male)]
        [Required()]
        public Telrovik.BusinessObjects.Staff.PersonListDto Verantwortlicher
        {
            get { return this.verantwortlicher; }
            set
            {
                if (!object.Equals(this.verantwortlicher, value))
                {
                    this.verantwortlicher = value;
                    OnPropertyChanged(nameof(Verantwortlicher));
                }
            }
        }

        private Telrovik.BusinessObjects.Staff.PersonListDto stellvertreter;
        [Display(Name = "Vertreter", GroupName = "Stammdaten", Order = 2)]
        [Term(Gender.Male)]
        public Telrovik.BusinessObjects.Staff.PersonListDto Stellvertreter
        {
            get { return this.stellvertreter; }
            set
            {
                // object.Equals uses the stored person's Equals when both are non-null, so whether
                // a different instance for the same person notifies depends on PersonListDto's
                // equality.
                if (!object.Equals(this.stellvertreter, value))
                {
                    this.stellvertreter = value;
                    OnPropertyChanged(nameof(Stellvertreter));
                }
            }
        }

        #endregion
    }
}
