/*
 * Archive reference given by a path string, with flags for whether it is a file path and whether
 * to open it internally.
 */
using System;


namespace Telrovik.BusinessObjects.Archive
{
    [Serializable]
    public class PathArchiveData : ArchiveData
    {
        public string Path { get; set; }

        public bool IsFilePath { get; set; }

        public bool OpenInternal { get; set; }


	}
}
