namespace Telrovik.BusinessObjects.Attachments
{
    /// <summary>
    /// Bearbeitungsstand einer Aufgabe.
    /// </summary>
    public enum TaskStatus
    {
        /// <summary>
        /// Offen is 0, so an unset TaskStatus reads as open.
        /// </summary>
        Offen,
        Erledigt
    }
}
