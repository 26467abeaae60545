namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Zahlungsart einer Rechnung.
    /// </summary>
    public enum PaymentMethod
    {
        /// <summary>
        /// First member, so Überweisung is the default value (0).
        /// </summary>
        Überweisung,
        /// <summary>
        /// Externer Zahlungsdienstleister.
        /// </summary>
        Sonstige
    }
}
