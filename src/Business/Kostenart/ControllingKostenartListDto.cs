/*
 * Extends the Kostenart list row with a Soll flag and a Bilanzgruppe value. Both setters return
 * early when the value is unchanged, so OnPropertyChanged fires only on an actual change.
 */
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Business.Kostenstelle;

namespace Telrovik.BusinessObjects.Business.Kostenart {
    [Serializable]
    public class ControllingKostenartListDto : KostenartListDto {
        private bool _soll;
        public bool Soll { get => _soll; set { if (_soll == value) return; _soll = value; OnPropertyChanged(nameof(Soll)); } }

        /// <summary>
        /// Holds the balance group as the nested enum of BilanzpositionListBaseDto, the same enum
        /// type that KostenartDto.Validate compares.
        /// </summary>
        private BilanzpositionListBaseDto.Bilanzgruppe _bilanzgruppe;
        public BilanzpositionListBaseDto.Bilanzgruppe Bilanzgruppe { get => _bilanzgruppe; set { if (_bilanzgruppe == value) return; _bilanzgruppe = value; OnPropertyChanged(nameof(Bilanzgruppe)); } }
    }
}
