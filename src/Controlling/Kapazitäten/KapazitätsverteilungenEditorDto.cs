/*
 * Editor payload pairing the Kostenstellenkapazität list with a CanCreate flag. It carries no
 * serialization attributes.
 */
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
    public class KapazitätsverteilungenEditorDto
    {
        public IEnumerable<KostenstellenkapazitätDto> Kapazitäten { get; set; }
        public bool CanCreate { get; set; }
    }
}
