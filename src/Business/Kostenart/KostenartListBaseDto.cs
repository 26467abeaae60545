/*
 * Abstract list-level base for Kostenart DTOs that carries the entity display data and registers
 * its subclasses as known types for data-contract serialization. It offers a shared Any sentinel,
 * an AnyKostenartListBaseDto that equals every other instance of its own type and uses a constant
 * hash. Ordinary instances refuse to equal the sentinel before deferring to the base comparison,
 * which keeps the relation symmetric.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Extensions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenart
{
    #region Documentation
    #line 1 "Controlling/Kostenart/Api/ListBaseDto.md"
    /// <summary>
    /// Basis für die Listen-Dtos einer Kostenart.
    /// </summary>
    #endregion
    [System.Serializable]
    [DataContract]
    [EntityDisplay("Kostenart", "Kostenarten", Gender.Female, Abbreviation = "KArt", IconColorHex = "#f1c40f")]
    [BaseType(typeof(KostenartDto))]
    [KnownType(typeof(KostenartListBaseDto.AnyKostenartListBaseDto))]
    [KnownType(typeof(KontengruppeListDto))]
    [KnownType(typeof(KostenartListDto))]
    [KnownType(typeof(KostenartPreviewBaseDto))]
    public abstract class KostenartListBaseDto : BusinessBaseObjectListDto
    {
        #region Any

        /// <summary>
        /// Must stay declared before Any: static initializers run in textual order, and Any's
        /// constructor calls ToString, which reads PluralName from this field.
        /// </summary>
        private static readonly EntityDisplayAttribute displayAttribute = typeof(KostenartListBaseDto).GetAttribute<EntityDisplayAttribute>();

        /// <summary>
        /// Steht für alle Objekte in <see cref="KostenartListBaseDto"/>
        /// und referenziert somit nicht ein unter 
        /// <see cref="KeyBaseDto.Nummer">Nummer</see> /
        /// <see cref="IReferableDto.Id">ID</see> bestimmtes Objekt.
        /// </summary>
        public static KostenartListBaseDto Any { get; } = new AnyKostenartListBaseDto();

        /// <summary>
        /// Implementiert <see cref="KostenartListBaseDto.Any"/>.
        /// </summary>
        [System.Serializable]
        [DataContract, NotMapped]
        public sealed class AnyKostenartListBaseDto : KostenartListBaseDto, IAnyObject, ISpecialObject
        {
            /// <summary>
            /// Name becomes ToString's text, "(Alle Kostenarten)" for the plural declared on this
            /// class, and Nummer is empty rather than null.
            /// </summary>
            public AnyKostenartListBaseDto()
            {
                Nummer = string.Empty;
                Name = ToString();
            }

            /// <inheritdoc />
            public override bool Equals(object obj) => obj is AnyKostenartListBaseDto;
            /// <inheritdoc />
            public override int GetHashCode() => -215353522;
            /// <inheritdoc />
            public override string ToString() => "(Alle " + displayAttribute.PluralName + ")";
        }

        #endregion

        /// <inheritdoc />
        public override bool Equals(object obj)
            => !(obj is AnyKostenartListBaseDto)
            && base.Equals(obj);

        /// <inheritdoc />
        public override int GetHashCode() => base.GetHashCode();
    }
}
