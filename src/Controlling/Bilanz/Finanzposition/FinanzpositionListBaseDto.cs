/*
 * Abstract root of the Finanzposition and Finanzpositionsebene DTO tiers, holding the members
 * every tier shares: Präfix, HasFooterSum and AnzeigenFinanzrechnung. Each setter returns early on
 * an equal value, so a change notification is raised only on a real change. ForceShow has no
 * storage and only mirrors AnzeigenFinanzrechnung.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [KnownType(typeof(FinanzpositionListDto))]
    [KnownType(typeof(FinanzpositionPreviewBaseDto))]
    [KnownType(typeof(FinanzpositionsebeneListDto))]
    [EntityDisplay("Finanzposition", "Finanzpositionen", Gender.Female)]
    [BaseType(typeof(FinanzpositionDto))]
    public abstract class FinanzpositionListBaseDto : BusinessBaseObjectListDto, IHasFooterSum, IHasPräfix, IHasForceShowInControlling
    {
        private bool anzeigenFinanzrechnung;
        [Display(GroupName = "Steuerung", Name = "Anzeigen in Finanzrechnung", Order = 4)]
        public bool AnzeigenFinanzrechnung
        {
            get => anzeigenFinanzrechnung;
            set
            {
                if (anzeigenFinanzrechnung == value)
                    return;

                anzeigenFinanzrechnung = value;
                // ForceShow is derived from this flag and has no setter of its own, so its
                // notification has to be raised here. Without it, bindings to ForceShow would keep
                // showing the old value.
                OnPropertyChanged(nameof(ForceShow));
                OnPropertyChanged(nameof(AnzeigenFinanzrechnung));
            }
        }

        private string präfix;
        [Display(GroupName = "Stammdaten", Order = 2)]
        public string Präfix
        {
            get => präfix;
            set
            {
                if (string.Equals(präfix, value))
                    return;

                präfix = value;
                OnPropertyChanged(nameof(Präfix));
            }
        }

        private bool hasFooterSum;
        public bool HasFooterSum
        {
            get => hasFooterSum;
            set
            {
                if (hasFooterSum == value)
                    return;

                hasFooterSum = value;
                OnPropertyChanged(nameof(HasFooterSum));
            }
        }

        /// <summary>
        /// Computed on every read with no backing field, so setting AnzeigenFinanzrechnung to true
        /// makes this true as well.
        /// </summary>
        public bool ForceShow => AnzeigenFinanzrechnung;
    }
}
