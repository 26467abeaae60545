/*
 * Provides the shared, change-notifying list DTO that the Bilanz, Finanz, Projekt, Kostenträger,
 * Kostenstelle and Kostenart list types derive from. Each setter ignores a value equal to the
 * current one and raises a property-changed notification otherwise. Search matching, display
 * naming and equality are built on these same fields. Equality groups subclasses by a base type
 * taken from BaseTypeAttribute, so different concrete DTOs can stand for the same entity. The
 * DataContract and KnownType attributes let serializers resolve the listed subclasses when a field
 * is declared as this abstract type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.BusinessObjects.Extensions;

namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// The KnownType entries name the concrete subclasses a data-contract serializer may meet
    /// behind a BusinessBaseObjectListDto reference; a subclass missing from this list would fail
    /// to deserialize polymorphically.
    /// </summary>
    [DataContract, Serializable, Browsable(true)]
    [KnownType(typeof(BilanzpositionListBaseDto))]
    [KnownType(typeof(FinanzpositionListBaseDto))]
    [KnownType(typeof(ProjektListBaseDto))]
    [KnownType(typeof(KostenträgerListBaseDto))]
    [KnownType(typeof(KostenstelleListBaseDto))]
    [KnownType(typeof(KostenartListBaseDto))]
    public abstract class BusinessBaseObjectListDto : Dto, IMatches, IHasParentDto, IIdentifiable
    {
        private string nummer;

        [DataMember]
        [Required]
        [Display(Order = 1, Name = "Nummer", ShortName = "Nr.", GroupName = "^", Prompt = "Nr.")]
        [MaxLength(16)]
        [DisplayPart(1)]
        [DataType("Icon")]
        public string Nummer
        {
            get => nummer;
            set
            {
                // Ordinal comparison means a change in letter case alone, such as "a1" to "A1",
                // still counts as a change and raises the notification.
                if (string.Equals(nummer, value, StringComparison.Ordinal))
                {
                    return;
                }

                nummer = value;
                OnPropertyChanged(nameof(Nummer));
            }
        }

        private string name;

        [DataMember]
        [Required]
        [Display(Order = 2, Name = "Name", GroupName = "^")]
        [DisplayPart(2)]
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

        private string kurzbezeichnung;

        [DataMember]
        [Display(Order = 1, Name = "Kurzbezeichnung", GroupName = "Stammdaten")]
        public string Kurzbezeichnung
        {
            get => kurzbezeichnung;
            set
            {
                if (string.Equals(kurzbezeichnung, value, StringComparison.Ordinal))
                {
                    return;
                }

                kurzbezeichnung = value;
                OnPropertyChanged(nameof(Kurzbezeichnung));
            }
        }

        private int? parentId;

        [DataMember]
        public int? ParentId
        {
            get => parentId;

            set
            {
                // Nullable.Equals treats two nulls as equal, so clearing an already-empty ParentId
                // raises nothing.
                if (Nullable.Equals(parentId, value))
                {
                    return;
                }

                parentId = value;
                OnPropertyChanged(nameof(ParentId));
            }
        }

        /// <summary>
        /// Prüft, ob das Objekt den übergebenen String findet (z.B. in der Nummer oder im Namen).
        /// </summary>
        /// <param name="input">Der gesuchte String.</param>
        /// <returns>Wahr, wenn der String gefunden wird.</returns>
        public bool Matches(string input)
        {
            // Nummer must begin with the input, while Name only has to contain it; both checks
            // ignore case under the current culture. For example, "12" matches Nummer "1200", and
            // "bau" matches Name "Neubau" but not Nummer "X-bau".
            return Nummer.StartsWith(input, StringComparison.CurrentCultureIgnoreCase) ||
                   Name.IndexOf(input, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        public string GetDisplayName()
        {
            // The EntityDisplayAttribute is read from the runtime subclass, so the "ohne"/"mit"
            // texts use that subclass's display name, for example "ohne Projekt".
            var attr = GetType().GetAttribute<EntityDisplayAttribute>();

            if (this is IEmptyObject)
            {
                return "ohne " + attr.Name;
            }

            if (this is INonEmptyObject)
            {
                return "mit " + attr.Name;
            }

            // Only objects marked IEmptyObject or INonEmptyObject get the attribute-based text;
            // every other instance falls back to its ToString.
            return ToString();
        }

        private bool isDeleted;

        [DataMember]
        public bool IsDeleted
        {
            get => isDeleted;
            set
            {
                if (isDeleted == value)
                {
                    return;
                }

                isDeleted = value;
                OnPropertyChanged("IsDeleted");
            }
        }

        public override bool Equals(object obj)
        {
            // Two DTOs are comparable only when their resolved BaseType matches; different
            // concrete subclasses that share a base type can therefore be equal.
            if (obj is BusinessBaseObjectListDto dto)
            {
                if (dto.BaseType == BaseType)
                {
                    // An Id of 0 on either side falls back to reference identity, so two separate
                    // instances both with Id 0 are unequal, while Id 5 against Id 5 of the same
                    // base type is equal.
                    if (Id == 0 || dto.Id == 0)
                    {
                        return ReferenceEquals(this, dto);
                    }

                    return Id == dto.Id;
                }

                return false;
            }

            return base.Equals(obj);
        }

        private Type baseType;

        public override int GetHashCode()
        {
            // Adding the BaseType hash ensures that instances resolving to different base types
            // tend to hash differently.
            return base.GetHashCode() + BaseType.GetHashCode();
        }

        private Type BaseType
        {
            get
            {
                // This is resolved lazily and cached per instance. It uses the type named by
                // BaseTypeAttribute if the runtime class carries one, otherwise the runtime class
                // itself.
                return baseType ??= (GetType().GetCustomAttribute<BaseTypeAttribute>()?.BaseType ?? GetType());
            }
        }
    }
}
