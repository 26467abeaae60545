namespace Telrovik.BusinessObjects.Permissions
{
    /// <summary>
    /// Berechtigung einer Gruppe.
    /// </summary>
    public enum GroupPermissionAccess
    {
        /// <summary>
        /// Implicit values: Lesen 0, Schreiben 1. Reordering changes them.
        /// </summary>
        Lesen,
        Schreiben
    }
}
