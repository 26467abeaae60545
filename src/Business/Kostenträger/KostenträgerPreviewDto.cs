/*
 * Concrete preview DTO for a Kostenträger that adds a parent name, planning and booking locks, a
 * Leistungstyp, a responsible person with a deputy, and the Kostenstelle shown as Federführende
 * Abteilung. Its MetadataType points at KostenträgerListDto. Each setter skips equal values and
 * calls OnPropertyChanged only for a real change; reference types are compared with object.Equals
 * and the parent name with ordinal string comparison.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof (KostenträgerListDto))]
  public class KostenträgerPreviewDto : KostenträgerPreviewBaseDto,
                                        IBusinessBaseBebuchbarDto,
                                        IBusinessBaseObjectDto,
                                        IHasParentDto,
                                        IIdentifiable,
                                        IResponsible,
                                        IAccessListControlledDto
  {
    private string? parentName;
    private bool planungssperre;
    private bool buchungssperre;
    private LeistungstypDto? leistungstyp;
    private PersonListDto? verantwortlicher;
    private PersonListDto? stellvertreter;
    private KostenstelleListDto? kostenstelle;

    /// <summary>
    /// Holds only the parent's name as text. Ordinal comparison means that a change in letter case
    /// alone still raises a notification.
    /// </summary>
    public string? ParentName
    {
      get => parentName;
      set
      {
        if (string.Equals(parentName, value, StringComparison.Ordinal))
        {
          return;
        }

        parentName = value;
        OnPropertyChanged(nameof(ParentName));
      }
    }

    /// <summary>
    /// Both lock flags sit in the Steuerung group at orders 4 and 5. RequiredModule ties both to
    /// the DetaillierteKostenartenplanung license module.
    /// </summary>
    [Display(Order = 4, Name = "Planung", Description = "Gesperrt", GroupName = "Steuerung")]
    [RequiredModule(LicenseModule.DetaillierteKostenartenplanung)]
    public bool Planungssperre
    {
      get => planungssperre;
      set
      {
        if (planungssperre == value)
        {
          return;
        }

        planungssperre = value;
        OnPropertyChanged(nameof(Planungssperre));
      }
    }

    [Display(Order = 5, Name = "Buchung", Description = "Gesperrt", GroupName = "Steuerung")]
    [RequiredModule(LicenseModule.DetaillierteKostenartenplanung)]
    public bool Buchungssperre
    {
      get => buchungssperre;
      set
      {
        if (buchungssperre == value)
        {
          return;
        }

        buchungssperre = value;
        OnPropertyChanged(nameof(Buchungssperre));
      }
    }

    /// <summary>
    /// Within the Stammdaten group the orders run Verantwortlicher 1, Stellvertreter 2,
    /// Kostenstelle 4, Leistungstyp 5.
    /// </summary>
    [Display(Order = 5, GroupName = "Stammdaten")]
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

    /// <summary>
    /// Required rejects null during data-annotation validation even though the property type is
    /// nullable; Stellvertreter below is optional.
    /// </summary>
    [Required]
    [Display(Order = 1, GroupName = "Stammdaten")]
    [Term(Gender.Male)]
    public PersonListDto? Verantwortlicher
    {
      get => verantwortlicher;
      set
      {
        if (object.Equals(verantwortlicher, value))
        {
          return;
        }

        verantwortlicher = value;
        OnPropertyChanged(nameof(Verantwortlicher));
      }
    }

    [Display(Order = 2, Name = "Vertreter", GroupName = "Stammdaten")]
    [Term(Gender.Male)]
    public PersonListDto? Stellvertreter
    {
      get => stellvertreter;
      set
      {
        if (object.Equals(stellvertreter, value))
        {
          return;
        }

        stellvertreter = value;
        OnPropertyChanged(nameof(Stellvertreter));
      }
    }

    /// <summary>
    /// Display labels this property Federführende Abteilung. Its value is a KostenstelleListDto, so
    /// equality is decided by that type's Equals.
    /// </summary>
    [Display(Order = 4, Name = "Federführende Abteilung", GroupName = "Stammdaten")]
    public KostenstelleListDto? Kostenstelle
    {
      get => kostenstelle;
      set
      {
        if (object.Equals(kostenstelle, value))
        {
          return;
        }

        kostenstelle = value;
        OnPropertyChanged(nameof(Kostenstelle));
      }
    }
  }
}
