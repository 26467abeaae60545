using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Gemeinsame Basis der Plan- und Forecastbuchungen.
    /// </summary>
    [KnownType(typeof(PlanbuchungDto))]
    [KnownType(typeof(ForecastbuchungDto))]
    [Serializable]
    public abstract class PlanungsbuchungDto : BuchungDto
    {
    }
}
