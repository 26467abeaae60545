/*
 * Abstract base shared by KontengruppeDto and KostenartDto that adds two free-text notes on top of
 * the preview data. The KnownType attributes let a data-contract serializer accept either subclass
 * where this base type is declared.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.Shared;



namespace Telrovik.BusinessObjects.Business.Kostenart {
    [KnownType(typeof(KontengruppeDto))]
    [KnownType(typeof(KostenartDto))]
    [Serializable]
    public abstract class KostenartBaseDto : KostenartPreviewBaseDto, IBusinessBaseObjectDto {

        /// <summary>
        /// The setters use ordinal string equality, so a change in letter case alone counts as a
        /// change and raises notification, while assigning identical text again is ignored.
        /// </summary>
        private string _interneHinweise;
        [Display(Order = 1, GroupName = "Bemerkung")]
        [DataType(DataType.MultilineText)]
        public string InterneHinweise { get => _interneHinweise; set { if (string.Equals(_interneHinweise, value, StringComparison.Ordinal)) return; _interneHinweise = value; OnPropertyChanged(nameof(InterneHinweise)); } }

        private string _bemerkung;
        public string Bemerkung { get => _bemerkung; set { if (string.Equals(_bemerkung, value, StringComparison.Ordinal)) return; _bemerkung = value; OnPropertyChanged(nameof(Bemerkung)); } }

    }
}
