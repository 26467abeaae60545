namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
    /// <summary>
    /// Hochrechnung, mit der eine Umlageberechnung läuft.
    /// </summary>
    public enum Hochrechnung
    {
        /// <summary>
        /// The only defined value.
        /// </summary>
        Keine
    }
}
