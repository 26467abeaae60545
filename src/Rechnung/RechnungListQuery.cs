/*
 * Serializable set of filter settings for a Rechnung list, each held in a private field behind a
 * property. Every setter compares the new value with the stored one. Only on a change does it
 * store the value and call OnPropertyChanged with the property name, so assigning the same value
 * raises no notification. What each filter means is decided by the code that reads it.
 */
using Telrovik.BusinessObjects.Common;
using System;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Rechnung
{
    [Serializable]
    public class RechnungListQuery : MinimalDto
    {
        private bool responsibleOnly;
        public bool ResponsibleOnly
        {
            get { return responsibleOnly; }
            set
            {
                if (responsibleOnly == value) return;
                responsibleOnly = value;
                OnPropertyChanged("ResponsibleOnly");
            }
        }
        private bool canAudit;
        public bool CanAudit
        {
            get { return canAudit; }
            set
            {
                if (canAudit == value) return;
                canAudit = value;
                OnPropertyChanged("CanAudit");
            }
        }
        private IEnumerable<int> prüfungenIds;
        public IEnumerable<int> PrüfungenIds
        {
            get { return prüfungenIds; }
            set
            {
                // The static object.Equals on two List<int> or int[] instances means reference
                // identity. Assigning a new list with the same numbers still notifies, while
                // changing the stored list in place notifies nothing.
                if (Equals(prüfungenIds, value)) return;
                prüfungenIds = value;
                OnPropertyChanged("PrüfungenIds");
            }
        }
        private int? kreditorNumber;
        public int? KreditorNumber
        {
            get { return kreditorNumber; }
            set
            {
                // The lifted == on int? treats two nulls as equal and null against any number as
                // unequal. Clearing an already empty filter raises nothing, while setting 0 over
                // null notifies.
                if (kreditorNumber == value) return;
                kreditorNumber = value;
                OnPropertyChanged("KreditorNumber");
            }
        }
        private int? auditorId;
        public int? AuditorId
        {
            get { return auditorId; }
            set
            {
                if (auditorId == value) return;
                auditorId = value;
                OnPropertyChanged("AuditorId");
            }
        }
        private IEnumerable<int> passedPrüfungenIds;
        public IEnumerable<int> PassedPrüfungenIds
        {
            get { return passedPrüfungenIds; }
            set
            {
                if (Equals(passedPrüfungenIds, value)) return;
                passedPrüfungenIds = value;
                OnPropertyChanged("PassedPrüfungenIds");
            }
        }
        private PrüfungsergebnisResult? prüfungsergebnis;
        public PrüfungsergebnisResult? Prüfungsergebnis
        {
            get { return prüfungsergebnis; }
            set
            {
                // The nullable enum compares the same way, so null against null counts as no
                // change.
                if (prüfungsergebnis == value) return;
                prüfungsergebnis = value;
                OnPropertyChanged("Prüfungsergebnis");
            }
        }
        private bool withEskalationOnly;
        public bool WithEskalationOnly
        {
            get { return withEskalationOnly; }
            set
            {
                if (withEskalationOnly == value) return;
                withEskalationOnly = value;
                OnPropertyChanged("WithEskalationOnly");
            }
        }
        private bool deferredOnly;
        public bool DeferredOnly
        {
            get { return deferredOnly; }
            set
            {
                if (deferredOnly == value) return;
                deferredOnly = value;
                OnPropertyChanged("DeferredOnly");
            }
        }
    }
}
