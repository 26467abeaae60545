/*
 * Full Kostenstelle DTO that adds booking and planning locks, read-only lists of active articles,
 * Kostenträger and staff, and a responsible person with a deputy. Every property follows one
 * pattern: compare the new value with the field, return on equality, and otherwise store it and
 * call OnPropertyChanged with the property name. Reference-typed properties use object.Equals, so
 * a newly assigned collection instance counts as a change unless its own Equals reports equality.
 * Whether two persons count as the same depends on the Equals of PersonListDto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
namespace Telrovik.BusinessObjects.Business.Kostenstelle
{
  /// <summary>
  /// MetadataType names KostenstellePreviewDto as the class whose annotations describe this one.
  /// </summary>
  [Serializable]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof (KostenstellePreviewDto))]
  public class KostenstelleDto : KostenstelleBaseDto,
                                 IBusinessBaseBebuchbarDto,
                                 IBusinessBaseObjectDto,
                                 IHasParentDto,
                                 IIdentifiable,
                                 IResponsible,
                                 IAccessListControlledDto
  {
    private bool planungssperre;
    private bool buchungssperre;
    /// <summary>
    /// The collection fields start as null, so readers must expect null until a setter assigns
    /// them.
    /// </summary>
    private IEnumerable<ArtikelListDto> aktiveArtikel;
    private IEnumerable<KostenträgerListDto> kostenträger;
    private PersonListDto? verantwortlicher;
    private PersonListDto? stellvertreter;
    /// <summary>
    /// Each tuple pairs a PersonListDto with its hasVertreterFunktion flag. Because the property is
    /// nullable, null and an empty sequence are distinct states.
    /// </summary>
    private IEnumerable<(PersonListDto person, bool hasVertreterFunktion)>? mitarbeiter;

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

    [Display(Order = 0, Name = "Artikel", GroupName = "Artikel")]
    [ReadOnly(true)]
    [RequiredModule(LicenseModule.DetaillierteKostenartenplanung)]
    public IEnumerable<ArtikelListDto> AktiveArtikel
    {
      get => aktiveArtikel;
      set
      {
        if (object.Equals(aktiveArtikel, value))
        {
          return;
        }

        aktiveArtikel = value;
        OnPropertyChanged(nameof(AktiveArtikel));
      }
    }

    [Display(Order = 0, Name = "Kostenträger", GroupName = "Kostenträger")]
    [ReadOnly(true)]
    public IEnumerable<KostenträgerListDto> Kostenträger
    {
      get => kostenträger;
      set
      {
        if (object.Equals(kostenträger, value))
        {
          return;
        }

        kostenträger = value;
        OnPropertyChanged(nameof(Kostenträger));
      }
    }

    /// <summary>
    /// Required makes data-annotation validation reject a null Verantwortlicher even though the
    /// type is nullable; Stellvertreter has no such rule.
    /// </summary>
    [Required]
    [Display(Order = 3, Name = "Verantwortlicher", GroupName = "Stammdaten")]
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

    [Display(Order = 4, Name = "Stellvertreter", GroupName = "Stammdaten")]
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

    [Display(Order = 5, GroupName = "Mitarbeiter")]
    [ReadOnly(true)]
    public IEnumerable<(PersonListDto person, bool hasVertreterFunktion)>? Mitarbeiter
    {
      get => mitarbeiter;
      set
      {
        if (object.Equals(mitarbeiter, value))
        {
          return;
        }

        mitarbeiter = value;
        OnPropertyChanged(nameof(Mitarbeiter));
      }
    }
  }
}
