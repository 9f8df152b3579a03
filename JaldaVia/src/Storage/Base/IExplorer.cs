/*
 * Contract for filling WinForms tree and list views with storage directories and files. Controls
 * are passed by ref, so implementations may also replace the caller's reference.
 */
using System.Windows.Forms;


namespace JaldaVia.Storage.Base
{
    public interface IExplorer
    {
        void FillNodesInTreeView(ref TreeView treeView);
        void FillDirectoryInTreeView(string directoryPath, ref TreeView treeView);
        void FillDirectoryInTreeNode(string directoryPath, ref TreeNode treeNode);
        void FillFilesInListView(string directoryPath, ref ListView listView);
        void FillFilesInTreeNode(string directoryPath, ref TreeNode treeNode);
    }
}
