/*
 * Serves fixed sample data in place of real storage listings: GetFileSystemEntries and GetFiles
 * each return a one-element list built from the path they receive, using "/" as the separator.
 */
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.Storage.AmazonS3
{
    public class S3Directory : JaldaVia.Storage.Base.IStorageDirectory
    {
        public static string DirectorySeparator
        {
            get { return "/"; }
        }
        private string _Name;
        private string _FullName;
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
        public S3Directory(string name, string fullName)
        {
            Name = name;
            FullName = fullName;
        }

        public static List<JaldaVia.Storage.Base.IStorageDirectory> GetFileSystemEntries(string directoryPath)
        {
            List<JaldaVia.Storage.Base.IStorageDirectory> Entries = new List<Storage.Base.IStorageDirectory>();

            Storage.Base.IStorageDirectory s3Directory;
            // A binary, case-sensitive comparison: only a path equal to the account name used by
            // Account.GetAccounts yields the "C:/" entry; any other path, including "C:/" itself,
            // yields "Test" with full name "C:/Test".
            if (Operators.CompareString(directoryPath, "branedor", false) == 0)
                s3Directory = new JaldaVia.Storage.AmazonS3.S3Directory("C:/", "C:/");
            else
            {
                s3Directory = new JaldaVia.Storage.AmazonS3.S3Directory("Test", @"C:/Test");
            }

            Entries.Add(s3Directory);
            return Entries;
        }
        
        public static List<JaldaVia.Storage.Base.IStorageFile> GetFiles(string directoryPath)
        {
            List<JaldaVia.Storage.Base.IStorageFile> Entries = new List<Storage.Base.IStorageFile>();
            // The file's full name adds an "abc" level below the given path: "C:/Test" gives
            // "C:/Test/abc/test.jpg", 2048 bytes, created now.
            JaldaVia.Storage.Base.IStorageFile s3File =
                new S3File("test.jpg", 
                    (directoryPath + S3Directory.DirectorySeparator + "abc"+ S3Directory.DirectorySeparator + "test.jpg"),
                    2048, DateAndTime.Now);
            Entries.Add(s3File);
            return Entries;
        }

    }
}
