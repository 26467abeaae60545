/*
 * Holds one Fraction share (Anteil) tied to a Kostenträger and a Projekt, along with a comment and
 * creation and modification audit fields. Every setter returns early when the new value equals the
 * stored one; otherwise it stores the value and raises OnPropertyChanged. Validation adds one rule
 * beyond the attributes: a Projekt whose Abgeschlossen is true is rejected.
 */
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
    [Serializable]
    public class KapazitätsverteilungDto : Dto, IPreviewDto, IHasChangeData, IValidatableObject
    {
        private KostenträgerListDto kostenträger;
        public KostenträgerListDto Kostenträger
        {
            get => kostenträger;
            set
            {
                // When both references are non-null, object.Equals falls back to
                // KostenträgerListDto's own Equals. Whether a different instance counts as a
                // change is decided there.
                if (object.Equals(kostenträger, value))
                    return;
                kostenträger = value;
                OnPropertyChanged(nameof(Kostenträger));
            }
        }

        private ProjektListDto projekt;
        public ProjektListDto Projekt
        {
            get => projekt;
            set
            {
                if (object.Equals(projekt, value))
                    return;
                projekt = value;
                OnPropertyChanged(nameof(Projekt));
            }
        }

        private Fraction anteil;
        public Fraction Anteil
        {
            get => anteil;
            set
            {
                // Uses Fraction's == operator, so what counts as unchanged, for example whether
                // 1/2 and 2/4 match, is decided by Fraction.
                if (anteil == value)
                    return;
                anteil = value;
                OnPropertyChanged(nameof(Anteil));
            }
        }

        private string kommentar;
        /// <summary>
        /// The attribute takes effect only when annotation validation runs; the setter itself
        /// accepts a longer string.
        /// </summary>
        [MaxLength(280)]
        public string Kommentar
        {
            get => kommentar;
            set
            {
                if (string.Equals(kommentar, value))
                    return;
                kommentar = value;
                OnPropertyChanged(nameof(Kommentar));
            }
        }

        private DateTime? createdAt;
        public DateTime? CreatedAt
        {
            get => createdAt;
            set
            {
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
                if (object.Equals(createdBy, value))
                    return;
                createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        /// <summary>
        /// Not nullable, so a new instance reports DateTime.MinValue until its first assignment.
        /// </summary>
        private DateTime modifiedAt;
        public DateTime ModifiedAt
        {
            get => modifiedAt;
            set
            {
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

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // The null-conditional means a missing Projekt, or one whose Abgeschlossen is not
            // true, yields no error. Kostenträger and Anteil are not checked here.
            if (Projekt?.Abgeschlossen == true)
            {
                // The message embeds Projekt through its string conversion, and the error is
                // attached to the Projekt member.
                yield return new ValidationResult($"Das zugeordnete Projekt {Projekt} ist abgeschlossen.", new[] { nameof(Projekt) });
            }
        }
    }
}
