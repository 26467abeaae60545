/*
 * Extends a redistribution preview with its Verteilungsart and its list of Belastungen. Through
 * IValidatableObject it checks that Belastungen exist and that they balance the Entlastung amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Rechnungswesen.IBL;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
  [Serializable]
  [DisplayGroup(2, "Belastungsbuchungen")]
  public class UmverteilungDto : UmverteilungPreviewDto, IValidatableObject
  {
    private VerteilungsartListDto verteilungsart;

    [Required]
    public VerteilungsartListDto Verteilungsart
    {
      get { return verteilungsart; }
      set { TrySetValue(ref verteilungsart, value, nameof(Verteilungsart)); }
    }

    private IEnumerable<Belastungsbuchung> belastungen;

    [Display(GroupName = "Belastungsbuchungen")]
    public IEnumerable<Belastungsbuchung> Belastungen
    {
      get { return belastungen; }
      set { TrySetValue(ref belastungen, value, nameof(Belastungen)); }
    }

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
      var belastungen = this.Belastungen;
      if (belastungen == null || !belastungen.Any())
      {
        yield return new ValidationResult("Es muss mindestens eine Belastungsbuchung angegeben werden.", new[] { "Belastungen" });
      }

      if (belastungen != null)
      {
        // The Belastungen must cancel Betrag. With Betrag -100, Belastungen of 60 and 40 pass;
        // with Betrag 100 they must total -100. An empty list sums to 0, so a nonzero Betrag
        // returns both results. A null list returns only the first.
        if (-this.Betrag != belastungen.Sum(b => b.Betrag))
        {
          yield return new ValidationResult("Die Summe der Belastungen muss dem Entlastungsbetrag entsprechen.", new[] { "Belastungen", "Betrag" });
        }
      }
    }
  }
}
