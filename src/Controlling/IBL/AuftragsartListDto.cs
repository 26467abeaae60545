/*
 * Defines the list entry of an Auftragsart, which holds just its required Name. It also defines a
 * static shared entry, OwnAufträge, of a nested subtype whose instances all compare equal to each
 * other.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
    [Serializable]
    [DataContract]
    [EntityDisplay(
        "Auftragsart",
        "Auftragsarten",
        Gender.Female,
        IconColorHex = "#5A0033")]
    [KnownType(typeof(OwnAufträgeListBaseDto))]
    [KnownType(typeof(AuftragsartPreviewDto))]
    // ReSharper disable once IdentifierTypo
    public class AuftragsartListDto : Dto
    {
        [DataMember]
        [Display(
            GroupName = "^")]
        [DisplayPart(1)]
        [Required()]
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Created once when the class initializes. A deserialized copy is a different object but
        /// still equals this one through the override below.
        /// </summary>
        public static OwnAufträgeListBaseDto OwnAufträge { get; } = new OwnAufträgeListBaseDto();

        //// Private Members

        // Backfield fields
        private string _name;

        [Serializable]
        [DataContract]
        [NotMapped]
        public sealed class OwnAufträgeListBaseDto : AuftragsartListDto
        {
            //// Public Constructors

            public OwnAufträgeListBaseDto()
            {
                Name = "Eigene Aufträge";
            }

            //// Public Methods

            public override bool Equals(object obj)
            {
                // Equality ignores Name, Id and all other state: any two instances of this type
                // are equal, and no object of another type is.
                return obj is OwnAufträgeListBaseDto;
            }

            public override int GetHashCode()
            {
                // Returns a fixed value for every instance, which matches Equals because all
                // instances are equal to each other.
                return 841684165;
            }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
