/*
 * Concrete Prüfung escalation with no members of its own. Its description sets how many days in
 * the same Prüfung step pass before notifications are sent.
 */
using Telrovik.BusinessObjects.Attributes;
using System;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [EntityDisplay("Prüfungseskalation", "Prüfungseskalationen", Gender.Female)]
    [System.ComponentModel.Description("Legt fest, nach wie vielen Tagen im gleichen Prüfungsschritt Benachrichtigungen verschickt werden.")]
    public class PrüfungseskalationDto : EskalationDto
    {
    }
}
