/*
 * Adds the Kontengruppe and Bemerkung text fields on top of FinanzpositionPreviewBaseDto and is
 * the shared base of FinanzpositionDto and FinanzpositionsebeneDto. The KnownType entries let a
 * DataContractSerializer rebuild either subclass wherever this type is declared.
 */
using Telrovik.BusinessObjects.Business;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [KnownType(typeof(FinanzpositionDto))]
    [KnownType(typeof(FinanzpositionsebeneDto))]
    public class FinanzpositionBaseDto : FinanzpositionPreviewBaseDto, IBusinessBaseObjectDto
    {
        private string kontengruppe;

        [Display(GroupName = "Stammdaten", Order = 3)]
        public string Kontengruppe
        {
            get => kontengruppe;
            set
            {
                // string.Equals is ordinal and accepts nulls, so setting null over null is no
                // change, but setting an empty string over null is a change and raises the
                // notification.
                if (string.Equals(kontengruppe, value))
                    return;

                kontengruppe = value;
                OnPropertyChanged(nameof(Kontengruppe));
            }
        }

        private string beziehungsmotiv;
        [Display(GroupName = "Bemerkung", Order = 1)]
        [DataType(DataType.MultilineText)]
        public string Bemerkung
        {
            get => beziehungsmotiv;
            set
            {
                if (string.Equals(beziehungsmotiv, value))
                    return;

                beziehungsmotiv = value;
                OnPropertyChanged(nameof(Bemerkung));
            }
        }
    }
}
