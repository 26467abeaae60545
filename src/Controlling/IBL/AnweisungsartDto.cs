/*
 * Describes an Anweisungsart with a required name and a sort order. Each setter raises a change
 * notification only when the stored value actually changes.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [Serializable]
    [EntityDisplay("Anweisungsart", "Anweisungsarten", Gender.Female)]
    public class AnweisungsartDto : MinimalDto, IHasOrder
    {
        private string name;
        private int order;

        [Required]
        [Display(Order = 1, GroupName = "Anweisungsart")]
        public string Name
        {
            get { return name; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone still counts as a
                // change and raises the notification.
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public int Order
        {
            get { return order; }
            set
            {
                if (order == value)
                    return;

                order = value;
                OnPropertyChanged(nameof(Order));
            }
        }

        /// <summary>
        /// Two instances are equal when both Id and Name match. Order is ignored, so entries that
        /// differ only in sort position compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var dto = obj as AnweisungsartDto;
            return dto != null &&
                   dto.Id == Id &&
                   dto.Name == Name;
        }

        /// <summary>
        /// Adds Name's hash to a fixed seed, so instances that are equal by Id and Name also share
        /// a hash. A null Name hashes to 0 through the default string comparer.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 539060726;
            hashCode = hashCode + EqualityComparer<string>.Default.GetHashCode(Name);
            return hashCode;
        }

        /// <summary>
        /// Returns Name, which is null until it has been set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
