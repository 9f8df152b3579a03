/*
 * Sums the sizes of all files under a folder, subfolders included, on a background thread.
 * StartCalculating runs the walk on a new STA thread. The caller then polls IsDone and reads
 * SizeInBtyes or FormattedSize, which show the running total while the walk is still in progress.
 * StopCalculating sets a flag that the walk checks before each file.
 */
using System;
using System.IO;
using System.Threading;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.Storage.FileSystem
{
    internal class FolderSize
    {

        private string directoryPath;
        private long folderSizeCalculated;
        private Thread processThread;
        private bool stopProcess;
        private bool done;

        public FolderSize(string DirPath)
        {
            directoryPath = DirPath;
            stopProcess = false;
            done = false;
        }

        public long SizeInBtyes
        {
            get
            {
                return folderSizeCalculated;
            }
        }

        public bool IsDone
        {
            get
            {
                return done;
            }
        }

        public string FormattedSize
        {
            get
            {
                return FileSize.GetSize(folderSizeCalculated);
            }
        }

        private void GetFoldersSize(string DirPath)
        {
            Application.DoEvents();
            GetFolderSize(DirPath, true);
        }

        /// <summary>
        /// Recurses depth first; exceptions are swallowed here, so the walk goes on with the next
        /// sibling folder instead of ending.
        /// </summary>
        private void GetFolderSize(string DirectoryPath, bool IncludeSubFolders)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(DirectoryPath);
                FileInfo[] files;

                if (IncludeSubFolders)
                {
                    // Each subfolder is summed on its own before this folder's files, so one that
                    // cannot be read leaves out only its own files.
                    foreach (DirectoryInfo subDir in dir.GetDirectories())
                        GetFolderSize(subDir.FullName, true);
                }
                files = dir.GetFiles("*", SearchOption.TopDirectoryOnly);

                foreach (var fileInfo in files)
                {
                    // After a stop, subfolders are still visited, but each file loop breaks at
                    // once, so the total stops growing.
                    if (stopProcess)
                        break;
                    // On overflow, checked throws into the catch below, so the total keeps what
                    // was added before.
                    folderSizeCalculated = checked(folderSizeCalculated + fileInfo.Length);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void CalculateFolderSize()
        {
            GetFoldersSize(directoryPath);
            // Set even after a stop, so IsDone alone does not tell a complete total from a partial
            // one.
            done = true;
            processThread = null;
        }

        public void StartCalculating()
        {
            processThread = new Thread(CalculateFolderSize);
            processThread.SetApartmentState(ApartmentState.STA);
            processThread.Start();
        }

        public void StopCalculating()
        {
            stopProcess = true;
        }
    }
}
