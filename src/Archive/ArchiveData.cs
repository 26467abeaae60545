/*
 * Serializable base type for archive references; KnownType lets a data contract serializer accept
 * the four listed subclasses in its place.
 */
using System;
using System.Runtime.Serialization;


namespace Telrovik.BusinessObjects.Archive
{
    [KnownType(typeof(D3OneArchiveData))]
    [KnownType(typeof(PathArchiveData))]
    [KnownType(typeof(DocumentArchiveData))]
    [KnownType(typeof(DummyArchiveData))]
    [Serializable]
    public class ArchiveData
    {
	}
}
