using System;
using System.Runtime.Serialization;


namespace Telrovik.BusinessObjects.Archive
{
    [KnownType(typeof(D3OneArchiveData))]
    [KnownType(typeof(PathArchiveData))]
    [KnownType(typeof(D3OneArchiveData))]
    [KnownType(typeof(DocumentArchiveData))]
    [KnownType(typeof(DummyArchiveData))]
    [KnownType(typeof(PathArchiveData))]
    [Serializable]
    public class ArchiveData
    {
	}
}
