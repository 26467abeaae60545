/*
 * Notification-enabled overall escalation that takes its metadata from GesamteskalationDto. Its
 * description says it is reached a set number of days after the scan date.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [MetadataType(typeof(GesamteskalationDto))]
    [System.ComponentModel.Description("Wird nach einer bestimmten Anzahl von Tagen seit dem Scandatum erreicht.")]
    public class GesamteskalationWithNotificationsDto : EskalationWithNotificationsDto
    {
    }
}
