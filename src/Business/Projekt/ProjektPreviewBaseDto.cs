/*
 * Abstract display shape shared by the project previews: an HTML description, Kostenstelle and
 * Geschäftsfeld references, nullable start and end dates, and created, modified and deleted
 * timestamps each paired with a person. Every setter writes its field and calls OnPropertyChanged
 * only on a real change, choosing ordinal, Nullable.Equals, DateTime.Equals or object.Equals by
 * the field's type. The class-level DisplayGroup attributes number group names that the
 * properties' Display attributes refer to by the same strings, and KnownType lists the subclasses
 * a data-contract serializer may meet in place of this type.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Staff;
using Telrovik.BusinessObjects.Attributes;

namespace Telrovik.BusinessObjects.Business.Projekt
{
    [Serializable]
    [DisplayGroup(1, "Stammdaten")]
    [DisplayGroup(2, "Steuerung")]
    [DisplayGroup(3, "Beschreibung")]
    [DisplayGroup(4, "Besonderheiten")]
    [DisplayGroup(5, "Abhängigkeiten")]
    [DisplayGroup(6, "Notwendigkeit/Ziele")]
    [DisplayGroup(7, "Bemerkung")]
    [DisplayGroup(8, "Nutzen")]
    [DisplayGroup(9, "Folgekosten")]
    [DisplayGroup(10, "Evaluierung/Qualität")]
    [KnownType(typeof(ClusterPreviewDto))]
    [KnownType(typeof(ProjektBaseDto))]
    [KnownType(typeof(ProjektPreviewDto))]
    public abstract class ProjektPreviewBaseDto : ProjektListBaseDto, INotDeletable, IPreviewDto, IHasChangeData
    {
        #region Properties

        private string beschreibung;
        [Display(GroupName = "Beschreibung", Order = 1)]
        [DataType(DataType.Html)]
        public string Beschreibung
        {
            get { return this.beschreibung; }
            set
            {
                if (!string.Equals(this.beschreibung, value, StringComparison.Ordinal))
                {
                    this.beschreibung = value;
                    OnPropertyChanged(nameof(Beschreibung));
                }
            }
        }

        /// <summary>
        /// Typed as KostenstelleListBaseDto, so any subclass of it can be assigned here.
        /// </summary>
        private KostenstelleListBaseDto kostenstelle;
        [Display(Name = "Kostenstelle", GroupName = "Stammdaten", Order = 4)]
        public KostenstelleListBaseDto Kostenstelle
        {
            get { return this.kostenstelle; }
            set
            {
                if (!object.Equals(this.kostenstelle, value))
                {
                    this.kostenstelle = value;
                    OnPropertyChanged(nameof(Kostenstelle));
                }
            }
        }

        private GeschäftsfeldListDto geschäftsfeld;
        [Display(Name = "Geschäftsfeld", GroupName = "Stammdaten", Order = 5)]
        public GeschäftsfeldListDto Geschäftsfeld
        {
            get { return this.geschäftsfeld; }
            set
            {
                if (!object.Equals(this.geschäftsfeld, value))
                {
                    this.geschäftsfeld = value;
                    OnPropertyChanged(nameof(Geschäftsfeld));
                }
            }
        }

        private DateTime? projektbeginn;
        [Display(Name = "von", GroupName = "Steuerung", Order = 8)]
        [DisplayFormat(DataFormatString = "d")]
        [DataType(DataType.Date)]
        public DateTime? Projektbeginn
        {
            get { return this.projektbeginn; }
            set
            {
                // Two nulls count as equal, null versus a date differs, and two dates compare by
                // their tick values.
                if (!Nullable.Equals(this.projektbeginn, value))
                {
                    this.projektbeginn = value;
                    OnPropertyChanged(nameof(Projektbeginn));
                }
            }
        }

        private DateTime? projektende;
        [Display(Name = "bis", GroupName = "Steuerung", Order = 9)]
        [DisplayFormat(DataFormatString = "d")]
        [DataType(DataType.Date)]
        public DateTime? Projektende
        {
            get { return this.projektende; }
            set
            {
                if (!Nullable.Equals(this.projektende, value))
                {
                    this.projektende = value;
                    OnPropertyChanged(nameof(Projektende));
                }
            }
        }

        private DateTime? createdAt;
        public DateTime? CreatedAt
        {
            get { return this.createdAt; }
            set
            {
                if (!Nullable.Equals(this.createdAt, value))
                {
                    this.createdAt = value;
                    OnPropertyChanged(nameof(CreatedAt));
                }
            }
        }

        private PersonListDto createdBy;
        public PersonListDto CreatedBy
        {
            get { return this.createdBy; }
            set
            {
                if (!object.Equals(this.createdBy, value))
                {
                    this.createdBy = value; 
                    OnPropertyChanged(nameof(CreatedBy));
                }
            }
        }

        /// <summary>
        /// Unlike the other timestamps ModifiedAt is not nullable, so a new instance holds
        /// DateTime.MinValue instead of null.
        /// </summary>
        private DateTime modifiedAt;
        public DateTime ModifiedAt
        {
            get { return this.modifiedAt; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // tick value with a different Kind raises no notification.
                if (!DateTime.Equals(this.modifiedAt, value))
                {
                    this.modifiedAt = value;
                    OnPropertyChanged(nameof(ModifiedAt));
                }
            }
        }

        private PersonListDto modifiedBy;
        public PersonListDto ModifiedBy
        {
            get { return this.modifiedBy; }
            set
            {
                if (!object.Equals(this.modifiedBy, value))
                {
                    this.modifiedBy = value;
                    OnPropertyChanged(nameof(ModifiedBy));
                }
            }
        }

        private DateTime? deletedAt;
        public DateTime? DeletedAt
        {
            get { return this.deletedAt; }
            set
            {
                if (!Nullable.Equals(this.deletedAt, value))
                {
                    this.deletedAt = value;
                    OnPropertyChanged(nameof(DeletedAt));
                }
            }
        }

        private PersonListDto deletedBy;
        public PersonListDto DeletedBy
        {
            get { return this.deletedBy; }
            set
            {
                if (!object.Equals(this.deletedBy, value))
                {
                    this.deletedBy = value;
                    OnPropertyChanged(nameof(DeletedBy));
                }
            }
        }

        #endregion
    }
}
