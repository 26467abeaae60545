/*
 * Notification-enabled payment escalation that takes its metadata from ZahlungseskalationDto. Its
 * description says it is reached when the payment deadline expires within the set number of days
 * or has already passed.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [MetadataType(typeof(ZahlungseskalationDto))]
    [System.ComponentModel.Description("Wird erreicht, wenn die Zahlungsfrist in einer bestimmten Anzahl von Tagen abläuft oder bereits abgelaufen ist.")]
    public class ZahlungseskalationWithNotificationsDto : EskalationWithNotificationsDto
    {
    }
}
