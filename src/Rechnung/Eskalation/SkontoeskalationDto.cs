/*
 * Concrete Skonto escalation that uses only the inherited day count and colour.
 */
using Telrovik.BusinessObjects.Attributes;
using System;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [EntityDisplay("Skontoeskalation", "Skontoeskalation", Gender.Female)]
    public class SkontoeskalationDto : EskalationDto
    {
    }
}
