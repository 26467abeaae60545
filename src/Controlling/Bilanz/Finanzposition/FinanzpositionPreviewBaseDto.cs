/*
 * Preview tier of the Finanzposition hierarchy. It adds the Vorzeichen, the audit trail of
 * creation, modification and deletion, and the IsDeletable flag, and it declares the display
 * groups that the derived types place their fields in. Every setter compares the new value with
 * the stored one and returns early if they are equal; otherwise it stores the value and raises
 * OnPropertyChanged, so assigning the same value again is silent.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [KnownType(typeof(FinanzpositionBaseDto))]
    [KnownType(typeof(FinanzpositionPreviewDto))]
    [KnownType(typeof(FinanzpositionsebenePreviewDto))]
    [DisplayGroup(1, "Stammdaten")]
    [DisplayGroup(2, "Steuerung")]
    [DisplayGroup(4, "Bemerkung")]
    public class FinanzpositionPreviewBaseDto : FinanzpositionListBaseDto, INotDeletable, IPreviewDto, IHasChangeData, IHasDeletable
    {
        private FinanzpositionVorzeichen vorzeichen;

        [Display(GroupName = "Stammdaten", Order = 1)]
        public FinanzpositionVorzeichen Vorzeichen
        {
            get => vorzeichen;
            set
            {
                if (vorzeichen == value)
                    return;

                vorzeichen = value;
                OnPropertyChanged(nameof(Vorzeichen));
            }
        }

        private DateTime? createdAt;
        public DateTime? CreatedAt
        {
            get => createdAt;
            set
            {
                // Nullable.Equals treats two nulls as equal, so clearing a date that is already
                // empty raises nothing.
                if (Nullable.Equals(createdAt, value))
                    return;

                createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }

        private PersonListDto createdBy;
        public PersonListDto CreatedBy
        {
            get => createdBy;
            set
            {
                // Once both references are non-null, object.Equals defers to PersonListDto's own
                // Equals. Whether a different instance for the same person counts as a change
                // therefore depends on that type.
                if (object.Equals(createdBy, value))
                    return;

                createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        private DateTime modifiedAt;
        /// <summary>
        /// Not nullable, unlike CreatedAt and DeletedAt, so a fresh instance reports
        /// DateTime.MinValue here until it is set.
        /// </summary>
        public DateTime ModifiedAt
        {
            get => modifiedAt;
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind is
                // treated as unchanged.
                if (DateTime.Equals(modifiedAt, value))
                    return;

                modifiedAt = value;
                OnPropertyChanged(nameof(ModifiedAt));
            }
        }

        private PersonListDto modifiedBy;
        public PersonListDto ModifiedBy
        {
            get => modifiedBy;
            set
            {
                if (object.Equals(modifiedBy, value))
                    return;

                modifiedBy = value;
                OnPropertyChanged(nameof(ModifiedBy));
            }
        }

        private DateTime? deletedAt;
        public DateTime? DeletedAt
        {
            get => deletedAt;
            set
            {
                if (Nullable.Equals(deletedAt, value))
                    return;

                deletedAt = value;
                OnPropertyChanged(nameof(DeletedAt));
            }
        }

        private PersonListDto deletedBy;
        public PersonListDto DeletedBy
        {
            get => deletedBy;
            set
            {
                if (object.Equals(deletedBy, value))
                    return;

                deletedBy = value;
                OnPropertyChanged(nameof(DeletedBy));
            }
        }

        private bool isDeletable;
        public bool IsDeletable
        {
            get => isDeletable;
            set
            {
                if (isDeletable == value)
                    return;

                isDeletable = value;
                OnPropertyChanged(nameof(IsDeletable));
            }
        }
    }
}
