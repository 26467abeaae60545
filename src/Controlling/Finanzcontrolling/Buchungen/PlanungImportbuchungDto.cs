using System;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Importierte Plan- oder Forecastbuchung.
    /// </summary>
    [Serializable]
    public class PlanungImportbuchungDto : ImportbuchungDto
    {
    }
}
