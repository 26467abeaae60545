/*
 * Defines the abstract base that every booking derives from: references to Kostenart,
 * Kostenstelle, Kostenträger and Projekt, plus an amount, a period, texts, tags, audit data, flags
 * and attachments. Each property setter returns early when the new value equals the stored one
 * under a type-specific comparison, and otherwise stores it and calls OnPropertyChanged with the
 * property name. Validate adds a check the Required attributes cannot make, rejecting references
 * marked deleted. ForecastbuchungDto at the end extends PlanungsbuchungDto and adds no members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;


using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Attachments;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Staff;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Being abstract, this type only ever exists as a subclass; the KnownType entries let a
    /// data-contract serializer rebuild IstbuchungDto and PlanungsbuchungDto when they appear in a
    /// member typed as BuchungDto.
    /// </summary>
    [EntityDisplay("Buchung", "Buchungen", Gender.Female, IconColorHex = "#5A0033")]
    [DisplayGroup(1, "Stammdaten")]
    [Serializable]
    [KnownType(typeof(IstbuchungDto))]
    [KnownType(typeof(PlanungsbuchungDto))]
    public abstract class BuchungDto : Common.Dto, IPreviewDto, IHasChangeData, IValidatableObject, IHasAttachments, IIdentifiable, IHasDeletable
	{
		// Fields...
        private ControllingKostenartListDto _Kostenart;
        private KostenstelleListDto _Kostenstelle;
        private KostenträgerListDto _Kostenträger;
        private ProjektListDto _Projekt;
        private decimal _Betrag;
        private string _Quelle;
        private DateTime _Periode;
        private NBFinanz _NBFinanz;
        private string _Text;
        private string _Beschreibung;
        private Nullable<int> _StorniertId;
        private System.Collections.Generic.ICollection<string> _Tags;
        private Nullable<DateTime> _CreatedAt;
        private PersonListDto _CreatedBy;
        private DateTime _ModifiedAt;
        private PersonListDto _ModifiedBy;
        private BuchungFlags _Flags;
        private System.Collections.Generic.ICollection<FileDto> _AttachedFiles;
        private System.Collections.Generic.ICollection<TaskDto> _AttachedTasks;
        private bool _IsDeletable;
        
        [Display(Order=10, GroupName="Stammdaten")]
        [Required]
        public virtual ControllingKostenartListDto Kostenart
        {
            get { return _Kostenart; }
            set
            {
                // Object.Equals is null-safe, so assigning null over null returns early; for two
                // distinct objects it defers to the type's own Equals.
                if (Object.Equals(_Kostenart, value)) return;
                    _Kostenart = value; 
                OnPropertyChanged("Kostenart");
            }
        }
        
        [Display(Order=11, GroupName="Stammdaten")]
        [Required]
        public virtual KostenstelleListDto Kostenstelle
        {
            get { return _Kostenstelle; }
            set
            {
                if (Object.Equals(_Kostenstelle, value)) return;
                    _Kostenstelle = value; 
                OnPropertyChanged("Kostenstelle");
            }
        }
        
        [Display(Order=12, GroupName="Stammdaten")]
        public KostenträgerListDto Kostenträger
        {
            get { return _Kostenträger; }
            set
            {
                if (Object.Equals(_Kostenträger, value)) return;
                    _Kostenträger = value; 
                OnPropertyChanged("Kostenträger");
            }
        }
        
        [Display(Order=13, GroupName="Stammdaten")]
        public ProjektListDto Projekt
        {
            get { return _Projekt; }
            set
            {
                if (Object.Equals(_Projekt, value)) return;
                    _Projekt = value; 
                OnPropertyChanged("Projekt");
            }
        }
        
        [Display(Order=8, GroupName="^")]
        [DataType(DataType.Currency)]
        public virtual decimal Betrag
        {
            get { return _Betrag; }
            set
            {
                if (decimal.Equals(_Betrag, value)) return;
                    _Betrag = value; 
                OnPropertyChanged("Betrag");
            }
        }
        
        public string Quelle
        {
            get { return _Quelle; }
            set
            {
                // Ordinal comparison is case-sensitive and treats null and an empty string as
                // different, so replacing null with an empty string still raises a notification.
                if (string.Equals(_Quelle, value, StringComparison.Ordinal)) return;
                    _Quelle = value; 
                OnPropertyChanged("Quelle");
            }
        }
        
        [Display(Order=2, GroupName="Stammdaten")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="MM'/'yyy")]
        [CalendarMode(CalendarModeAttribute.CalendarMode.Year)]
        public DateTime Periode
        {
            get { return _Periode; }
            set
            {
                // DateTime.Equals compares ticks only, so two values in the same displayed month
                // but on different days are unequal and notify. Values that differ only in Kind
                // count as equal.
                if (DateTime.Equals(_Periode, value)) return;
                    _Periode = value; 
                OnPropertyChanged("Periode");
            }
        }
        
        [Display(Order=16, Name="Finanzrechnung", GroupName="Stammdaten")]
        public NBFinanz NBFinanz
        {
            get { return _NBFinanz; }
            set
            {
                if (_NBFinanz == value) return;
                    _NBFinanz = value; 
                OnPropertyChanged("NBFinanz");
            }
        }
        
        [Display(Order=4, Name="Buchungstext", GroupName="^")]
        [Required]
        public string Text
        {
            get { return _Text; }
            set
            {
                if (string.Equals(_Text, value, StringComparison.Ordinal)) return;
                    _Text = value; 
                OnPropertyChanged("Text");
            }
        }
        
        [Display(Order=99, GroupName="Stammdaten", Name="Beschreibung")]
        [Browsable(true)]
        [DataType(DataType.MultilineText)]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            set
            {
                if (string.Equals(_Beschreibung, value, StringComparison.Ordinal)) return;
                    _Beschreibung = value; 
                OnPropertyChanged("Beschreibung");
            }
        }
        
        public Nullable<int> StorniertId
        {
            get { return _StorniertId; }
            set
            {
                // Nullable.Equals treats two nulls as equal and treats null as different from 0,
                // so clearing a set value notifies once and a repeated null does not.
                if (Nullable.Equals(_StorniertId, value)) return;
                    _StorniertId = value; 
                OnPropertyChanged("StorniertId");
            }
        }
        
        [Display(Order=98, GroupName="Stammdaten")]
        public System.Collections.Generic.ICollection<string> Tags
        {
            get { return _Tags; }
            set
            {
                // This compares the collection object itself. Adding or removing items on the
                // existing collection never passes through this setter, so it raises no
                // notification from here; the same holds for AttachedFiles and AttachedTasks.
                if (Object.Equals(_Tags, value)) return;
                    _Tags = value; 
                OnPropertyChanged("Tags");
            }
        }
        
        public Nullable<DateTime> CreatedAt
        {
            get { return _CreatedAt; }
            set
            {
                if (Nullable.Equals(_CreatedAt, value)) return;
                    _CreatedAt = value; 
                OnPropertyChanged("CreatedAt");
            }
        }
        
        public PersonListDto CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                if (Object.Equals(_CreatedBy, value)) return;
                    _CreatedBy = value; 
                OnPropertyChanged("CreatedBy");
            }
        }
        
        public DateTime ModifiedAt
        {
            // Unlike CreatedAt this is not nullable, so an unset value reads as DateTime.MinValue
            // rather than null.
            get { return _ModifiedAt; }
            set
            {
                if (DateTime.Equals(_ModifiedAt, value)) return;
                    _ModifiedAt = value; 
                OnPropertyChanged("ModifiedAt");
            }
        }
        
        public PersonListDto ModifiedBy
        {
            get { return _ModifiedBy; }
            set
            {
                if (Object.Equals(_ModifiedBy, value)) return;
                    _ModifiedBy = value; 
                OnPropertyChanged("ModifiedBy");
            }
        }
        
        public BuchungFlags Flags
        {
            get { return _Flags; }
            set
            {
                if (_Flags == value) return;
                    _Flags = value; 
                OnPropertyChanged("Flags");
            }
        }
        
        /// <summary>
        /// Runs lazily as an iterator, so no check executes until the result is enumerated. Each
        /// reference is tested on its own, so up to four results can come back, each keyed to its
        /// member name. For a null reference the ?. expression gives null, which is not equal to
        /// true, so nothing is yielded for it.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // For example, a deleted Kostenart combined with a null Projekt produces exactly one
            // result, keyed to Kostenart.
            if (Kostenart?.IsDeleted == true)
                yield return new ValidationResult("Die angegebene Kostenart ist gelöscht.", new string[] { "Kostenart" });

            if (Kostenstelle?.IsDeleted == true)
                yield return new ValidationResult("Die angegebene Kostenstelle ist gelöscht.", new string[] { "Kostenstelle" });

            if (Kostenträger?.IsDeleted == true)
                yield return new ValidationResult("Der angegebene Kostenträger ist gelöscht.", new string[] { "Kostenträger" });

            if (Projekt?.IsDeleted == true)
                yield return new ValidationResult("Das angegebene Projekt ist gelöscht.", new string[] { "Projekt" });
        }
        
        public ICollection<FileDto> AttachedFiles
        {
            get { return _AttachedFiles; }
            set
            {
                if (Object.Equals(_AttachedFiles, value)) return;
                    _AttachedFiles = value; 
                OnPropertyChanged("AttachedFiles");
            }
        }
        
        public ICollection<TaskDto> AttachedTasks
        {
            get { return _AttachedTasks; }
            set
            {
                if (Object.Equals(_AttachedTasks, value)) return;
                    _AttachedTasks = value; 
                OnPropertyChanged("AttachedTasks");
            }
        }
        
        public bool IsDeletable
        {
            get { return _IsDeletable; }
            set
            {
                if (_IsDeletable == value) return;
                    _IsDeletable = value; 
                OnPropertyChanged("IsDeletable");
            }
        }
        

        public override string ToString()
        {
            // C formats the amount as currency in the current culture, so under de-DE a Text of
            // Miete with Betrag 1250.5 gives Miete (1.250,50 €). A null Text leaves a space
            // followed by the bracketed amount.
            return $"{Text} ({Betrag:C})";
        }
    }

    /// <summary>
    /// Declares no members of its own; its KnownType entry lets ArtikelforecastbuchungDto be
    /// deserialized where this type is expected.
    /// </summary>
    [EntityDisplay("Forecastbuchung", "Forecastbuchungen", Gender.Female, IconColorHex = "#5A0033")]
    [KnownType(typeof(ArtikelforecastbuchungDto))]
    [Serializable]
    public class ForecastbuchungDto : PlanungsbuchungDto
    {
    }
}
