namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    /// <summary>
    /// Vorzeichen, mit dem eine Finanzposition ausgewiesen wird.
    /// </summary>
    public enum FinanzpositionVorzeichen
    {
        /// <summary>
        /// Positiv is 0, the default when no value is set.
        /// </summary>
        Positiv,
        Negativ
    }
}
