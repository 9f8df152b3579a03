/*
 * Holds one storage file's name, full path, size and creation time, and derives its directory and
 * extension from the full path once, in the constructor. DirectoryName and Extension have no
 * setters, so later changes to FullName do not update them.
 */
using System;

namespace JaldaVia.Storage.AmazonS3
{
    public class S3File : JaldaVia.Storage.Base.IStorageFile
    {
        public S3File(string name, string fullName, long fileSize, DateTime creationTime)
        {
            Name = name;
            FullName = fullName;
            CreationTime = creationTime;
            _Length = fileSize;
            // Keeps everything up to and including the last "/": "C:/Test/abc/test.jpg" gives
            // "C:/Test/abc/"; with no "/" the result is empty.
            _DirectoryName = fullName.Substring(0, fullName.LastIndexOf(S3Directory.DirectorySeparator) + 1);
            // Keeps the dot, so "test.jpg" gives ".jpg"; fullName must contain a "." or
            // Substring(-1) throws.
            _Extension = fullName.Substring(fullName.LastIndexOf(FileExtensionSeparator));
        }

        public static string FileExtensionSeparator
        {
            get { return "."; }
        }

        private string _Name;
        private string _FullName;
        private System.DateTime _CreationTime;
        private long _Length;
        private string _DirectoryName;
        private string _Extension;
        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public System.DateTime CreationTime
        {
            get { return _CreationTime; }
            set { _CreationTime = value; }
        }

        public long Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        public string DirectoryName
        {
            get { return _DirectoryName; }
        }
        public string Extension
        {
            get { return _Extension; }
        }


	}
}
