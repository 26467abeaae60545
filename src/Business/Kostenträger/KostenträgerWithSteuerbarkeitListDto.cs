/*
 * List DTO that extends KostenträgerListDto with an IsSteuerbar flag; the flag defaults to false
 * and raises OnPropertyChanged only when its value actually flips.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  public class KostenträgerWithSteuerbarkeitListDto : KostenträgerListDto
  {
    private bool isSteuerbar;

    public bool IsSteuerbar
    {
      get => isSteuerbar;
      set
      {
        if (isSteuerbar == value)
        {
          return;
        }

        isSteuerbar = value;
        OnPropertyChanged(nameof(IsSteuerbar));
      }
    }
  }
}
