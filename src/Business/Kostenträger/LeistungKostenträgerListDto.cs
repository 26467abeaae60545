/*
 * List DTO that adds a Leistungstyp and its Leistungsgruppen to KostenträgerListDto. KnownType
 * registers KostenträgerWithAbteilungListDto as a derived type for data-contract serialization.
 */
using System;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Extensions;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerWithAbteilungListDto))]
  public class LeistungKostenträgerListDto : KostenträgerListDto
  {
    private LeistungstypDto? leistungstyp;
    /// <summary>
    /// This field starts as null, so Leistungsgruppen reads null until assigned. Assigning the same
    /// collection instance again is skipped without a notification.
    /// </summary>
    private IEnumerable<LeistungsgruppeListDto> leistungsgruppen;

    public LeistungstypDto? Leistungstyp
    {
      get => leistungstyp;
      set
      {
        if (object.Equals(leistungstyp, value))
        {
          return;
        }

        leistungstyp = value;
        OnPropertyChanged(nameof(Leistungstyp));
      }
    }

    public IEnumerable<LeistungsgruppeListDto> Leistungsgruppen
    {
      get => leistungsgruppen;
      set
      {
        if (object.Equals(leistungsgruppen, value))
        {
          return;
        }

        this.leistungsgruppen = value;
        OnPropertyChanged(nameof(Leistungsgruppen));
      }
    }
  }
}
