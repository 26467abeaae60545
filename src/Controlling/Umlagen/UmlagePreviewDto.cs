/*
 * Describes an Umlage for previews: its name, kind, basis, source object and Stufe, plus change
 * data, with equality tied to the inherited equality and the kind. UmlageArt lists seven kinds of
 * Umlage, each with a German display name and a description for display. VariableKStKStUmlageDto
 * extends UmlageDto with a target Kostenart and an optional set of Kostenarten to restrict to.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
using Telrovik.BusinessObjects.Staff;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
    [Serializable]
    [EntityDisplay("Umlage", "Umlagen", Gender.Female, IconColorHex = "#5A0033", IconResourceString = "UmlageIcon")]
    [DisplayGroup(1, "Umlage")]
    [KnownType(typeof(UmlageDto))]
    public class UmlagePreviewDto : Dto, IPreviewDto, IHasChangeData, INotDeletable
    {
        /// <summary>
        /// Members take their underlying numbers from declaration order, starting at 0, so
        /// inserting or reordering a member changes the values of those after it and with them the
        /// hash of Art.
        /// </summary>
        public enum UmlageArt
        {
            [Display(Name = "Kostenstelle ➜ Kostenstelle",
                     Description = "Verteilt Buchungen einer Kostenstelle nach einem Verteilungsschlüssel auf andere Kostenstellen. Die Kostenträger der Buchungen bleiben erhalten.")]
            KStKSt,
            [Display(Name = "Kostenstelle ➜ Kostenstelle (variabel)",
                     Description = "Verteilt die Buchungen einer Kostenstelle anteilig auf die anderen Kostenstellen anhand deren bisheriger Summen. Die Kostenträger der Buchungen bleiben erhalten. Kann auf bestimmte Kostenarten eingeschränkt werden.")]
            KStKStVar,
            [Display(Name = "Kostenstelle ➜ Kostenträger",
                     Description = "Verteilt Buchungen ohne Kostenträger einer bestimmten Kostenstelle nach einem Verteilungsschlüssel oder den Personalkapazitäten auf Kostenträger. Die Kostenstelle bleibt erhalten.")]
            KStKTr,
            [Display(Name = "Kostenträger ➜ Kostenträger",
                     Description = "Verteilt Buchungen eines Kostenträgers nach einem Verteilungsschlüssel auf andere Kostenträger. Kostenart und Kostenstelle bleiben erhalten.")]
            KTrKTr,
            [Display(Name = "Projekt ➜ Kostenstelle",
                     Description = "Legt alle Buchungen eines Projekts auf eine bestimmte Kostenstelle um. Das Projekt bleibt erhalten.")]
            ProjektKSt,
            [Display(Name = "Projekt ➜ Projekt",
                     Description = "Verteilt Buchungen eines Projekts gemäß Personalkapazitäten auf ausgewählte andere Projekte. Kostenart, Kostenstelle und Kostenträger bleiben erhalten.")]
            ProjektProjekt,
            [Display(Name = "Gehalt",
                     Description = "Verteilt Buchungen einer Kostenstelle auf die Kostenstellen gemäß den Personalkapazitäten.")]
            Gehalt
        }

        /// <summary>
        /// The fields sit together here, and each one backs one property below; stufe backs Order.
        /// </summary>
        string name_;
        UmlageArt art;
        BasisDto basis;
        BusinessBaseObjectListDto quelle;
        int stufe;
        DateTime? createdAt;
        PersonListDto createdBy;
        DateTime modifiedAt;
        PersonListDto modifiedBy;
        DateTime? deletedAt;
        PersonListDto deletedBy;

        [Display(GroupName = "^", Order = 1)]
        [DisplayPart(1)]
        [Required]
        public string Name { get => name_; set => SetProperty(ref name_, value); }

        /// <summary>
        /// ReadOnly(true) is display metadata only; the public setter still accepts changes from
        /// code.
        /// </summary>
        [Display(GroupName = "Umlage", Order = 2)]
        [ReadOnly(true)]
        public UmlageArt Art { get => art; set => SetProperty(ref art, value); }

        /// <summary>
        /// Unlike the other properties, Basis has no Display attribute; it can hold a
        /// QuartalBasisDto as well as a plain BasisDto.
        /// </summary>
        [Required]
        public BasisDto Basis { get => basis; set => SetProperty(ref basis, value); }

        [Display(GroupName = "Umlage", Order = 4)]
        [Required]
        [Term(Gender.Female)]
        public BusinessBaseObjectListDto Quelle { get => quelle; set => SetProperty(ref quelle, value); }

        /// <summary>
        /// The property is named Order but shown under the name Stufe; its Order = 3 puts it
        /// between Art (2) and Quelle (4).
        /// </summary>
        [Display(GroupName = "Umlage", Order = 3, Name = "Stufe")]
        [Required]
        public int Order { get => stufe; set => SetProperty(ref stufe, value); }

        #region IHasChangeData Members

        public DateTime? CreatedAt { get => createdAt; set => SetProperty(ref createdAt, value); }
        public PersonListDto CreatedBy { get => createdBy; set => SetProperty(ref createdBy, value); }
        public DateTime ModifiedAt { get => modifiedAt; set => SetProperty(ref modifiedAt, value); }
        public PersonListDto ModifiedBy { get => modifiedBy; set => SetProperty(ref modifiedBy, value); }
        public DateTime? DeletedAt { get => deletedAt; set => SetProperty(ref deletedAt, value); }
        public PersonListDto DeletedBy { get => deletedBy; set => SetProperty(ref deletedBy, value); }

        #endregion IHasChangeData Members

        #region Equals / GetHashCode Block

        /// <summary>
        /// Two previews are equal only if the inherited Dto equality holds and Art matches, so the
        /// same base identity with a different kind compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is UmlagePreviewDto dto &&
                   base.Equals(obj) &&
                   Art == dto.Art;
        }

        /// <summary>
        /// The hash mixes the inherited Id with Art, so it stays consistent with Equals only while
        /// Dto.Equals treats different Id values as unequal.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1306743264;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + Art.GetHashCode();
            return hashCode;
        }
        #endregion Equals / GetHashCode Block
    }

    [Serializable]
    [EntityDisplay("Variable Kostenstelle-zu-Kostenstelle-Umlage", "Variable Kostenstelle-zu-Kostenstelle-Umlagen",
        Gender.Female, IconColorHex = "#5A0033")]
    [DisplayGroup(2, "Einschränkung auf Kostenarten")]
    public class VariableKStKStUmlageDto : UmlageDto, IUmlageQuelle<Business.Kostenstelle.KostenstelleListDto>
    {
        Business.Kostenart.KostenartListDto umlagenkostenart;
        ICollection<Business.Kostenart.KostenartListDto> kostenarten;

        /// <summary>
        /// Umlagenkostenart is required, while Kostenarten holds the optional restriction to
        /// particular Kostenarten that the KStKStVar description mentions.
        /// </summary>
        [Display(GroupName = "Umlage", Order = 5)]
        [Required]
        public Business.Kostenart.KostenartListDto Umlagenkostenart { get => umlagenkostenart; set => SetProperty(ref umlagenkostenart, value); }

        /// <summary>
        /// Assigning a new collection goes through SetProperty, but adding to or removing from the
        /// existing collection never passes this setter.
        /// </summary>
        [Display(GroupName = "Einschränkung auf Kostenarten")]
        public ICollection<Business.Kostenart.KostenartListDto> Kostenarten { get => kostenarten; set => SetProperty(ref kostenarten, value); }
    }
}
