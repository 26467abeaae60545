/*
 * Defines the short Artikel entry used in lists: number, name, Kostenträger and price, together
 * with the display metadata that groups them. ArtikelDto builds on it to form the full record.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel
{
    /// <summary>
    /// BaseType and KnownType both name the derived ArtikelDto, so a serializer that meets this
    /// declared type can also accept the full record.
    /// </summary>
    [Serializable]
    [EntityDisplay("Artikel", "Artikel", Gender.Male, IconColorHex = "#5A0033")]
    [DisplayGroup(1, "Steuerung")]
    [DisplayGroup(2, "Details")]
    [Browsable(true)]
    [BaseType(typeof(ArtikelDto))]
    [System.Runtime.Serialization.KnownType(typeof(ArtikelDto))]
    public class ArtikelListDto : Dto
    {
        #region IPreviewDto Properties
        string name;
        /// <summary>
        /// Nummer is DisplayPart 1 and Name is DisplayPart 2, so the two keep the same order under
        /// both DisplayPart and Display.Order.
        /// </summary>
        [DisplayPart(2)]
        [Required]
        [Display(GroupName = "^", Order = 2)]
        public string Name { get => name; set => SetProperty(ref name, value); }

        string nummer;
        [DisplayPart(1)]
        [Required]
        [Display(GroupName = "^", Order = 1)]
        public string Nummer { get => nummer; set => SetProperty(ref nummer, value); }

        KostenträgerListDto kostenträger;
        [Display(GroupName = "Details", Order = 3)]
        public KostenträgerListDto Kostenträger { get => kostenträger; set => SetProperty(ref kostenträger, value); }

        decimal preis;
        [Display(GroupName = "Details", Order = 4)]
        [DataType(DataType.Currency)]
        public decimal Preis { get => preis; set => SetProperty(ref preis, value); }
        #endregion
    }
}
