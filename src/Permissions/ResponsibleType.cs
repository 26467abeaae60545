namespace Telrovik.BusinessObjects.Permissions
{
    /// <summary>
    /// Verantwortlichkeit einer Person für ein Objekt.
    /// </summary>
    public enum ResponsibleType
    {
        /// <summary>
        /// Implicit values 0 and 1. Reordering changes them.
        /// </summary>
        Verantwortlicher,
        Stellvertreter
    }
}
