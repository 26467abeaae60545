using System;

namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Ereignisse einer Rechnung, über die benachrichtigt wird.
    /// </summary>
    [Flags]
    public enum NotificationEvents
    {
        /// <summary>
        /// None is zero, so it means that no event is selected.
        /// </summary>
        None = 0
    }
}
