/*
 * Abstract base for full Kostenstelle DTOs that adds a read-only project list and a free-text
 * remark to the preview layer. Each setter returns on an equal value and calls OnPropertyChanged
 * only when the value really changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Projekt;
using System.Runtime.Serialization;
namespace Telrovik.BusinessObjects.Business.Kostenstelle
{
  /// <summary>
  /// KnownType lets data-contract serialization accept GeschäftsbereichDto and KostenstelleDto
  /// wherever this abstract type is declared.
  /// </summary>
  [Serializable]
  [System.Runtime.Serialization.KnownType(typeof (GeschäftsbereichDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenstelleDto))]
  public abstract class KostenstelleBaseDto : KostenstellePreviewBaseDto,
                                              IBusinessBaseObjectDto
  {
    /// <summary>
    /// This field is never initialised, so Projekte reads null until a setter call assigns it.
    /// </summary>
    private IEnumerable<ProjektListBaseDto> projekte;
    private string? bemerkung;

    [Display(Order = 0, GroupName = "Projekte")]
    [ReadOnly(true)]
    public IEnumerable<ProjektListBaseDto> Projekte
    {
      get => projekte;
      set
      {
        if (object.Equals(projekte, value))
        {
          return;
        }

        projekte = value;
        OnPropertyChanged(nameof(Projekte));
      }
    }

    [Display(GroupName = "Bemerkung")]
    [DataType(DataType.MultilineText)]
    public string? Bemerkung
    {
      get => bemerkung;
      set
      {
        // Ordinal comparison is case-sensitive and treats null and an empty string as different,
        // so either kind of change raises a notification.
        if (string.Equals(bemerkung, value, StringComparison.Ordinal))
        {
          return;
        }

        bemerkung = value;
        OnPropertyChanged(nameof(Bemerkung));
      }
    }
  }
}
