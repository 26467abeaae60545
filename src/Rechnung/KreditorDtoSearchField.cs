using System;

namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Felder eines Kreditors, in denen gesucht wird.
    /// </summary>
    [Flags]
    public enum KreditorDtoSearchField
    {
        /// <summary>
        /// Flags enum: IdentNr | Name (value 3) searches both fields at once.
        /// </summary>
        None = 0,
        IdentNr = 1,
        Name = 2
    }
}
