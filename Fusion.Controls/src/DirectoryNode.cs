/*
 * Wraps one directory path for a tree view. GetChildren fills a lookup, keyed by full path, with a
 * new node for each immediate subdirectory, and GetIcon fetches the shell icon for the path. Node
 * links the wrapper to its TreeNode, and the finalizer disposes the icon fetched last.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Fusion.Controls
{
    public sealed class DirectoryNode
    {
        private string _Path = string.Empty;
        private Dictionary<string, DirectoryNode> _ChildrenLookup = new Dictionary<string, DirectoryNode>();
        private Icon _Icon;
        public TreeNode Node;

        public DirectoryNode(string path)
        {
            if (path == null
                || path.Length == 0)
            {
                throw new ArgumentNullException();
            }

            this._Path = path;
        }

        ~DirectoryNode()
        {
            if (this._Icon != null)
            {
                _Icon.Dispose();
                _Icon = null;
            }
        }

        public string Name
        {
            get { return this._Path; }
        }

        public Icon GetIcon()
        {
            this._Icon = Win32.GetIcon(this.Name);
            return _Icon;
        }

        public Dictionary<string, DirectoryNode> Children
        {
            get { return this._ChildrenLookup; }
        }

        public void GetChildren()
        {
            try
            {
                DirectoryNode dn;
                foreach (string dd in Directory.GetDirectories(this._Path))
                {
                    dn = new DirectoryNode(dd);
                    this._ChildrenLookup.Add(dd, dn);
                }
            }
            catch (Exception exc)
            {
                // Any failure while listing is caught and dropped, such as an unreadable directory
                // or a path already present as a key. Children added before the failure stay in
                // the lookup.
                exc = exc;
            }
        }
    }
}
