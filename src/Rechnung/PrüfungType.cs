namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Art einer Prüfung.
    /// </summary>
    public enum PrüfungType
    {
        /// <summary>
        /// Rechnungsprüfung is 0 and so is the enum's default value.
        /// </summary>
        Rechnungsprüfung,
        Aufteilungsprüfung
    }
}
