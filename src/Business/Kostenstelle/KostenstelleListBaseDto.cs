/*
 * Abstract list base for Kostenstelle DTOs that also provides Any, a shared sentinel standing for
 * all of them. Equality is split so that sentinel instances equal each other but never a regular
 * DTO, in either direction. The sentinel's label comes from this class's EntityDisplay attribute.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenstelle {
    #region KostenstelleListBaseDto ViewModel
    [DataContract, EntityDisplay("Kostenstelle", "Kostenstellen", Gender.Female, Abbreviation = "KSt", IconColorHex = "#116200")]
    [KnownType(typeof(AnyKostenstelleListBaseDto))]
    [BaseType(typeof(KostenstelleDto))]
    [KnownType(typeof(GeschäftsbereichListDto))]
    [KnownType(typeof(KostenstelleListDto))]
    [KnownType(typeof(KostenstellePreviewBaseDto))]
    [Serializable]
    public abstract class KostenstelleListBaseDto : BusinessBaseObjectListDto {

        /// <summary>
        /// Read once from this class's own EntityDisplay attribute. It must stay declared before
        /// Any: static initializers run in text order, and Any's constructor calls ToString, which
        /// reads this field.
        /// </summary>
        private static readonly EntityDisplayAttribute displayAttribute = typeof(KostenstelleListBaseDto).GetAttribute<EntityDisplayAttribute>();
        public static KostenstelleListBaseDto Any { get; } = new AnyKostenstelleListBaseDto();

            /// <summary>
        /// Der spezielle AnyKostenstelleListBaseDto
        /// </summary>
        [NotMapped]
        [Serializable, DataContract]
        public sealed class AnyKostenstelleListBaseDto : KostenstelleListBaseDto, IAnyObject, ISpecialObject {

            #region AnyObject Constructors

            /// <summary>
            /// Der Konstruktor.
            /// </summary>
            public AnyKostenstelleListBaseDto() {
                // Nummer is empty and Name is the text from ToString, so the sentinel shows as the
                // "(Alle …)" label built from the attribute's plural name.
                Nummer = string.Empty;
                Name = ToString();
            }

            #endregion

            #region AnyObject Overrides

            /// <summary>
            /// <see cref="Equals(object)"/>
            /// </summary>
            public override bool Equals(object obj) {
                return (obj is AnyKostenstelleListBaseDto);
            }

            /// <summary>
            /// <see cref="GetHashCode"/>
            /// </summary>
            public override int GetHashCode() {
                // A fixed hash that fits the type-only equality above, so all sentinel instances
                // hash alike.
                return -9841037; // Randomly chosen
            }

            /// <summary>
            /// <see cref="ToString"/>
            /// </summary>
            public override string ToString() {
                return $"(Alle {displayAttribute.PluralName})";
            }

            #endregion
        }

        /// <summary>
        /// <see cref="Equals(object)"/>
        /// </summary>
        public override bool Equals(object obj) {
            // A regular DTO never equals the sentinel, which keeps equality symmetric with the
            // sentinel's own override. All other comparisons defer to the base class.
            return !(obj is AnyKostenstelleListBaseDto) && base.Equals(obj);
        }

        /// <summary>
        /// <see cref="GetHashCode"/>
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
    #endregion
}
