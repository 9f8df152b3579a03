/*
 * Describes a file: settable name, full path, creation time and length, plus read-only
 * DirectoryName and Extension.
 */
using System;

namespace JaldaVia.Storage.Base
{
    public interface IStorageFile
    {
        string Name { get; set; }
        string FullName { get; set; }
        DateTime CreationTime { get; set; }
        long Length { get; set; }
        string DirectoryName { get; }
        string Extension { get; }
    }
}
