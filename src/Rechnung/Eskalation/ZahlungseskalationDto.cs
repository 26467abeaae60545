/*
 * Concrete payment escalation that uses only the inherited day count and colour.
 */
using Telrovik.BusinessObjects.Attributes;
using System;

namespace Telrovik.BusinessObjects.Rechnung.Eskalation
{
    [Serializable]
    [EntityDisplay("Zahlungseskalation", "Zahlungseskalationen", Gender.Female)]
    public class ZahlungseskalationDto : EskalationDto
    {
    }
}
