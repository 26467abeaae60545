/*
 * Declares the data types for events raised on a Rechnung and for notification settings, plus the
 * SteuerschlüsselDto. RechnungEvents pairs a Rechnung preview with its events. Each RechnungEvent
 * names the event, its receivers, the person who triggered it and an AufteilungId. Three
 * subclasses add a Prüfungsergebnis, a RückstellungInfo or a comment. SteuerschlüsselDto follows
 * the change-notifying pattern of MinimalDto, and its validation attributes bound the key and the
 * rate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using Telrovik.BusinessObjects.Business;

namespace Telrovik.BusinessObjects.Rechnung
{
    public class NotificationConfiguration
    {
        public NotificationEvents ImmediateNotifications { get; set; }

        public NotificationEvents DailyNotifications { get; set; }
    }

    /// <summary>
    /// Parent type.
    /// </summary>
    /// <see href="https://msdn.microsoft.com/en-us/library/bb546184(v=vs.110).aspx#Anchor_1"/>
    [KnownType(typeof(RechnungEventWithPrüfungsergebnis))]
    [KnownType(typeof(RechnungEventWithRückstellungInfo))]
    [KnownType(typeof(RechnungEventWithComment))]
    public class RechnungEvent
    {
        public NotificationEvents Event { get; set; }

        public IEnumerable<PersonWithEMailListDto> Receivers { get; set; }

        public PersonListDto TriggeredBy { get; set; }

        public int AufteilungId { get; set; }
    }

    public class RechnungEvents
    {
        public RechnungPreviewDto Rechnung { get; set; }

        public IEnumerable<RechnungEvent> Events { get; set; }
    }

    /// <summary>
    /// Event with description.
    /// </summary>
    public class RechnungEventWithComment : RechnungEvent
    {
        public string Comment { get; set; }
    }

    public class RechnungEventWithPrüfungsergebnis : RechnungEvent
    {
        public PrüfungsergebnisDto Prüfungsergebnis { get; set; }
    }

    public class RechnungEventWithRückstellungInfo : RechnungEvent
    {
        public RückstellungInfo RückstellungInfo { get; set; }
    }

    [Serializable]
    [EntityDisplay("Steuerschlüssel", "Steuerschlüssel", Gender.Male)]
    public class SteuerschlüsselDto : MinimalDto, IHasDeletedState
    {
        private string name;

        [Required]
        [Display(Order = 1)]
        [DisplayPart(2)]
        public string Name
        {
            get => name;
            set
            {
                if (!string.Equals(name, value, StringComparison.Ordinal))
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        private int schlüssel;

        [Required]
        [Range(0, 999)]
        [Display(Order = 2, Name = "Steuerschlüssel")]
        [DisplayPart(3)]
        public int Schlüssel
        {
            get => schlüssel;
            set
            {
                if (schlüssel != value)
                {
                    schlüssel = value;
                    OnPropertyChanged("Schlüssel");
                }
            }
        }

        private decimal steuersatz;

        [Required]
        [Range(typeof(decimal), "0", "1", ErrorMessage = "Der Steuersatz muss zwischen 0% und 100% liegen.")]
        [Display(Order = 3)]
        [DisplayFormat(DataFormatString = "P0")]
        [DisplayPart(1)]
        public decimal Steuersatz
        {
            get => steuersatz;
            set
            {
                // Decimal equality ignores scale, so setting 0.190 over 0.19 counts as no change
                // and raises nothing.
                if (!decimal.Equals(steuersatz, value))
                {
                    steuersatz = value;
                    OnPropertyChanged("Steuersatz");
                }
            }
        }

        private Telrovik.BusinessObjects.Business.Steuertyp typ;

        [Display(Order = 4, Name = "Steuertyp")]
        public Telrovik.BusinessObjects.Business.Steuertyp Typ
        {
            get => typ;
            set
            {
                // Typ is an enum, so this is a plain value comparison; assigning the same member
                // raises no notification.
                if (typ != value)
                {
                    typ = value;
                    OnPropertyChanged("Typ");
                }
            }
        }

        private bool isDeleted;

        /// <summary>
        /// IsDeleted implements IHasDeletedState and has no Display attribute, so the display order
        /// and captions here do not cover it.
        /// </summary>
        public bool IsDeleted
        {
            get => isDeleted;
            set
            {
                if (isDeleted != value)
                {
                    isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        public override string ToString()
        {
            // Formats with the current culture; with Steuersatz 0.19 and Name "Standard", en-US
            // gives "19% Standard". A null Name leaves only the rate and a trailing space.
            return $"{Steuersatz:P0} {Name}";
        }
    }
}
