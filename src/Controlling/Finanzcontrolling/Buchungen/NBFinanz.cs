namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Zuordnung einer Buchung zur Finanzrechnung.
    /// </summary>
    public enum NBFinanz
    {
        Keine
    }
}
