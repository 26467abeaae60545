/*
 * Carries the Entlastung side of a redistribution, together with who created it and who last
 * changed it, and when. Display attributes put the booking fields into the Entlastungsbuchung
 * group in their given order, while Text goes to the group named by the caret. Every setter goes
 * through TrySetValue, inherited from Dto. UmverteilungDto derives from this type. The KnownType
 * attribute lets DataContract serialization accept that subtype wherever this type is declared.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
  [Serializable]
  [KnownType(typeof(UmverteilungDto))]
  [EntityDisplay("Umverteilung", "Umverteilungen", Gender.Female, IconResourceString = "UmverteilungIcon",IconColorHex = "#5A0033")]
  [DisplayGroup(1, "Entlastungsbuchung")]
  public class UmverteilungPreviewDto : Dto, IPreviewDto, IHasChangeData
  {
    private string text;

    [Required]
    [DisplayPart(1)]
    [Display(GroupName = "^")]
    public string Text
    {
      get { return text; }
      set { TrySetValue(ref text, value, nameof(Text)); }
    }

    private KostenträgerListDto kostenträger;

    [Display(GroupName = "Entlastungsbuchung", Order = 1)]
    public KostenträgerListDto Kostenträger
    {
      get { return kostenträger; }
      set { TrySetValue(ref kostenträger, value, nameof(Kostenträger)); }
    }

    private ProjektListDto projekt;

    [Display(GroupName = "Entlastungsbuchung", Order = 2)]
    public ProjektListDto Projekt
    {
      get { return projekt; }
      set { TrySetValue(ref projekt, value, nameof(Projekt)); }
    }

    private decimal betrag;

    [Display(GroupName = "Entlastungsbuchung", Order = 3)]
    [DataType(DataType.Currency)]
    public decimal Betrag
    {
      get { return betrag; }
      set { TrySetValue(ref betrag, value, nameof(Betrag)); }
    }

    private DateTime periode;

    /// <summary>
    /// Periode is picked in a year-mode calendar and shown as month and year through its format
    /// string. The stored value is still a full DateTime.
    /// </summary>
    [CalendarMode(CalendarModeAttribute.CalendarMode.Year)]
    [DisplayFormat(DataFormatString = "MM'/'yyy")]
    [Display(GroupName = "Entlastungsbuchung", Order = 4)]
    [DataType(DataType.Date)]
    public DateTime Periode
    {
      get { return periode; }
      set { TrySetValue(ref periode, value, nameof(Periode)); }
    }

    /// <summary>
    /// Belegdatum may be null. Buchungsdatum is not nullable, so it always holds a value and reads
    /// as DateTime.MinValue when never set.
    /// </summary>
    private DateTime? belegdatum;

    [Display(GroupName = "Entlastungsbuchung", Order = 5)]
    [DataType(DataType.Date)]
    public DateTime? Belegdatum
    {
      get { return belegdatum; }
      set { TrySetValue(ref belegdatum, value, nameof(Belegdatum)); }
    }

    private DateTime buchungsdatum;

    [Display(GroupName = "Entlastungsbuchung", Order = 6)]
    [DataType(DataType.Date)]
    public DateTime Buchungsdatum
    {
      get { return buchungsdatum; }
      set { TrySetValue(ref buchungsdatum, value, nameof(Buchungsdatum)); }
    }

    /// <summary>
    /// CreatedAt is nullable but ModifiedAt is not, so an unset ModifiedAt reads as
    /// DateTime.MinValue instead of null.
    /// </summary>
    private DateTime? createdAt;

    public DateTime? CreatedAt
    {
      get { return createdAt; }
      set { TrySetValue(ref createdAt, value, nameof(CreatedAt)); }
    }
    
    private PersonListDto createdBy;

    public PersonListDto CreatedBy
    {
      get { return createdBy; }
      set { TrySetValue(ref createdBy, value, nameof(CreatedBy)); }
    }

    private DateTime modifiedAt;

    public DateTime ModifiedAt
    {
      get { return modifiedAt; }
      set { TrySetValue(ref modifiedAt, value, nameof(ModifiedAt)); }
    }

    private PersonListDto modifiedBy;

    public PersonListDto ModifiedBy
    {
      get { return modifiedBy; }
      set { TrySetValue(ref modifiedBy, value, nameof(ModifiedBy)); }
    }
  }
}
