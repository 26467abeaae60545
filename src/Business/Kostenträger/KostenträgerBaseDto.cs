/*
 * Abstract layer between the cost-object preview base and its editable subclasses, adding only a
 * multiline Bemerkung text shown at order 1 in the Bemerkung group.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Business.Kostenträger
{
    [Serializable]
    [KnownType(typeof(KostenträgerDto))]
    [KnownType(typeof(GeschäftsfeldDto))]
    public abstract class KostenträgerBaseDto : KostenträgerPreviewBaseDto, IBusinessBaseObjectDto
    {
        #region Properties

        private string  bemerkung;
        [Display(GroupName = "Bemerkung", Order = 1)]
        [DataType(DataType.MultilineText)]
        public string Bemerkung
        {
            get { return this.bemerkung; }
            set
            {
                // Ordinal comparison means a change in letter case alone, or from null to an empty
                // string, still notifies.
                if (!string.Equals(this.bemerkung, value, StringComparison.Ordinal))
                {
                    this.bemerkung = value;
                    OnPropertyChanged(nameof(Bemerkung));
                }
            }
        }

        #endregion
    }
}
