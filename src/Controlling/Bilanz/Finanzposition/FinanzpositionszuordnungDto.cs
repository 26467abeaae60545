/*
 * Abstract base of the Finanzposition assignments, holding the Inhalt selection and the
 * Vorzeichenumkehr flag. Subclasses add the assigned item, such as a FinanzpositionListDto.
 * Validation rejects any assignment whose Inhalt is still None.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [KnownType(typeof(FinanzpositionszuordnungFinanzpositionDto))]
    [KnownType(typeof(FinanzpositionszuordnungKostenartDto))]
    [EntityDisplay("Finanzpositionszuordnung", Gender.Female)]
    public abstract class FinanzpositionszuordnungDto : MinimalDto, IValidatableObject
    {
        /// <summary>
        /// Because of Flags, Saldo equals Soll | Haben (1 | 2 = 3), so a HasFlag(Soll) or
        /// HasFlag(Haben) check is also true for Saldo.
        /// </summary>
        [Flags]
        public enum ZuordnungInhalt
        {
            /// <summary>
            /// Marked non-browsable, yet it is still the default value of every new Inhalt.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            None = 0,
            Soll = 1,
            Haben = 2,
            Saldo = 3
        }

        private bool vorzeichenumkehr;

        [Display(Order = 2, Name = "", Description = "Vorzeichen umkehren")]
        public bool Vorzeichenumkehr
        {
            get => vorzeichenumkehr;
            set
            {
                if (vorzeichenumkehr == value)
                    return;

                vorzeichenumkehr = value;
                OnPropertyChanged(nameof(Vorzeichenumkehr));
            }
        }

        private ZuordnungInhalt inhalt;

        [Display(Order = 3)]
        public ZuordnungInhalt Inhalt
        {
            get => inhalt;
            set
            {
                if (inhalt == value)
                    return;

                inhalt = value;
                OnPropertyChanged(nameof(Inhalt));
            }
        }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Only the zero value is rejected. A fresh instance fails until Inhalt is set, while
            // any non-zero value passes, even one outside the named members.
            if (Inhalt == default)
                yield return new ValidationResult($"Der Inhalt muss ausgewählt werden.", new[] { nameof(Inhalt) });
        }
    }
}
