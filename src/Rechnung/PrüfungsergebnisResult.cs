namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Ergebnis einer Prüfung.
    /// </summary>
    public enum PrüfungsergebnisResult
    {
        /// <summary>
        /// Richtig is 0, so an unset result reads as Richtig.
        /// </summary>
        Richtig,
        Falsch
    }
}
