/*
 * Concrete overall escalation that uses only the inherited day count and colour.
 */
using Telrovik.BusinessObjects.Attributes;
using System;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [EntityDisplay("Gesamteskalation", "Gesamteskalationen", Gender.Female)]
    public class GesamteskalationDto : EskalationDto
    {
    }
}
