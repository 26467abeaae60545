/*
 * Extends the Verteilungsart list entry with a required Kostenart and Kostenstelle, plus creation,
 * change and deletion data. Deletion is held as DeletedAt and DeletedBy, and IsDeleted is derived
 * from DeletedAt.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
  [Serializable]
  public class VerteilungsartDto : VerteilungsartListDto, IPreviewDto, IHasChangeData, INotDeletable
  {
    private KostenartListDto kostenart;

    [Display(Order = 1)]
    [Required]
    public KostenartListDto Kostenart
    {
      get => kostenart;
      set => TrySetValue(ref kostenart, value, nameof(Kostenart));
    }

    private KostenstelleListDto kostenstelle;

    [Display(Order = 2)]
    [Required]
    public KostenstelleListDto Kostenstelle
    {
      get => kostenstelle;
      set => TrySetValue(ref kostenstelle, value, nameof(Kostenstelle));
    }

    private DateTime? createdAt;

    public DateTime? CreatedAt
    {
      get => createdAt;
      set => TrySetValue(ref createdAt, value, nameof(CreatedAt));
    }

    private PersonListDto createdBy;

    public PersonListDto CreatedBy
    {
      get => createdBy;
      set => TrySetValue(ref createdBy, value, nameof(CreatedBy));
    }

    private DateTime modifiedAt;

    public DateTime ModifiedAt
    {
      get => modifiedAt;
      set => TrySetValue(ref modifiedAt, value, nameof(ModifiedAt));
    }

    private PersonListDto modifiedBy;

    public PersonListDto ModifiedBy
    {
      get => modifiedBy;
      set => TrySetValue(ref modifiedBy, value, nameof(ModifiedBy));
    }

    private DateTime? deletedAt;

    public DateTime? DeletedAt
    {
      get => deletedAt;
      set
      {
        // IsDeleted has no field or setter of its own, so its change notification is raised here.
        // It is raised only when TrySetValue returns true for DeletedAt.
        if (TrySetValue(ref deletedAt, value, nameof(DeletedAt)))
        {
          this.OnPropertyChanged(nameof(IsDeleted));
        }
      }
    }

    private PersonListDto deletedBy;

    public PersonListDto DeletedBy
    {
      get => deletedBy;
      set => TrySetValue(ref deletedBy, value, nameof(DeletedBy));
    }

    /// <summary>
    /// True for any non-null DeletedAt, whatever DeletedBy holds.
    /// </summary>
    public bool IsDeleted => DeletedAt.HasValue;
  }
}
