/*
 * Extends the Auftragsart list entry with its cost data, Kostenart, Kostenstelle and
 * Verrechnungssatz, plus creation, modification and deletion stamps. Every setter stores the value
 * and raises OnPropertyChanged only when the new value differs, as judged by the test used for its
 * type. Equals is used for references, decimals and ModifiedAt, and Nullable.Equals for the
 * nullable dates. The KnownType attribute lets the data contract serializer accept an
 * AuftragsartDto wherever this type is expected.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Staff;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Rechnungswesen.IBL;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [Serializable]
    [KnownType(typeof(AuftragsartDto))]
    public class AuftragsartPreviewDto : AuftragsartListDto, IPreviewDto, IHasChangeData, INotDeletable
    {
        //// Public Properties

        [Display(
            GroupName = "Auftragsart",
            Order = 1)]
        [Required()]
        public KostenartListDto Kostenart
        {
            get => _kostenart;
            set
            {
                // object.Equals defers to the Equals defined by KostenartListDto, so that type's
                // equality decides whether a reassignment is noticed.
                if (Equals(_kostenart, value))
                    return;
                _kostenart = value;
                OnPropertyChanged(nameof(Kostenart));
            }
        }

        [Display(
            GroupName = "Auftragsart",
            Order = 2)]
        [Required()]
        public KostenstelleListDto Kostenstelle
        {
            get => _kostenstelle;
            set
            {
                if (Equals(_kostenstelle, value))
                    return;
                _kostenstelle = value;
                OnPropertyChanged(nameof(Kostenstelle));
            }
        }

        /// <summary>
        /// Name overrides the label, so the property is displayed as Stundensatz. DataType.Currency
        /// marks the value for currency formatting.
        /// </summary>
        [Display(
            GroupName = "Auftragsart",
            Order = 3,
            Name = "Stundensatz")]
        [DataType(DataType.Currency)]
        public decimal Verrechnungssatz
        {
            get => _verrechnungssatz;
            set
            {
                // Decimal equality compares value, not scale: replacing 12.5 with 12.50 counts as
                // unchanged, and the field keeps 12.5.
                if (Equals(_verrechnungssatz, value))
                    return;
                _verrechnungssatz = value;
                OnPropertyChanged(nameof(Verrechnungssatz));
            }
        }

        public DateTime? CreatedAt
        {
            get => _createdAt;
            set
            {
                if (Nullable.Equals(_createdAt, value))
                    return;
                _createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }

        public PersonListDto CreatedBy
        {
            get => _createdBy;
            set
            {
                if (Equals(_createdBy, value))
                    return;
                _createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        /// <summary>
        /// A plain DateTime, not nullable like CreatedAt, so an unset instance reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ModifiedAt
        {
            get => _modifiedAt;
            set
            {
                if (Equals(_modifiedAt, value))
                    return;
                _modifiedAt = value;
                OnPropertyChanged(nameof(ModifiedAt));
            }
        }

        public PersonListDto ModifiedBy
        {
            get => _modifiedBy;
            set
            {
                if (Equals(_modifiedBy, value))
                    return;
                _modifiedBy = value;
                OnPropertyChanged(nameof(ModifiedBy));
            }
        }

        /// <summary>
        /// Null until set. The setter treats null over null as no change and any move between null
        /// and a value as a change.
        /// </summary>
        public DateTime? DeletedAt
        {
            get => _deletedAt;
            set
            {
                if (Nullable.Equals(_deletedAt, value))
                    return;
                _deletedAt = value;
                OnPropertyChanged(nameof(DeletedAt));
            }
        }

        public PersonListDto DeletedBy
        {
            get => _deletedBy;
            set
            {
                if (Equals(_deletedBy, value))
                    return;
                _deletedBy = value;
                OnPropertyChanged(nameof(DeletedBy));
            }
        }

        //// Private Members

        // Backfield fields
        private KostenartListDto _kostenart;
        private KostenstelleListDto _kostenstelle;
        private decimal _verrechnungssatz;
        private DateTime? _createdAt;
        private PersonListDto _createdBy;
        private DateTime _modifiedAt;
        private PersonListDto _modifiedBy;
        private DateTime? _deletedAt;
        private PersonListDto _deletedBy;
    }
}
