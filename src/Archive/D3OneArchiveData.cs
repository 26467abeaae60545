/*
 * Archive reference that identifies a document by a DocumentId string.
 */
using System;

namespace Telrovik.BusinessObjects.Archive
{
    [Serializable]
    public class D3OneArchiveData : ArchiveData
    {
        public string DocumentId { get; set; }
    }
}
