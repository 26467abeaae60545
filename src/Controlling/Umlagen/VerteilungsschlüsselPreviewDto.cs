/*
 * Extends the list entry of a Verteilungsschlüssel with its unit, the Umlagen that use it, and
 * creation and change data, and wraps such entries in a list that also carries a Basis. Umlagen
 * holds UmlagePreviewDto items, so comparing them uses that class's Equals, which checks the
 * inherited equality and Art.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
    [Serializable]
    [EntityDisplay("Verteilungsschlüssel", "Verteilungsschlüssel", Gender.Male, IconColorHex = "#5A0033", IconResourceString = "VerteilungsschlüsselIcon")]
    [KnownType(typeof(VerteilungsschlüsselDto))]
    public class VerteilungsschlüsselPreviewDto : VerteilungsschlüsselListDto, IPreviewDto, IHasChangeData
    {
        string einheit;
        IEnumerable<UmlagePreviewDto> umlagen;
        DateTime? createdAt;
        PersonListDto createdBy;
        DateTime modifiedAt;
        PersonListDto modifiedBy;

        [Display(Name = "Einheit", GroupName = "^", Order = 1)]
        [Required]
        public string Einheit { get => einheit; set => SetProperty(ref einheit, value); }

        [Display(Name = "verwendet von", Order = 9)]
        public IEnumerable<UmlagePreviewDto> Umlagen { get => umlagen; set => SetProperty(ref umlagen, value); }

        #region IHasChangeData Members
        public DateTime? CreatedAt { get => createdAt; set => SetProperty(ref createdAt, value); }
        public PersonListDto CreatedBy { get => createdBy; set => SetProperty(ref createdBy, value); }
        /// <summary>
        /// ModifiedAt is not nullable, so an unset value reads as default(DateTime) instead of
        /// null, unlike CreatedAt.
        /// </summary>
        public DateTime ModifiedAt { get => modifiedAt; set => SetProperty(ref modifiedAt, value); }
        public PersonListDto ModifiedBy { get => modifiedBy; set => SetProperty(ref modifiedBy, value); }

        // No deletedAt / deletedBy Properties
        #endregion IHasChangeData Members
    }

    /// <summary>
    /// Inherits Basis and AvailableBasis from ListWithBasisDto, so a list of these previews carries
    /// one chosen basis and the bases on offer.
    /// </summary>
    public class VerteilungsschlüsselPreviewListDto : Finanzcontrolling.ListWithBasisDto<VerteilungsschlüsselPreviewDto>
    {
    }
}
