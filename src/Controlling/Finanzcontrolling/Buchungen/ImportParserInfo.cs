/*
 * A serializable data contract that carries a parser's name, the file extensions it applies to,
 * and a flag marking it as the default.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    [DataContract]
    public class ImportParserInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public IEnumerable<string> FileExtensions { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }
    }
}
