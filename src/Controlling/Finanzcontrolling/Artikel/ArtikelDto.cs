/*
 * Holds the full Artikel record: the inherited list fields plus Gruppe, an HTML description, the
 * required Kostenart and Kostenstelle, and who created, changed or deleted the record and when.
 * Each property reads and writes its own private field through the inherited SetProperty, so new
 * properties should follow the same getter and setter pattern.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using System;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel
{
    [Serializable]
    public class ArtikelDto : ArtikelListDto, INotDeletable, IPreviewDto, IHasChangeData
    {
        #region IPreviewDto Properties

        string gruppe;
        /// <summary>
        /// Gruppe shares GroupName "^" with the inherited Nummer (Order 1) and Name (Order 2), so
        /// Order 3 places it right after them.
        /// </summary>
        [Display(GroupName = "^", Order = 3)]
        public string Gruppe { get => gruppe; set => SetProperty(ref gruppe, value); }


        string beschreibung;
        [Display(GroupName = "Details", Order = 7)]
        [DataType(DataType.Html)]
        public string Beschreibung { get => beschreibung; set => SetProperty(ref beschreibung, value); }

        KostenartListDto kostenart;
        /// <summary>
        /// Kostenart and Kostenstelle take Order 1 and 2 in Details, ahead of the inherited
        /// Kostenträger (3) and Preis (4); Beschreibung follows at 7.
        /// </summary>
        [Display(GroupName = "Details", Order = 1)]
        [Required]
        public KostenartListDto Kostenart { get => kostenart; set => SetProperty(ref kostenart, value); }

        KostenstelleListDto kostenstelle;
        [Display(GroupName = "Details", Order = 2)]
        [Required]
        public KostenstelleListDto Kostenstelle { get => kostenstelle; set => SetProperty(ref kostenstelle, value); }
        #endregion

        #region IHasChangeData Properties

        DateTime? deletedAt;
        public DateTime? DeletedAt
        {
            get => deletedAt; set => SetProperty(ref deletedAt, value);
        }

        PersonListDto deletedBy;
        public PersonListDto DeletedBy
        {
            get => deletedBy; set => SetProperty(ref deletedBy, value);
        }

        DateTime? createdAt;
        public DateTime? CreatedAt
        {
            get => createdAt; set => SetProperty(ref createdAt, value);
        }

        PersonListDto createdBy;
        public PersonListDto CreatedBy
        {
            get => createdBy; set => SetProperty(ref createdBy, value);
        }

        /// <summary>
        /// Unlike CreatedAt and DeletedAt, ModifiedAt is not nullable, so an unset value reads as
        /// default(DateTime) rather than null.
        /// </summary>
        DateTime modifiedAt;
        public DateTime ModifiedAt
        {
            get => modifiedAt; set => SetProperty(ref modifiedAt, value);
        }

        PersonListDto modifiedBy;
        public PersonListDto ModifiedBy
        {
            get => modifiedBy; set => SetProperty(ref modifiedBy, value);
        }

        #endregion
    }
}
