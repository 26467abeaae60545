/*
 * Sends the server's version text to clients as a serialized data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects
{
    /// <summary>
    /// Angaben zum Server.
    /// </summary>
    [Serializable, DataContract]
    public class ServerInfo
    {
        [DataMember]
        public string Version { get; set; }
    }
}
