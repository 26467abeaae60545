using System;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Importierte Istbuchung.
    /// </summary>
    [Serializable]
    public class IstImportbuchungDto : ImportbuchungDto
    {
    }
}
