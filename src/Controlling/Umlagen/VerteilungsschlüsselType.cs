namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
    /// <summary>
    /// Objekttyp, auf den ein Verteilungsschlüssel verteilt.
    /// </summary>
    public enum VerteilungsschlüsselType
    {
        /// <summary>
        /// Compared in VerteilungsschlüsselListDto equality and hash.
        /// </summary>
        Kostenstelle,
        Kostenträger
    }
}
