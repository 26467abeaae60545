using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Fehler eines Imports oder einer Berechnung im Hintergrund.
    /// </summary>
    [Serializable, DataContract]
    public class ErrorInfo
    {
        /// <summary>
        /// The only member serialized for the client. It stays null when never set.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
