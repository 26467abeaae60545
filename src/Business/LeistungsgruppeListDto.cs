/*
 * Describes a Leistungsgruppe as a named entry under a Hauptgruppe with a numeric order, plus two
 * shared sentinels. The sentinel Any stands for every group, and Empty stands for items without a
 * group. Sorting is by Hauptgruppe name and then Order, while the string form is "Hauptgruppe:
 * Name". Each sentinel overrides Equals, GetHashCode and ToString so that it is recognized by type
 * alone, and its texts come from the class's EntityDisplayAttribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Extensions;

namespace Telrovik.BusinessObjects.Business
{
    [Serializable]
    [EntityDisplay("Leistungsgruppe", "Leistungsgruppen", Gender.Female, IconResourceString = "LeistungsgruppeIcon", IconColorHex = "#5A0033")]
    [KnownType(typeof(LeistungsgruppeDto))]
    [KnownType(typeof(LeistungsgruppeListDto.AnyLeistungsgruppeListDto))]
    [KnownType(typeof(LeistungsgruppeListDto.EmptyLeistungsgruppeListDto))]
    public class LeistungsgruppeListDto : Dto, IHasOrder
    {
        /// <summary>
        /// This is declared before Any and Empty so it is initialized first; the Empty constructor
        /// calls ToString, which reads this field.
        /// </summary>
        private static readonly EntityDisplayAttribute displayAttribute = typeof(LeistungsgruppeListDto).GetAttribute<EntityDisplayAttribute>();
        /// <summary>
        /// These are shared singletons. Empty is typed as the base class because its concrete class
        /// is private.
        /// </summary>
        public static AnyLeistungsgruppeListDto Any { get; } = new AnyLeistungsgruppeListDto();
        public static LeistungsgruppeListDto Empty { get; } = new EmptyLeistungsgruppeListDto();

        private string name;

        [Required, DisplayPart(1)]
        [Display(Order = 1, Name = "Name", GroupName = "^")]
        public string Name
        {
            get => name;
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        private string nameHauptgruppe;

        [Display(Order = 1, Name = "Hauptgruppe", GroupName = "Leistungsgruppe"), Required]
        public string NameHauptgruppe
        {
            get => nameHauptgruppe;
            set
            {
                if (string.Equals(nameHauptgruppe, value, StringComparison.Ordinal))
                {
                    return;
                }

                nameHauptgruppe = value;
                OnPropertyChanged(nameof(NameHauptgruppe));
            }
        }

        private int order;

        [Display(Order = 2, Name = "Reihenfolge", GroupName = "Leistungsgruppe")]
        public int Order
        {
            get => order;

            set
            {
                if (order == value)
                {
                    return;
                }

                order = value;
                OnPropertyChanged(nameof(Order));
            }
        }

        public override string ToString()
        {
            // For example, Hauptgruppe "Bau" and Name "Statik" give "Bau: Statik".
            return $"{NameHauptgruppe}: {Name}";
        }

        public override bool Equals(object obj)
        {
            // A regular instance never equals the Any sentinel; every other comparison uses the
            // base Dto equality.
            if (obj is AnyLeistungsgruppeListDto)
            {
                return false;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash combines Id, Name and NameHauptgruppe with fixed multipliers; null strings
            // hash through the default comparer instead of throwing.
            var hashCode = -1279211755;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(NameHauptgruppe);
            return hashCode;
        }

        public override int CompareTo(object obj)
        {
            if (obj is LeistungsgruppeListDto o)
            {
                // The Hauptgruppe names are compared with culture-sensitive comparison, and Order
                // only breaks ties. For example, ("Bau", 3) sorts before ("Bau", 5), which sorts
                // before ("Elektro", 1).
                var result = string.Compare(NameHauptgruppe, o.NameHauptgruppe);

                if (result == 0)
                {
                    return Order.CompareTo(o.Order);
                }

                return result;
            }

            return base.CompareTo(obj);
        }

        [Serializable]
        public sealed class AnyLeistungsgruppeListDto : LeistungsgruppeListDto, IAnyObject, ISpecialObject
        {
            public AnyLeistungsgruppeListDto()
            {
                Name = string.Empty;
                NameHauptgruppe = string.Empty;
            }

            public override bool Equals(object obj)
            {
                return obj is AnyLeistungsgruppeListDto;
            }

            public override int GetHashCode()
            {
                // The Any and Empty sentinels share this constant hash; their Equals overrides
                // still tell them apart.
                return -544208901;
            }

            public override string ToString()
            {
                // With the plural name "Leistungsgruppen" from the attribute, this yields "(Alle
                // Leistungsgruppen)".
                return "(Alle " + displayAttribute.PluralName + ")";
            }
        }

        [Serializable]
        private sealed class EmptyLeistungsgruppeListDto : LeistungsgruppeListDto, IEmptyObject, ISpecialObject
        {
            public EmptyLeistungsgruppeListDto()
            {
                // Name takes the sentinel's own text, "(Kostenträger ohne Leistungsgruppe)", so
                // lists that show Name display the same label as ToString.
                Name = ToString();
                NameHauptgruppe = string.Empty;
            }

            public override bool Equals(object obj)
            {
                return obj is EmptyLeistungsgruppeListDto;
            }

            public override int GetHashCode()
            {
                return -544208901;
            }

            public override string ToString()
            {
                return "(Kostenträger ohne " + displayAttribute.Name + ")";
            }
        }
    }
}
