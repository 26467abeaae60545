namespace Telrovik.BusinessObjects.Permissions
{
    /// <summary>
    /// Berechtigung einer Person.
    /// </summary>
    public enum PermissionAccess
    {
        /// <summary>
        /// Implicit values: Lesen 0, Schreiben 1. Reordering changes them.
        /// </summary>
        Lesen,
        Schreiben
    }
}
