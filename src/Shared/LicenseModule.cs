namespace Telrovik.Shared
{
    /// <summary>
    /// Lizenzierbare Module des Produkts.
    /// </summary>
    public enum LicenseModule
    {
        /// <summary>
        /// Members are numbered by position, so reordering them changes their numeric values.
        /// </summary>
        Controlling,
        Finance,
        Invoicing,
        Rechnung,
        Projektmanagement,
        DetaillierteKostenartenplanung
    }
}
