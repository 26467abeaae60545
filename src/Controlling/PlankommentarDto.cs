/*
 * Holds a comment tied to a BasisDto, with two text fields, creation and modification stamps, and
 * references to a Bilanzposition and a Kostenart. Every setter returns early when the new value
 * equals the current one. Otherwise it stores the value and raises a change notification carrying
 * the property name, so bound views refresh only on real changes.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Controlling
{
    [Serializable]
    [EntityDisplay("Kommentar", "Kommentare", Gender.Male)]
    public class PlankommentarDto : Dto, IHasChangeData
    {
        private BasisDto basis;
        private string beschreibung;
        private string bemerkung;
        private DateTime? createdAt;
        private PersonListDto createdBy;
        /// <summary>
        /// Unlike createdAt, this field is not nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime modifiedAt;
        private PersonListDto modifiedBy;
        private BilanzpositionListBaseDto bilanzposition;
        private KostenartListDto kostenart;

        public BasisDto Basis
        {
            get { return basis; }
            set
            {
                // Uses the == operator rather than Equals, so any Equals override on BasisDto is
                // not consulted unless == is overloaded as well.
                if (basis == value)
                    return;

                basis = value;
                OnPropertyChanged(nameof(Basis));
            }
        }

        public string Beschreibung
        {
            get { return beschreibung; }
            set
            {
                // The comparison is ordinal and case-sensitive, and null differs from an empty
                // string, so switching between the two raises a notification.
                if (string.Equals(beschreibung, value, StringComparison.Ordinal))
                    return;

                beschreibung = value;
                // The property name is passed as a literal here, so renaming the property also
                // requires updating this string.
                OnPropertyChanged("Beschreibung");
            }
        }

        public string Bemerkung
        {
            get { return bemerkung; }
            set
            {
                if (string.Equals(bemerkung, value, StringComparison.Ordinal))
                    return;

                bemerkung = value;
                OnPropertyChanged("Bemerkung");
            }
        }

        public DateTime? CreatedAt
        {
            get { return createdAt; }
            set
            {
                // Nullable.Equals treats two nulls as equal and otherwise compares the contained
                // values.
                if (Nullable.Equals(createdAt, value))
                    return;

                createdAt = value;
                OnPropertyChanged("CreatedAt");
            }
        }

        public PersonListDto CreatedBy
        {
            get { return createdBy; }
            set
            {
                // Static Equals handles nulls and then defers to PersonListDto's Equals. An equal
                // but distinct instance therefore raises no notification.
                if (Equals(createdBy, value))
                    return;

                createdBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }

        public DateTime ModifiedAt
        {
            get { return modifiedAt; }
            set
            {
                // DateTime.Equals compares ticks only, so a value with the same tick count but a
                // different Kind raises no notification.
                if (DateTime.Equals(modifiedAt, value))
                    return;

                modifiedAt = value;
                OnPropertyChanged("ModifiedAt");
            }
        }

        public PersonListDto ModifiedBy
        {
            get { return modifiedBy; }
            set
            {
                if (Equals(modifiedBy, value))
                    return;

                modifiedBy = value;
                OnPropertyChanged("ModifiedBy");
            }
        }
        
        public BilanzpositionListBaseDto Bilanzposition
        {
            get { return bilanzposition; }
            set
            {
                if (Equals(bilanzposition, value))
                    return;

                bilanzposition = value;
                OnPropertyChanged("Bilanzposition");
            }
        }

        public KostenartListDto Kostenart
        {
            get { return kostenart; }
            set
            {
                if (Equals(kostenart, value))
                    return;

                kostenart = value;
                OnPropertyChanged("Kostenart");
            }
        }
    }
}
