/*
 * Notification-enabled Prüfung escalation that takes its metadata from PrüfungseskalationDto. Per
 * its description, it is reached once invoices have stayed the set number of days in one Prüfung
 * step.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [MetadataType(typeof(PrüfungseskalationDto))]
    [System.ComponentModel.Description("Wird nach einer bestimmten Anzahl von Tagen erreicht, seit der sich die Rechnungen in einem bestimmten Prüfungsschritt befindet.")]
    public class PrüfungseskalationWithNotificationsDto : EskalationWithNotificationsDto
    {
    }
}
