/*
 * Configuration subclass holding a string-to-int property map, a short document type and int-keyed
 * filters, plus two fixed field keys as constants.
 */
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Archive
{
    public class D3RechnungConfigurationData : ArchiveRechnungConfigurationData
    {
        public const string IsGutschriftField = "E028453E";
        public const string DiscriminatorField = "81A3B9E3";

        public Dictionary<string, int> PropertyDictionary { get; set; }
        public string DocTypeShort { get; set; }
        public Dictionary<int, string> Filters { get; set; }
        
    }
}
