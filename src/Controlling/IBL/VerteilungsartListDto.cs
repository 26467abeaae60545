/*
 * Holds only the required Name of a Verteilungsart. KnownType lets DataContract serialization
 * carry a VerteilungsartDto wherever this base type is declared, as in
 * UmverteilungDto.Verteilungsart.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
  [Serializable]
  [KnownType(typeof(VerteilungsartDto))]
  [EntityDisplay("Verteilungsart", "Verteilungsarten", Gender.Female,IconColorHex = "#5A0033")]
  public class VerteilungsartListDto : Dto
  {
    private string name;

    [Required]
    [DisplayPart(1)]
    [Display(GroupName = "^")]
    public string Name
    {
      get { return name; }
      set { TrySetValue(ref name, value, nameof(Name)); }
    }
  }
}
