/*
 * Abstract base for archive configuration; KnownType registers the D3 and Windream subclasses for
 * serialization.
 */
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Archive
{
    [KnownType(typeof(D3RechnungConfigurationData))]
    [KnownType(typeof(WindreamRechnungConfigurationData))]
    public abstract class ArchiveRechnungConfigurationData
    {
        
    }
}
