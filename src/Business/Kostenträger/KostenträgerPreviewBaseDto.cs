/*
 * Abstract preview layer for Kostenträger DTOs that adds a description and change data: who
 * created, last modified and deleted the item, and when. DisplayGroup attributes declare groups
 * numbered 1 to 6 whose names match the GroupName values used here and in subclasses. Every setter
 * compares with the stored value first and calls OnPropertyChanged only when the value differs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.BusinessObjects.Staff;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  [DisplayGroup(1, "Stammdaten")]
  [DisplayGroup(2, "Steuerung")]
  [DisplayGroup(3, "Beschreibung")]
  [DisplayGroup(4, "Bemerkung")]
  [DisplayGroup(5, "Projekte")]
  [DisplayGroup(6, "Leistungsgruppen")]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerPreviewDto))]
  [System.Runtime.Serialization.KnownType(typeof (GeschäftsfeldPreviewDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerBaseDto))]
  public abstract class KostenträgerPreviewBaseDto : KostenträgerListBaseDto,
                                                     INotDeletable,
                                                     IPreviewDto,
                                                     IHasChangeData
  {
    private string? beschreibung;
    /// <summary>
    /// Only ModifiedAt is a non-nullable DateTime; the created and deleted timestamps and all three
    /// persons may be null.
    /// </summary>
    private DateTime? createdAt;
    private PersonListDto? createdBy;
    private DateTime modifiedAt;
    private PersonListDto? modifiedBy;
    private DateTime? deletedAt;
    private PersonListDto? deletedBy;

    [Display(Order = 1, Name = "Beschreibung", GroupName = "Beschreibung")]
    [DataType(DataType.MultilineText)]
    public string? Beschreibung
    {
      get => beschreibung;
      set
      {
        // This is an ordinal, case-sensitive comparison, so changing only the letter case, or
        // switching between null and empty, still raises a notification.
        if (string.Equals(beschreibung, value, StringComparison.Ordinal))
        {
          return;
        }

        beschreibung = value;
        OnPropertyChanged(nameof(Beschreibung));
      }
    }

    public DateTime? CreatedAt
    {
      get => createdAt;
      set
      {
        // Nullable.Equals treats two nulls as equal and null against a value as different.
        // DateTime equality compares ticks only, so a value that differs just in Kind raises no
        // notification.
        if (Nullable.Equals(createdAt, value))
        {
          return;
        }

        createdAt = value;
        OnPropertyChanged(nameof(CreatedAt));
      }
    }

    public PersonListDto? CreatedBy
    {
      get => createdBy;
      set
      {
        if (object.Equals(createdBy, value))
        {
          return;
        }

        createdBy = value;
        OnPropertyChanged(nameof(CreatedBy));
      }
    }

    public DateTime ModifiedAt
    {
      get => modifiedAt;
      set
      {
        // This uses the same tick-only comparison. The default DateTime.MinValue counts as a
        // value, so setting MinValue on a fresh object raises nothing.
        if (DateTime.Equals(modifiedAt, value))
        {
          return;
        }

        modifiedAt = value;
        OnPropertyChanged(nameof(ModifiedAt));
      }
    }

    public PersonListDto? ModifiedBy
    {
      get => modifiedBy;
      set
      {
        if (object.Equals(modifiedBy, value))
        {
          return;
        }

        modifiedBy = value;
        OnPropertyChanged(nameof(ModifiedBy));
      }
    }

    public DateTime? DeletedAt
    {
      get => deletedAt;
      set
      {
        if (Nullable.Equals(deletedAt, value))
        {
          return;
        }

        deletedAt = value;
        OnPropertyChanged(nameof(DeletedAt));
      }
    }

    public PersonListDto? DeletedBy
    {
      get => deletedBy;
      set
      {
        if (object.Equals(deletedBy, value))
        {
          return;
        }

        deletedBy = value;
        OnPropertyChanged(nameof(DeletedBy));
      }
    }
  }
}
