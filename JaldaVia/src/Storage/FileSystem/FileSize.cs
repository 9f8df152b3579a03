/*
 * Formats a byte count as text in Bytes, KB, MB or GB, using 1024-based units rounded to two
 * decimals.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.Storage.FileSystem
{
    internal sealed class FileSize
    {

        public static string GetSize(long sizeinbytes)
        {
            return GetFileSize(sizeinbytes);
        }

        private static double SizeInKB(long bytess)
        {
            return Math.Round(bytess / (double)1024, 2);
        }

        private static double SizeInMB(long bytess)
        {
            return Math.Round(bytess / (double)(1024 * 1024), 2);
        }
        private static double SizeInGB(long bytess)
        {
            return Math.Round(bytess / (double)(1024 * 1024 * 1024), 2);
        }


        /// <summary>
        /// Conversion.Str puts a leading space before non-negative numbers, so 1536 gives " 1.5 KB"
        /// and 500 gives " 500 Bytes". From 1024 GB (2^40 bytes) upward, no branch matches and the
        /// empty string is returned.
        /// </summary>
        private static string GetFileSize(long bytess)
        {
            string size = "";
            if (bytess < 1024)
                size = (Conversion.Str(bytess) + " Bytes");
            else if (bytess < (1024 * 1024))
                size = (Conversion.Str(SizeInKB(bytess)) + " KB");
            else if (bytess < (1024 * 1024 * 1024))
                size = (Conversion.Str(SizeInMB(bytess)) + " MB");
            else if (bytess < (1L * 1024 * 1024 * 1024 * 1024))
                size = (Conversion.Str(SizeInGB(bytess)) + " GB");

            return size;
        }
    }
}
