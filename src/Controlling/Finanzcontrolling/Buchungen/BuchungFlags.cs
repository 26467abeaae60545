using System;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Kennzeichen einer Buchung.
    /// </summary>
    [Flags]
    public enum BuchungFlags
    {
        None = 0
    }
}
