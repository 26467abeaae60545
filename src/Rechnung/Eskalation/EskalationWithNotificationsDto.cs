/*
 * Abstract escalation base that adds who gets notified: four role flags plus explicit person and
 * group lists, all in a second display group. KnownType lists the four concrete
 * notification-enabled subclasses for data-contract serialization. Each setter skips equal values
 * and raises its notification through nameof, so renaming a property keeps the notified name in
 * sync.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Staff;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [DisplayGroup(2, "Benachrichtigungen")]
    [KnownType(typeof(GesamteskalationWithNotificationsDto))]
    [KnownType(typeof(PrüfungseskalationWithNotificationsDto))]
    [KnownType(typeof(SkontoeskalationWithNotificationsDto))]
    [KnownType(typeof(ZahlungseskalationWithNotificationsDto))]
    public abstract class EskalationWithNotificationsDto : EskalationDto
    {
        private bool notifyRechnungsverantwortlicher;
        private bool notifyAufteilungsverantwortliche;
        private bool notifyKostenstelle;
        private bool notifyPrüfungPermissioned;
        /// <summary>
        /// Null until assigned, which is distinct from an empty sequence.
        /// </summary>
        private IEnumerable<PersonListDto> persons;
        private IEnumerable<GroupListDto> groups;

        /// <summary>
        /// Display Order, not declaration order, sets the placement: Rechnungsverantwortlicher 1,
        /// Abteilung 2, Aufteilungsverantwortliche 3, Prüfungsberechtigte 4, Personen 5, Gruppen 6.
        /// </summary>
        [Display(GroupName = "Benachrichtigungen", Name = "Rechnungsverantwortlicher", Order = 1)]
        public bool NotifyRechnungsverantwortlicher
        {
            get { return notifyRechnungsverantwortlicher; }
            set
            {
                if (notifyRechnungsverantwortlicher == value)
                    return;

                notifyRechnungsverantwortlicher = value;
                OnPropertyChanged(nameof(NotifyRechnungsverantwortlicher));
            }
        }
        [Display(GroupName = "Benachrichtigungen", Name = "Aufteilungsverantwortliche", Order = 3)]
        public bool NotifyAufteilungsverantwortliche
        {
            get { return notifyAufteilungsverantwortliche; }
            set
            {
                if (notifyAufteilungsverantwortliche == value)
                    return;

                notifyAufteilungsverantwortliche = value;
                OnPropertyChanged(nameof(NotifyAufteilungsverantwortliche));
            }
        }
        /// <summary>
        /// The property is named NotifyKostenstelle but its Display name is Abteilung. Bindings use
        /// the property name, while the label comes from the attribute.
        /// </summary>
        [Display(GroupName = "Benachrichtigungen", Name = "Abteilung", Order = 2)]
        public bool NotifyKostenstelle
        {
            get { return notifyKostenstelle; }
            set
            {
                if (notifyKostenstelle == value)
                    return;

                notifyKostenstelle = value;
                OnPropertyChanged(nameof(NotifyKostenstelle));
            }
        }
        [Display(GroupName = "Benachrichtigungen", Name = "Prüfungsberechtigte", Order = 4)]
        public bool NotifyPrüfungPermissioned
        {
            get { return notifyPrüfungPermissioned; }
            set
            {
                if (notifyPrüfungPermissioned == value)
                    return;

                notifyPrüfungPermissioned = value;
                OnPropertyChanged(nameof(NotifyPrüfungPermissioned));
            }
        }
        [Display(GroupName = "Benachrichtigungen", Name = "Personen", Order = 5)]
        public IEnumerable<PersonListDto> Persons
        {
            get { return persons; }
            set
            {
                // Static Equals on two sequences is a reference test when the sequence type does
                // not override Equals. Changing the contents of the same list raises nothing, so
                // assign a new sequence to trigger a notification.
                if (Equals(persons, value))
                    return;

                persons = value;
                OnPropertyChanged(nameof(Persons));
            }
        }
        [Display(GroupName = "Benachrichtigungen", Name = "Gruppen", Order = 6)]
        public IEnumerable<GroupListDto> Groups
        {
            get { return groups; }
            set
            {
                // Uses the same reference test as Persons, so only a new sequence instance raises
                // a notification.
                if (Equals(groups, value))
                    return;

                groups = value;
                OnPropertyChanged(nameof(Groups));
            }
        }
    }
}
