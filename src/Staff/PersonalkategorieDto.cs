/*
 * Personalkategorie record with a required name of up to 100 characters, a sort value exposed
 * through IHasOrder as Order, and a decimal Verteilung. Each setter notifies only on a change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Attributes;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [DataContract]
    [EntityDisplay(singular: "Personalkategorie", plural: "Personalkategorien", gender: Gender.Female)]
    public class PersonalkategorieDto : MinimalDto, IHasOrder
    {
        private string _name;

        [DataMember]
        [Required]
        [MaxLength(100)]
        [DisplayPart(1)]
        [Display(Order = 1)]
        public string Name
        {
            get { return _name; }
            set { if (!string.Equals(_name, value, StringComparison.Ordinal)) { _name = value; OnPropertyChanged("Name"); } }
        }

        private int _sortierung;

        [DataMember]
        public int Sortierung
        {
            get { return _sortierung; }
            // Order is computed from Sortierung, so both names are notified; listeners bound to
            // Order would otherwise not see the new value.
            set { if (_sortierung != value) { _sortierung = value; OnPropertyChanged("Order"); OnPropertyChanged("Sortierung"); } }
        }

        public int Order => Sortierung;

        private decimal _verteilung;

        [DataMember]
        [Display]
        public decimal Verteilung
        {
            get { return _verteilung; }
            // decimal.Equals compares numerically, so setting 1.00 over 1.0 raises no
            // notification.
            set { if (!decimal.Equals(_verteilung, value)) { _verteilung = value; OnPropertyChanged("Verteilung"); } }
        }

    }
}
