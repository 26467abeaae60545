/*
 * Extends the Leistungsgruppe list DTO with a remark, a Kostenträger collection and creation and
 * modification audit fields. Each setter follows the same pattern: it returns early when the new
 * value equals the stored one and otherwise stores the value and raises a property-changed
 * notification. Name, ordering, equality and display logic are inherited unchanged from
 * LeistungsgruppeListDto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Business
{
    [Serializable]
    public class LeistungsgruppeDto : LeistungsgruppeListDto, IPreviewDto, IHasChangeData, IHasOrder
    {
        private string bemerkung;

        [Display(Order = 3, Name = "Bemerkung", GroupName = "Leistungsgruppe")]
        public string Bemerkung
        {
            get => bemerkung;
            set
            {
                // Ordinal comparison makes a case-only edit of the remark count as a change.
                if (string.Equals(bemerkung, value, StringComparison.Ordinal))
                {
                    return;
                }

                bemerkung = value;
                OnPropertyChanged(nameof(Bemerkung));
            }
        }

        private IEnumerable<Kostenträger.KostenträgerListDto> kostenträger;

        [Display(Order = 4, Name = "Kostenträger", GroupName = "Leistungsgruppe")]
        public IEnumerable<Kostenträger.KostenträgerListDto> Kostenträger
        {
            get => kostenträger;
            set
            {
                // The static Equals defers to the sequence's own Equals, which for ordinary
                // collections compares references, so assigning a new sequence with the same items
                // still raises the notification.
                if (Equals(kostenträger, value))
                {
                    return;
                }

                kostenträger = value;
                OnPropertyChanged(nameof(Kostenträger));
            }
        }

        private DateTime? createdAt;

        public DateTime? CreatedAt
        {
            get => createdAt;

            set
            {
                // Two nulls compare equal here, so resetting an unset creation time raises no
                // notification.
                if (Nullable.Equals(createdAt, value))
                {
                    return;
                }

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
                // Equality goes through PersonListDto's Equals override, so a different instance
                // of the same person may be treated as no change.
                if (Equals(createdBy, value))
                {
                    return;
                }

                createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        /// <summary>
        /// Unlike CreatedAt, this field is a non-nullable DateTime, so an unset modification time
        /// reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime modifiedAt;

        public DateTime ModifiedAt
        {
            get => modifiedAt;

            set
            {
                if (DateTime.Equals(modifiedAt, value))
                {
                    return;
                }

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
                if (Equals(modifiedBy, value))
                {
                    return;
                }

                modifiedBy = value;
                OnPropertyChanged(nameof(ModifiedBy));
            }
        }
    }
}
