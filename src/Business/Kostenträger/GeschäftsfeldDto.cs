/*
 * Extends the cost-object base with four multiline description texts and a read-only sequence of
 * project list items. Each setter compares the stored and new value and calls OnPropertyChanged
 * with the property's name only when they differ, so repeating the same assignment raises nothing.
 * The Display attributes put the texts into the Beschreibung group at orders 2 to 5 and the
 * projects into the Projekte group at order 0.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Business.Kostenträger
{
    /// <summary>
    /// MetadataType associates GeschäftsfeldPreviewDto as the metadata class, so DataAnnotations
    /// consumers that honour it also read attributes from that type's same-named members.
    /// </summary>
    [Serializable]
    [MetadataType(typeof(GeschäftsfeldPreviewDto))]
    public class GeschäftsfeldDto : KostenträgerBaseDto, IBusinessBaseSummeDto, IBusinessBaseObjectDto, IHasParentDto, IIdentifiable
    {
        #region Properties

        private string anforderungenAnIHK;
        [Display(Name = "Anforderungen an das Haus", GroupName = "Beschreibung", Order = 4)]
        [DataType(DataType.MultilineText)]
        public string AnforderungenAnIHK
        {
            get { return this.anforderungenAnIHK; }
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent: changing "abc" to
                // "ABC" notifies, and null versus an empty string also counts as a change.
                if (!string.Equals(this.anforderungenAnIHK, value, StringComparison.Ordinal))
                {
                    this.anforderungenAnIHK = value;
                    OnPropertyChanged(nameof(AnforderungenAnIHK));
                }
            }
        }

        private string anforderungenAnKSt;
        [Display(Name = "Anforderungen an Abteilung", GroupName = "Beschreibung", Order = 5)]
        [DataType(DataType.MultilineText)]
        public string AnforderungenAnKSt
        {
            get { return this.anforderungenAnKSt; }
            set
            {
                if (!string.Equals(this.anforderungenAnKSt, value, StringComparison.Ordinal))
                {
                    this.anforderungenAnKSt = value;
                    OnPropertyChanged(nameof(AnforderungenAnKSt));
                }
            }
        }

        private string leitbildbezug;
        [Display(Name = "Leitbildbezug", GroupName = "Beschreibung", Order = 2)]
        [DataType(DataType.MultilineText)]
        public string Leitbildbezug
        {
            get { return this.leitbildbezug; }
            set
            {
                if (!string.Equals(this.leitbildbezug, value, StringComparison.Ordinal))
                {
                    this.leitbildbezug = value;
                    OnPropertyChanged(nameof(Leitbildbezug));
                }
            }
        }

        private string rahmenbedingungen;
        [Display(Name = "Rahmenbedingungen", GroupName = "Beschreibung", Order = 3)]
        [DataType(DataType.MultilineText)]
        public string Rahmenbedingungen
        {
            get { return this.rahmenbedingungen; }
            set
            {
                if (!string.Equals(this.rahmenbedingungen, value, StringComparison.Ordinal))
                {
                    this.rahmenbedingungen = value;
                    OnPropertyChanged(nameof(Rahmenbedingungen));                   
                }
            }
        }

        private System.Collections.Generic.IEnumerable<Telrovik.BusinessObjects.Business.Projekt.ProjektListBaseDto> aktiveProjekte;
        /// <summary>
        /// ReadOnly(true) only marks the property for components that read ReadOnlyAttribute; the
        /// setter itself still accepts any assignment.
        /// </summary>
        [Display(GroupName = "Projekte", Order = 0)]
        [ReadOnly(true)]
        public System.Collections.Generic.IEnumerable<Telrovik.BusinessObjects.Business.Projekt.ProjektListBaseDto> AktiveProjekte
        {
            get { return this.aktiveProjekte; }
            set
            {
                // Unless the assigned sequence type overrides Equals, this compares references: a
                // new list holding the same projects still notifies, while changing the stored
                // list in place does not.
                if (!object.Equals(this.aktiveProjekte, value))
                {
                    this.aktiveProjekte = value;
                    OnPropertyChanged(nameof(AktiveProjekte));
                }
            }
        }

        #endregion
    }
}
