/*
 * Holds a single booking read from an import, keeping the raw numbers from the source beside the
 * resolved Kostenart, Kostenstelle, Kostenträger and Projekt. Validate tells "nothing given" apart
 * from "given but not found" by checking whether a resolved object has a nonzero Id and whether
 * the matching Import...Nr text is set. It also enforces the Kostenart's Kostenträgerrelevanz and
 * flags duplicates, and Annotation then surfaces the duplicate message.
 */
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Linq;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    [Serializable]
    [NotMapped]
    [EntityDisplay("Importbuchung", "Importbuchungen", Gender.Female)]
    [KnownType(typeof(IstImportbuchungDto))]
    [KnownType(typeof(PlanungImportbuchungDto))]
    public abstract class ImportbuchungDto : Dto, IValidatableObject, IHasAnnotation
    {
        /// <summary>
        /// New import bookings start out writable.
        /// </summary>
        public ImportbuchungDto()
        {
            IsWritable = true;
        }

        [Required]
        [Display(Order = 9)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "MM'/'yyy")]
        [CalendarMode(CalendarModeAttribute.CalendarMode.Year)]
        public DateTime? Periode { get; set; }

        /// <summary>
        /// Raw Kostenstelle number as read; Validate uses it to tell a missing value from one that
        /// was not found.
        /// </summary>
        public string ImportKStNr { get; set; }

        [Display(Order = 5)]
        [Required]
        public KostenstelleListDto Kostenstelle { get; set; }

        /// <summary>
        /// Raw Kostenart number. When Kostenart is unresolved, an empty value yields the "none
        /// given" error and a set value yields the "not found" error.
        /// </summary>
        public string ImportKArtNr { get; set; }

        [Display(Order = 4)]
        [Required]
        public ControllingKostenartListDto Kostenart { get; set; }

        [Display(Order = 3)]
        [DataType(DataType.Currency)]
        public decimal Betrag { get; set; }

        [Display(Name = "Buchungstext", Order = 1, GroupName = "^")]
        [Required]
        public string Text { get; set; }

        [Display(Name = "Beschreibung", Order = 99)]
        [DataType(DataType.MultilineText)]
        public string Beschreibung { get; set; }

        /// <summary>
        /// Only consulted when a Kostenträger object is present with Id 0.
        /// </summary>
        public string ImportKTrNr { get; set; }

        [Display(Order = 6)]
        public KostenträgerListDto Kostenträger { get; set; }

        public string ImportProjektNr { get; set; }

        [Display(Order = 7)]
        public ProjektListDto Projekt { get; set; }

        public string Quelle { get; set; }

        public bool Exists { get; set; }
        public bool IgnoreExists { get; set; }

        [Display(Order = 98)]
        public ICollection<string> Tags { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // An Id of 0 counts as unresolved, the same as null.
            if (Kostenart == null || Kostenart.Id == 0)
            {
                if (string.IsNullOrEmpty(ImportKArtNr))
                {
                    yield return new ValidationResult("Es wurde keine Kostenart angegeben", new string[] { "Kostenart" });
                }
                else
                {
                    yield return new ValidationResult("Die angegebene Kostenart wurde nicht gefunden", new string[] { "Kostenart" });
                }
            }
            else if (Kostenart.Kostenträgerrelevanz == Business.Kostenart.Kostenträgerrelevanz.Erforderlich && Kostenträger == null)
            {
                // The relevance rules are only checked once a Kostenart is resolved, so each
                // booking gets at most one Kostenart error.
                yield return new ValidationResult("Die angegebene Kostenart erfordert einen Kostenträger", new string[] { "Kostenart", "Kostenträger" });
            }
            else if (Kostenart.Kostenträgerrelevanz ==  Business.Kostenart.Kostenträgerrelevanz.Keine && Kostenträger != null)
            {
                yield return new ValidationResult("Die angegebene Kostenart hat keine Kostenträgerrelevanz, daher darf kein Kostenträger angegeben werden", new string[] { "Kostenart", "Kostenträger" });
            }

            // Kostenstelle follows the same rule: unresolved with no import number means none was
            // given, and unresolved with one means it was not found.
            if (Kostenstelle == null || Kostenstelle.Id == 0)
            {
                if (string.IsNullOrEmpty(ImportKStNr))
                {
                    yield return new ValidationResult("Es wurde keine Kostenstelle angegeben", new string[] { "Kostenstelle" });
                }
                else
                {
                    yield return new ValidationResult("Die angegebene Kostenstelle wurde nicht gefunden", new string[] { "Kostenstelle" });
                }
            }

            // A null Kostenträger gives a null Id, which does not equal 0, so an absent
            // Kostenträger or Projekt is never an error here. Only an object with Id 0 plus a
            // non-empty import number is reported.
            if (Kostenträger?.Id == 0 && !string.IsNullOrEmpty(ImportKTrNr))
            {
                yield return new ValidationResult("Der angegebene Kostenträger wurde nicht gefunden", new string[] { "Kostenträger" });
            }

            if (Projekt?.Id == 0 && !string.IsNullOrEmpty(ImportProjektNr))
            {
                yield return new ValidationResult("Das angegebene Projekt wurde nicht gefunden", new string[] { "Projekt" });
            }

            // IgnoreExists lets a known duplicate pass validation; the error is keyed "Id" so that
            // Annotation can find it.
            if (Exists && !IgnoreExists)
            {
                yield return new ValidationResult("Diese Buchung ist bereits vorhanden", new string[] { "Id" });
            }
        }

        public string Annotation
        {
            get
            {
                // Only the entry keyed nameof(Id), which Validate uses for the duplicate message,
                // is shown; any other error leaves the annotation empty.
                var existsError = ValidationErrors.FirstOrDefault(v => v.PropertyName == nameof(Id));
                if (existsError != null && !string.IsNullOrWhiteSpace(existsError.Message))
                {
                    return existsError.Message;
                }

                return string.Empty;
            }
        }
    }
}
