/*
 * Configuration subclass naming a server, a document type id, a string-to-string property mapping
 * and fixed values of any type, plus two fixed field keys as constants.
 */
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Archive
{
    public class WindreamRechnungConfigurationData : ArchiveRechnungConfigurationData
    {
        public const string IsGutschriftField = "0094F132";
        public const string DiscriminatorField = "7EC49B25";

        public string ServerName { get; set; }

        public int RechnungDocumentTypeId { get; set; }

        public Dictionary<string, string> PropertyMapping { get; set; }

        public Dictionary<string, object> FixedValues { get; set; }
    }
}
