using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects
{
    /// <summary>
    /// Systemeinstellungen.
    /// </summary>
    [Serializable, DataContract]
    public class SystemSettingsDto
    {
    }
}
