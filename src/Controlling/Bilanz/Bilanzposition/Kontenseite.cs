namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
    /// <summary>
    /// Seite eines Kontos.
    /// </summary>
    public enum Kontenseite
    {
        /// <summary>
        /// Soll is 0 and so the default of an unset field.
        /// </summary>
        Soll,
        Haben
    }
}
