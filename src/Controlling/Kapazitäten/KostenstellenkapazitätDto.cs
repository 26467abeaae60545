/*
 * Holds a Fraction share for one Kostenstelle together with the KapazitätsverteilungDto entries
 * placed under it, plus creation and modification audit fields. Each setter compares against the
 * stored value and returns early when they are equal; otherwise it stores the value and raises
 * OnPropertyChanged. Unlike KapazitätsverteilungDto, it implements no IValidatableObject of its
 * own.
 */
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
using System;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
    [Serializable]
    public class KostenstellenkapazitätDto : Dto, IHasChangeData
    {
        private Fraction anteil;
        public Fraction Anteil
        {
            get => anteil;
            set
            {
                // Compared with Fraction's == operator, so what counts as unchanged is decided by
                // Fraction.
                if (anteil == value)
                    return;
                anteil = value;
                OnPropertyChanged(nameof(Anteil));
            }
        }

        private KostenstelleListDto kostenstelle;
        public KostenstelleListDto Kostenstelle
        {
            get => kostenstelle;
            set
            {
                if (object.Equals(kostenstelle, value))
                    return;
                kostenstelle = value;
                OnPropertyChanged(nameof(Kostenstelle));
            }
        }

        private IEnumerable<KapazitätsverteilungDto> verteilungen;
        public IEnumerable<KapazitätsverteilungDto> Verteilungen
        {
            get => verteilungen;
            set
            {
                // Ordinary lists and arrays compare by reference. Swapping in a new collection
                // with the same entries raises the notification, while changing items inside the
                // current collection raises none.
                if (object.Equals(verteilungen, value))
                    return;
                verteilungen = value;
                OnPropertyChanged(nameof(Verteilungen));
            }
        }

        private DateTime? createdAt;
        public DateTime? CreatedAt
        {
            get => createdAt;
            set
            {
                // Two nulls are equal, so clearing an unset date is silent.
                if (Nullable.Equals(createdAt, value))
                    return;
                createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }

        private PersonListDto createdBy;
        public PersonListDto CreatedBy
        {
            get => createdBy;
            set
            {
                if (object.Equals(createdBy, value))
                    return;
                createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        private DateTime modifiedAt;
        public DateTime ModifiedAt
        {
            get => modifiedAt;
            set
            {
                // Compares ticks only, so a value differing just in DateTimeKind is not a change.
                // A new instance holds DateTime.MinValue.
                if (DateTime.Equals(modifiedAt, value))
                    return;
                modifiedAt = value;
                OnPropertyChanged(nameof(ModifiedAt));
            }
        }

        private PersonListDto modifiedBy;
        public PersonListDto ModifiedBy
        {
            get => modifiedBy;
            set
            {
                if (object.Equals(modifiedBy, value))
                    return;
                modifiedBy = value;
                OnPropertyChanged(nameof(ModifiedBy));
            }
        }
    }
}
