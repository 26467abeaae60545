using System;

namespace Telrovik.BusinessObjects.Permissions
{
    /// <summary>
    /// Erweiterte Rechte auf ein Objekt.
    /// </summary>
    [Flags]
    public enum ExtendedPermission
    {
        /// <summary>
        /// Flags: 3 means both rights. None must stay 0.
        /// </summary>
        None = 0,
        ErweiterterZugriff = 1,
        Vollzugriff = 2
    }
}
