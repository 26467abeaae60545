/*
 * Abstract preview base for Kostenart DTOs that declares the seven display groups its subclasses
 * place properties in. It adds a Beschreibung text and implements IHasChangeData with creation,
 * modification and deletion stamps. Every setter skips equal values before raising
 * OnPropertyChanged, but the equality test depends on the type: ordinal string comparison for
 * text, lifted == for dates, and static object.Equals for PersonListDto references.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenart
{
    #region Documentation
    #line 1 "Controlling/Kostenart/Api/Dto.md"
    /// <summary>
    /// Vorschau-Version einer Kostenart.
    /// </summary>
    #endregion
    [Serializable]
    [DisplayGroup(1, "Stammdaten")]
    [DisplayGroup(2, "Steuerung")]
    [DisplayGroup(3, "Beschreibung")]
    [DisplayGroup(4, "Details")]
    [DisplayGroup(5, "Bemerkung")]
    [DisplayGroup(6, "Artikel")]
    [DisplayGroup(7, "Zugeordnete Finanzpositionen")]
    [KnownType(typeof(KontengruppePreviewDto))]
    [KnownType(typeof(KostenartBaseDto))]
    [KnownType(typeof(KostenartPreviewDto))]
    public abstract class KostenartPreviewBaseDto : KostenartListBaseDto, INotDeletable, IPreviewDto, IHasChangeData
    {
        /// <summary>
        /// GroupName must match one of the DisplayGroup names on the class; here it is group 3,
        /// Beschreibung, at position 1.
        /// </summary>
        [Display(Order = 1, Name = "Beschreibung", GroupName = "Beschreibung")]
        [DataType(DataType.MultilineText)]
        public string Beschreibung
        {
            get => beschreibung;
            set
            {
                // Ordinal comparison is case-sensitive and treats null and empty as different, so
                // changing null to "" still notifies.
                if (string.Equals(beschreibung, value, StringComparison.Ordinal))
                {
                    return;
                }

                beschreibung = value;
                // The name is a literal, so renaming the property requires changing this string
                // too.
                OnPropertyChanged("Beschreibung");
            }
        }
        private string beschreibung;

        #region IHasChangeData Implementation

        /// <summary>
        /// Lifted == on DateTime? treats two nulls as equal and null against a date as unequal.
        /// </summary>
        public DateTime? CreatedAt
        {
            get => createdAt;
            set
            {
                if (value == createdAt)
                {
                    return;
                }

                createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }
        private DateTime? createdAt;

        public PersonListDto CreatedBy
        {
            get => createdBy;
            set
            {
                // Resolves to static object.Equals: two nulls count as equal and a single null as
                // unequal; otherwise the new value's own Equals decides.
                if (Equals(value, createdBy))
                {
                    return;
                }

                createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }
        private PersonListDto createdBy;

        /// <summary>
        /// Unlike CreatedAt and DeletedAt, this stamp is not nullable, so it holds
        /// default(DateTime) until assigned.
        /// </summary>
        public DateTime ModifiedAt
        {
            get => modifiedAt;
            set
            {
                if (value == modifiedAt)
                {
                    return;
                }

                modifiedAt = value;
                OnPropertyChanged(nameof(ModifiedAt));
            }
        }
        private DateTime modifiedAt;

        public PersonListDto ModifiedBy
        {
            get => modifiedBy;
            set
            {
                if (Equals(value, modifiedBy)) 
                {
                    return;
                }

                modifiedBy = value;
                OnPropertyChanged(nameof(ModifiedBy));
            }
        }
        private PersonListDto modifiedBy;

        public DateTime? DeletedAt
        {
            get => deletedAt;
            set
            {
                if (value == deletedAt)
                {
                    return;
                }

                deletedAt = value;
                OnPropertyChanged(nameof(DeletedAt));
            }
        }
        private DateTime? deletedAt;

        public PersonListDto DeletedBy
        {
            get => deletedBy;
            set
            {
                if (Equals(value, deletedBy))
                {
                    return;
                }

                deletedBy = value;
                OnPropertyChanged(nameof(DeletedBy));
            }
        }
        private PersonListDto deletedBy;

        #endregion IHasChangeData Implementation
    }
}
