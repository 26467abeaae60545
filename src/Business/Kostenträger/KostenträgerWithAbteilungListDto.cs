/*
 * List DTO that extends LeistungKostenträgerListDto with an optional Kostenstelle id. Null means
 * no id is set, and the setter notifies only when Nullable.Equals sees a difference.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  public class KostenträgerWithAbteilungListDto : LeistungKostenträgerListDto
  {
    private int? kostenstelleId;

    public int? KostenstelleId
    {
      get => kostenstelleId;
      set
      {
        if (Nullable.Equals(kostenstelleId, value))
        {
          return;
        }

        kostenstelleId = value;
        OnPropertyChanged(nameof(KostenstelleId));
      }
    }
  }
}
