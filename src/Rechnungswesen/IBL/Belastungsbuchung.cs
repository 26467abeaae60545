/*
 * Represents one Belastungsbuchung: a Betrag with a required Text, a required Kostenstelle and a
 * Kostenträger and Projekt that carry no Required mark. Setters raise OnPropertyChanged only on a
 * real change. Equals and GetHashCode give the booking value semantics over Id and the five data
 * properties. Unlike the Auftrag entries, Equals does not call base.Equals but compares Id itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Controlling.IBL;

namespace Telrovik.BusinessObjects.Rechnungswesen.IBL
{
    [Serializable]
    [EntityDisplay(
        "Belastungsbuchung",
        "Belastungsbuchungen",
        Gender.Female)]
    public class Belastungsbuchung : MinimalDto
    {
        //// Public Properties

        [Display(
            GroupName = "Belastungsbuchung")]
        [DataType(DataType.Currency)]
        public decimal Betrag
        {
            // Not marked Required, since a decimal always has a value; an unset Betrag reads 0.
            get => _betrag;
            set
            {
                if (Equals(_betrag, value))
                    return;
                _betrag = value;
                OnPropertyChanged(nameof(Betrag));
            }
        }

        [Display(
            GroupName = "Belastungsbuchung")]
        [Required()]
        public string Text
        {
            get => _text;
            set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal))
                    return;
                _text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        [Display(
            GroupName = "Belastungsbuchung")]
        [Required()]
        public KostenstelleListDto Kostenstelle
        {
            get => _kostenstelle;
            set
            {
                if (Equals(_kostenstelle, value))
                    return;
                _kostenstelle = value;
                OnPropertyChanged(nameof(Kostenstelle));
            }
        }

        [Display(
            GroupName = "Belastungsbuchung")]
        public KostenträgerListDto Kostenträger
        {
            get => _kostenträger;
            set
            {
                if (Equals(_kostenträger, value))
                    return;
                _kostenträger = value;
                OnPropertyChanged(nameof(Kostenträger));
            }
        }

        [Display(
            GroupName = "Belastungsbuchung")]
        public ProjektListDto Projekt
        {
            get => _projekt;
            set
            {
                if (Equals(_projekt, value))
                    return;
                _projekt = value;
                OnPropertyChanged(nameof(Projekt));
            }
        }

        //// Public Methods

        public override bool Equals(object obj)
        {
            // Equal only to another Belastungsbuchung with the same Id, Betrag, Text and cost
            // assignments. Betrag uses decimal ==, so 5.0 and 5.00 match, and Text uses ordinal
            // string ==. The three references go through object.Equals, which treats two nulls as
            // equal and otherwise defers to each type's own Equals.
            return obj is Belastungsbuchung dto
                   && dto.Id == Id
                   && dto.Betrag == Betrag
                   && dto.Text == Text
                   && Equals(dto.Kostenstelle, Kostenstelle)
                   && Equals(dto.Kostenträger, Kostenträger)
                   && Equals(dto.Projekt, Projekt);
        }

        public override int GetHashCode()
        {
            // Id is left out of the hash although Equals checks it. This stays consistent because
            // equal instances still share the five hashed values, and equal decimals such as 5.0
            // and 5.00 give the same hash code. The arithmetic wraps on overflow under C#'s
            // default unchecked context.
            var hashCode = -1907633549;
            hashCode = hashCode * -1521134295 + Betrag.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Text);
            hashCode = hashCode * -1521134295 + EqualityComparer<KostenstelleListDto>.Default.GetHashCode(Kostenstelle);
            hashCode = hashCode * -1521134295 + EqualityComparer<KostenträgerListDto>.Default.GetHashCode(Kostenträger);
            hashCode = hashCode * -1521134295 + EqualityComparer<ProjektListDto>.Default.GetHashCode(Projekt);
            return hashCode;
        }

        //// Private Members

        // Backfield fields
        private decimal _betrag;
        private string _text;
        private KostenstelleListDto _kostenstelle;
        private KostenträgerListDto _kostenträger;
        private ProjektListDto _projekt;
    }
}
