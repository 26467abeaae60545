/*
 * Archive reference holding a sequence of document ids, with value equality defined over that
 * sequence.
 */
using System;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Archive
{
    [Serializable]
    public class DummyArchiveData : ArchiveData
    {
        public IEnumerable<string> DocumentIds { get; set; }

        public override bool Equals(object obj)
        {
            // Another DummyArchiveData is equal only when its DocumentIds yield the same strings
            // in the same order, so both sequences are enumerated to the end or to the first
            // difference.
            return obj is DummyArchiveData data && System.Linq.Enumerable.SequenceEqual(this.DocumentIds, data.DocumentIds);
        }

        public override int GetHashCode()
        {
            return 1740294862 + System.Collections.Generic.EqualityComparer<System.Collections.Generic.IEnumerable<string>>.Default.GetHashCode(this.DocumentIds);
        }
    }
}
