/*
 * Archive reference given by a Guid token plus a file name.
 */
using System;

namespace Telrovik.BusinessObjects.Archive
{
    [Serializable]
    public class DocumentArchiveData : ArchiveData
    {
        public Guid Token { get; set; }

        public string FileName { get; set; }
    }
}
