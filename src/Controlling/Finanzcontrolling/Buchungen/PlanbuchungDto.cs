/*
 * Adds no members to PlanungsbuchungDto; KnownType lets data-contract serialization accept
 * ArtikelplanbuchungDto wherever this type is declared.
 */
using System;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    [EntityDisplay("Planbuchung", "Planbuchungen", Gender.Female, IconColorHex = "#5A0033")]
    [KnownType(typeof(ArtikelplanbuchungDto))]
    [Serializable]
    public class PlanbuchungDto : PlanungsbuchungDto
    {
    }
}
