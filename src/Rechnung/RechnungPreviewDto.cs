/*
 * Holds the preview data of a Rechnung as a bindable DTO. Every settable property keeps a private
 * backing field and raises change notification only when the new value differs: strings use
 * ordinal comparison, value types and nullables use ==, and references use object.Equals. Two
 * members are computed rather than stored: NameAndIdentNr from Name and IdentNr, and IsNew from
 * four status inputs. The setters of those inputs therefore also announce the derived property.
 * The attributes supply display groups, order, labels and workflow requirements to whatever reads
 * them, and RejectedInfo and RückstellungInfo are plain holders without notification.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Rechnung.Eskalation;
using Telrovik.BusinessObjects.Staff;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Archive;

namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// [Serializable] enables field-based serialization, and the KnownType entry lets a data
    /// contract serializer accept a RechnungDto wherever this type is declared. The numbered
    /// DisplayGroup entries define groups that the Display attributes below can name through
    /// GroupName.
    /// </summary>
    [Serializable]
    [EntityDisplay("Rechnung", "Rechnungen", Gender.Female, IconColorHex = "#007c6f", IconResourceString = "BillIcon")]
    [DisplayGroup(1, "Stammdaten")]
    [DisplayGroup(2, "Notiz")]
    [DisplayGroup(3, "Verlauf")]
    [DisplayGroup(4, "Zahlungsbedingungen")]
    [DisplayGroup(5, "Aufteilungen")]
    [KnownType(typeof(RechnungDto))]
    public class RechnungPreviewDto : Dto, IPreviewDto, IHasChangeData, IHasTags, IHasErgebnisse
    {
        /// <summary>
        /// These fields are private and are assigned only inside their own setters, which keeps the
        /// change notifications and the IsNew dependencies consistent.
        /// </summary>
        private bool _anFiBuÜbermittelt;
        private int? _identNr;
        private string _name;
        private string _rechnungsnummer;
        private string _sequenznummer;
        private DateTime? _rechnungsdatum;
        private PersonListDto _verantwortlicher;
        private decimal? _betrag;
        private string _währung;
        private string _buchungstext;
        private string _notiz;
        private RückstellungInfo _rückstellungInfo;
        private ICollection<string> _tags;
        private IEnumerable<PrüfungInfo> _processedPrüfungen;
        private PrüfungInfo _prüfung;
        private int? _minimumNumberOfRemainingPrüfungen;
        private bool _isAnyPrüfungOfRechnungFalse;
        private ICollection<AufteilungDto> _aufteilungen;
        private IEnumerable<PrüfungsergebnisDto> _prüfungsergebnisse;
        private RejectedInfo _rejectedInfo;
        private DateTime? _createdAt;
        private PersonListDto _createdBy;
        private DateTime _modifiedAt;
        private PersonListDto _modifiedBy;
        private bool _canAudit;
        private bool _canRestartOrRejectRechnung;
        private ArchiveData _archiveData;
        private bool _hasFullAccessToAbteilung;
        private EskalationDto _eskalation;
        private bool _isNetto;

        public bool AnFiBuÜbermittelt
        {
            get { return _anFiBuÜbermittelt; }
            set
            {
                // An equal value returns before anything is raised, so assigning true over true
                // fires no notification for IsNew either.
                if (_anFiBuÜbermittelt == value) return;
                _anFiBuÜbermittelt = value;
                // IsNew reads this flag, so its notification is raised as well; setting true turns
                // IsNew false.
                OnPropertyChanged(nameof(IsNew));
                OnPropertyChanged();
            }
        }

        [Term(Gender.Female)]
        public int? IdentNr
        {
            get { return _identNr; }
            set
            {
                // For int?, null over null is a no-op, while null to 0 counts as a change and
                // notifies.
                if (_identNr == value) return;
                _identNr = value;
                // NameAndIdentNr is built from IdentNr and Name, so both setters announce it
                // before their own change.
                OnPropertyChanged(nameof(NameAndIdentNr));
                OnPropertyChanged();
            }
        }

        [Term(Gender.Male)]
        public string Name
        {
            get { return _name; }
            set
            {
                // Ordinal comparison is case-sensitive: changing "Muster" to "muster" counts as a
                // change and notifies.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(nameof(NameAndIdentNr));
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "^", Order = 2, Name = "Kreditor", Prompt = "(Kein Kreditor)")]
        [Term(Gender.Male)]
        [ReadOnly(true)]
        [RequiredForWorkflow]
        public string NameAndIdentNr
        {
            // Returns null whenever IdentNr is null, even when Name is set. For example, Name
            // "Muster" with IdentNr 42 gives "Muster (42)", and Name null with IdentNr 42 gives "
            // (42)" because null interpolates as empty.
            get { return IdentNr == null ? null : $"{Name} ({IdentNr})"; }
        }

        [Display(GroupName="Stammdaten",Order = 1)]
        [Term(Gender.Female)]
        [RequiredForWorkflow]
        [MaxLength(100)]
        public string Rechnungsnummer
        {
            get { return _rechnungsnummer; }
            set
            {
                if (string.Equals(_rechnungsnummer, value, StringComparison.Ordinal)) return;
                _rechnungsnummer = value;
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "^",Order = 1)]
        [Term(Gender.Female)]
        [ReadOnly(true)]
        public string Sequenznummer
        {
            get { return _sequenznummer; }
            set
            {
                if (string.Equals(_sequenznummer, value, StringComparison.Ordinal)) return;
                _sequenznummer = value;
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "Stammdaten", Order = 2)]
        [Term(Gender.Neuter)]
        [DataType(DataType.Date)]
        [RequiredForWorkflow]
        public DateTime? Rechnungsdatum
        {
            get { return _rechnungsdatum; }
            set
            {
                // DateTime? equality compares ticks and ignores Kind, so the same tick value with
                // a different Kind counts as unchanged and is not stored.
                if (_rechnungsdatum == value) return;
                _rechnungsdatum = value;
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "Stammdaten", Order = 5)]
        [Term(Gender.Male, Accusative = "Verantwortlichen")]
        [RequiredForWorkflow]
        public PersonListDto Verantwortlicher
        {
            get { return _verantwortlicher; }
            set
            {
                // object.Equals accepts null on either side and otherwise defers to the instance's
                // Equals, so an instance it judges equal is dropped and the old reference is kept.
                if (Equals(_verantwortlicher, value)) return;
                _verantwortlicher = value;
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "^", Order = 3)]
        [Term(Gender.Male)]
        [DisplayFormat(DataFormatString = "N2")]
        [HeaderArea(HeaderArea.Right)]
        [RequiredForWorkflow]
        public decimal? Betrag
        {
            get { return _betrag; }
            set
            {
                // decimal == compares value and ignores scale, so replacing 10.0 with 10.00 keeps
                // the old value and raises nothing.
                if (_betrag == value) return;
                _betrag = value;
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "^", Order = 4)]
        [Term(Gender.Female)]
        [DisplayFormat(DataFormatString = "N2")]
        [HeaderArea(HeaderArea.Right)]
        [RequiredForWorkflow]
        public string Währung
        {
            get { return _währung; }
            set
            {
                if (string.Equals(_währung, value, StringComparison.Ordinal)) return;
                _währung = value;
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "Stammdaten", Order = 4)]
        [Term(Gender.Male)]
        public string Buchungstext
        {
            get { return _buchungstext; }
            set
            {
                if (string.Equals(_buchungstext, value, StringComparison.Ordinal)) return;
                _buchungstext = value;
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "Notiz", Order = 1)]
        [Term(Gender.Female)]
        public string Notiz
        {
            get { return _notiz; }
            set
            {
                if (string.Equals(_notiz, value, StringComparison.Ordinal)) return;
                _notiz = value;
                OnPropertyChanged();
            }
        }

        public RückstellungInfo RückstellungInfo
        {
            get { return _rückstellungInfo; }
            set
            {
                // RückstellungInfo declares no Equals of its own, so only the same reference or
                // null over null counts as unchanged. Editing its properties after assignment
                // raises nothing here.
                if (Equals(_rückstellungInfo, value)) return;
                _rückstellungInfo = value;
                OnPropertyChanged();
            }
        }

        [Display]
        [Term(Gender.Male)]
        public ICollection<string> Tags
        {
            get { return _tags; }
            set
            {
                // Adding or removing items in the assigned collection bypasses this setter, so
                // only assigning another collection object that Equals does not match notifies.
                if (Equals(_tags, value)) return;
                _tags = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<PrüfungInfo> ProcessedPrüfungen
        {
            get { return _processedPrüfungen; }
            set
            {
                if (Equals(_processedPrüfungen, value)) return;
                _processedPrüfungen = value;
                OnPropertyChanged();
            }
        }

        public PrüfungInfo Prüfung
        {
            get { return _prüfung; }
            set
            {
                if (Equals(_prüfung, value)) return;
                _prüfung = value;
                // Any non-null Prüfung makes IsNew false, hence the extra notification.
                OnPropertyChanged(nameof(IsNew));
                OnPropertyChanged();
            }
        }

        public int? MinimumNumberOfRemainingPrüfungen
        {
            get { return _minimumNumberOfRemainingPrüfungen; }
            set
            {
                if (_minimumNumberOfRemainingPrüfungen == value) return;
                _minimumNumberOfRemainingPrüfungen = value;
                OnPropertyChanged();
            }
        }

        public bool IsAnyPrüfungOfRechnungFalse
        {
            get { return _isAnyPrüfungOfRechnungFalse; }
            set
            {
                if (_isAnyPrüfungOfRechnungFalse == value) return;
                _isAnyPrüfungOfRechnungFalse = value;
                // A true value here makes IsNew false.
                OnPropertyChanged(nameof(IsNew));
                OnPropertyChanged();
            }
        }

        [Display(GroupName = "Aufteilungen")]
        [Browsable(true)]
        [RequiredForWorkflow]
        public ICollection<AufteilungDto> Aufteilungen
        {
            get { return _aufteilungen; }
            set
            {
                if (Equals(_aufteilungen, value)) return;
                _aufteilungen = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<PrüfungsergebnisDto> Prüfungsergebnisse
        {
            get { return _prüfungsergebnisse; }
            set
            {
                if (Equals(_prüfungsergebnisse, value))
                    return;
                _prüfungsergebnisse = value;
                OnPropertyChanged();
            }
        }

        public RejectedInfo RejectedInfo
        {
            get { return _rejectedInfo; }
            set
            {
                if (Equals(_rejectedInfo, value)) return;
                _rejectedInfo = value;
                // RejectedInfo is compared by reference just like RückstellungInfo, and any
                // non-null value makes IsNew false.
                OnPropertyChanged(nameof(IsNew));
                OnPropertyChanged();
            }
        }

        [Display(Name = "Scandatum")]
        public DateTime? CreatedAt
        {
            get { return _createdAt; }
            set
            {
                if (_createdAt == value) return;
                _createdAt = value;
                OnPropertyChanged();
            }
        }

        public PersonListDto CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (Equals(_createdBy, value)) return;
                _createdBy = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until a value is assigned.
        /// </summary>
        public DateTime ModifiedAt
        {
            get { return _modifiedAt; }
            set
            {
                if (_modifiedAt == value) return;
                _modifiedAt = value;
                OnPropertyChanged();
            }
        }

        public PersonListDto ModifiedBy
        {
            get { return _modifiedBy; }
            set
            {
                if (Equals(_modifiedBy, value)) return;
                _modifiedBy = value;
                OnPropertyChanged();
            }
        }

        public bool CanAudit
        {
            get { return _canAudit; }
            set
            {
                if (_canAudit == value) return;
                _canAudit = value;
                OnPropertyChanged();
            }
        }

        public bool CanRestartOrRejectRechnung
        {
            get { return _canRestartOrRejectRechnung; }
            set
            {
                if (_canRestartOrRejectRechnung == value) return;
                _canRestartOrRejectRechnung = value;
                OnPropertyChanged();
            }
        }

        public ArchiveData ArchiveData
        {
            get { return _archiveData; }
            set
            {
                if (Equals(_archiveData, value)) return;
                _archiveData = value;
                OnPropertyChanged();
            }
        }

        public bool HasFullAccessToAbteilung
        {
            get { return _hasFullAccessToAbteilung; }
            set
            {
                if (_hasFullAccessToAbteilung == value) return;
                _hasFullAccessToAbteilung = value;
                OnPropertyChanged();
            }
        }

        public EskalationDto Eskalation
        {
            get { return _eskalation; }
            set
            {
                if (Equals(_eskalation, value)) return;
                _eskalation = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Labelled Betragsart and placed in the right header area together with Betrag and
        /// Währung.
        /// </summary>
        [Display(Name = "Betragsart", GroupName = "^", Order = 5)]
        [Term(Gender.Female)]
        [HeaderArea(HeaderArea.Right)]
        public bool IsNetto
        {
            get { return _isNetto; }
            set
            {
                if (_isNetto == value) return;
                _isNetto = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True only while Prüfung is null, AnFiBuÜbermittelt is false, RejectedInfo is null and
        /// IsAnyPrüfungOfRechnungFalse is false. Each of those four setters raises IsNew's
        /// notification, so any input added to this expression needs the same call in its setter.
        /// </summary>
        public bool IsNew => Prüfung == null && !AnFiBuÜbermittelt && RejectedInfo == null && !IsAnyPrüfungOfRechnungFalse;
    }


    /// <summary>
    /// A plain holder without change notification or an Equals override; the RejectedInfo setter
    /// therefore compares it by reference.
    /// </summary>
    public class RejectedInfo
    {
        public string Kommentar { get; set; }
        public DateTime Datum { get; set; }
        public PersonListDto Person { get; set; }
    }

    /// <summary>
    /// Same shape as RejectedInfo plus an optional Frist, and it is likewise compared by reference
    /// in its setter.
    /// </summary>
    public class RückstellungInfo
    {
        public string Kommentar { get; set; }
        public DateTime Datum { get; set; }
        public DateTime? Frist { get; set; }
        public PersonListDto Person { get; set; }
    }
}
