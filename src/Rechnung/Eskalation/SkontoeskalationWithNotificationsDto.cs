/*
 * Notification-enabled Skonto escalation that takes its metadata from SkontoeskalationDto. Its
 * description says it is reached when a Skonto deadline expires within the set number of days.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [MetadataType(typeof(SkontoeskalationDto))]
    [System.ComponentModel.Description("Wird erreicht, wenn eine Skontogrenze in einer bestimmten Anzahl von Tagen abläuft.")]
    public class SkontoeskalationWithNotificationsDto : EskalationWithNotificationsDto
    {
    }
}
