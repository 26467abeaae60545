/*
 * Adds no members to BuchungDto, only its own serializable type plus display names, gender and
 * icon color.
 */
using System;
using Telrovik.BusinessObjects.Attributes;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    [EntityDisplay("Istbuchung", "Istbuchungen", Gender.Female, IconColorHex = "#5A0033")]
    [Serializable]
    public class IstbuchungDto : BuchungDto
    {
    }
}
