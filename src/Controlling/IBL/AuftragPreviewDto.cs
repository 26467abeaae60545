/*
 * Carries the preview data of one Auftrag as bindable properties, from Bezeichnung and Auftragsart
 * through the cost assignment, Arbeitszeit and Bemerkung to the created and modified stamps. Every
 * setter compares the incoming value with its backing field and returns early on a match, so
 * OnPropertyChanged is raised only when the stored value really changes. Validate adds one
 * cross-field rule, which ties Wunschtermin to CreatedAt. The data annotation attributes and the
 * nested Metadata class supply labels, grouping, order and required flags for display and
 * validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Staff;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    /// <summary>
    /// KnownType lets a data contract serializer accept an AuftragDto where this type is declared.
    /// MetadataType applies the attributes on the nested Metadata class to the same-named members
    /// of this class.
    /// </summary>
    [Serializable]
    [KnownType(typeof(AuftragDto))]
    [EntityDisplay(
        "Auftrag",
        "Aufträge",
        Gender.Male,
        IconColorHex = "#5A0033")]
    [MetadataType(typeof(Metadata))]
    public class AuftragPreviewDto : Dto, IPreviewDto, IHasChangeData, IValidatableObject
    {
        //// Public Properties

        [Display(
            GroupName = "^",
            Order = 2)]
        [DisplayPart(1)]
        [Required()]
        public string Bezeichnung
        {
            get => _bezeichnung;
            set
            {
                // Ordinal comparison means a change in letter case alone, such as abc to ABC,
                // still counts as a change and raises the notification, while assigning null over
                // null does not.
                if (string.Equals(_bezeichnung, value, StringComparison.Ordinal))
                    return;
                _bezeichnung = value;
                OnPropertyChanged(nameof(Bezeichnung));
            }
        }

        [Display(
            GroupName = "^",
            Order = 3)]
        [Required()]
        public AuftragsartListDto Auftragsart
        {
            get => _auftragsart;
            set
            {
                // The static object.Equals defers to the value's own Equals override. So if an
                // OwnAufträgeListBaseDto is stored and any other OwnAufträgeListBaseDto is
                // assigned, the two compare equal, the new instance is not stored and no
                // notification is raised.
                if (Equals(_auftragsart, value))
                    return;
                _auftragsart = value;
                OnPropertyChanged(nameof(Auftragsart));
            }
        }

        [Display(
            Order = 1)]
        [Required()]
        public PersonListDto Auftraggeber
        {
            get => _auftraggeber;
            set
            {
                if (Equals(_auftraggeber, value))
                    return;
                _auftraggeber = value;
                OnPropertyChanged(nameof(Auftraggeber));
            }
        }

        [Display(
            Order = 2)]
        [DataType(DataType.Date)]
        public DateTime? Wunschtermin
        {
            get => _wunschtermin;
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a value as
                // different, so clearing a set date raises a notification but clearing an already
                // empty one does not.
                if (Nullable.Equals(_wunschtermin, value))
                    return;
                _wunschtermin = value;
                OnPropertyChanged(nameof(Wunschtermin));
            }
        }

        [Display(Order = 5)]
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

        [Display(Order = 6)]
        public KostenträgerListDto Kostenträger
        {
            get => _kostenträger;
            set
            {
                if (Equals(_kostenträger, value))
                    return;
                _kostenträger = value;
                OnPropertyChanged(nameof(Kostenträger));
            }
        }

        [Display(Order = 7)]
        public ProjektListDto Projekt
        {
            get => _projekt;
            set
            {
                if (Equals(_projekt, value))
                    return;
                _projekt = value;
                OnPropertyChanged(nameof(Projekt));
            }
        }

        [Display(
            Order = 3)]
        [DataType(DataType.Date)]
        public DateTime? Abschlussdatum
        {
            get => _abschlussdatum;
            set
            {
                if (Nullable.Equals(_abschlussdatum, value))
                    return;
                _abschlussdatum = value;
                OnPropertyChanged(nameof(Abschlussdatum));
            }
        }

        [Display(Order = 4)]
        [Range(0, int.MaxValue)]
        [DisplayFormat(
            DataFormatString = "{}{0:N0}m")]
        public decimal Arbeitszeit
        {
            get => _arbeitszeit;
            set
            {
                // Decimal equality ignores scale: with 1.0 stored, assigning 1.00 is treated as no
                // change, so the field keeps 1.0.
                if (Equals(_arbeitszeit, value))
                    return;
                _arbeitszeit = value;
                OnPropertyChanged(nameof(Arbeitszeit));
            }
        }

        [Display(Order = 5)]
        public string Bemerkung
        {
            get => _bemerkung;
            set
            {
                if (string.Equals(_bemerkung, value, StringComparison.Ordinal))
                    return;
                _bemerkung = value;
                OnPropertyChanged(nameof(Bemerkung));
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
        /// Unlike CreatedAt this stamp is not nullable, so until it is set it holds
        /// default(DateTime), which is DateTime.MinValue.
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
        /// Yields at most one result, and only when both CreatedAt and Wunschtermin are set; a
        /// missing value on either side skips the check. Only the Date parts are compared, so a
        /// Wunschtermin earlier in the day on the same calendar day as CreatedAt still passes. One
        /// a day earlier fails and is reported against the Wunschtermin member. Because this is an
        /// iterator, the check runs only when the caller enumerates the results.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (CreatedAt.HasValue)
            {
                if (Wunschtermin.HasValue)
                {
                    if (Wunschtermin.Value.Date < CreatedAt.Value.Date)
                    {
                        yield return new ValidationResult("Das Wunschdatum kann nicht vor dem Auftragsdatum liegen.",
                                                          new[] { "Wunschtermin" });
                    }
                }
            }
        }

        //// Private Members

        // Backfield fields
        private string _bezeichnung;
        private AuftragsartListDto _auftragsart;
        private PersonListDto _auftraggeber;
        private DateTime? _wunschtermin;
        private KostenstelleListDto _kostenstelle;
        private KostenträgerListDto _kostenträger;
        private ProjektListDto _projekt;
        private DateTime? _abschlussdatum;
        private decimal _arbeitszeit;
        private string _bemerkung;
        private DateTime? _createdAt;
        private PersonListDto _createdBy;
        private DateTime _modifiedAt;
        private PersonListDto _modifiedBy;

        /// <summary>
        /// Its Id only carries attributes. Through the MetadataType attribute on the outer class,
        /// these display and ReadOnly settings apply to a property named Id on the outer type,
        /// which the outer class does not declare itself.
        /// </summary>
        private sealed class Metadata
        {
            //// Public Properties

            [Display(
                Name = "Auftragsnummer",
                ShortName = "Auftragsnr.",
                GroupName = "^",
                Order = 1)]
            [ReadOnly(true)]
            [DisplayPart(0)]
            public int Id { get; }
        }
    }
}
