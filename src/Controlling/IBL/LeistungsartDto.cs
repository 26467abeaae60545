/*
 * Holds a named price entry with a sort position. Each setter goes through TrySetValue, and
 * equality compares Id, Name and Preis, while the hash uses only Name and Preis.
 */
using System;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
  [Serializable]
  [EntityDisplay("Leistungsart", "Leistungsarten", Gender.Female)]
  public class LeistungsartDto : MinimalDto, IHasOrder
  {
    private string name;

    [Required]
    [Display(Order = 1, GroupName = "Leistungsart")]
    public string Name
    {
      get { return name; }
      set { TrySetValue(ref name, value, nameof(Name)); }
    }

    private decimal preis;

    /// <summary>
    /// Range allows Preis from 0 up to int.MaxValue, so a negative price fails validation.
    /// </summary>
    [Display(Order = 2, GroupName = "Leistungsart")]
    [Range(0, int.MaxValue)]
    [DataType(DataType.Currency)]
    public decimal Preis
    {
      get { return preis; }
      set { TrySetValue(ref preis, value, nameof(Preis)); }
    }

    private int order;

    public int Order
    {
      get { return order; }
      set { TrySetValue(ref order, value, nameof(Order)); }
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
      // An object of another type, or null, is never equal. Order is not compared, so two entries
      // that differ only in position count as equal.
      return obj is LeistungsartDto dto &&
             dto.Id == this.Id &&
             dto.Name == this.Name &&
             dto.Preis == this.Preis;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
      // Id is left out of the hash. This still agrees with Equals, because equal objects share
      // Name and Preis. A null Name hashes as 0.
      var hashCode = -159103808;
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
      hashCode = hashCode * -1521134295 + Preis.GetHashCode();
      return hashCode;
    }

    /// <inheritdoc />
    public override string ToString()
    {
      return Name;
    }
  }
}
