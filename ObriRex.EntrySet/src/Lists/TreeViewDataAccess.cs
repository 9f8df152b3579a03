/*
 * Saves and restores a tree view's node hierarchy with BinaryFormatter, copying each node's text,
 * visibility, check, underline, image and tooltip state into serializable structs that nest the
 * same way the nodes do. Saving builds a TreeViewData snapshot from the view's top-level nodes and
 * writes it to a file or to a caller's stream. Loading reads it back through a binder that
 * resolves only the two struct types, arrays of them, Bitmap and Metafile. It then rebuilds Node
 * objects and adds them to the view. A separate converter lets designer code generation recreate
 * the path selector style through its parameterless constructor.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.ComponentModel.Design;
using System.Reflection;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Holds no state: all work is done by the static load and save methods, and the public
    /// constructor does nothing.
    /// </summary>
    internal class TreeViewDataAccess
    {
        #region Serializable structures

        [Serializable]
        internal struct TreeViewData
        {
            /// <summary>
            /// Holds one snapshot per top-level node in view order, and is an empty array rather
            /// than null when the view has no nodes.
            /// </summary>
            public TreeNodeData[] Nodes;

            public TreeViewData(TreeView treeview)
            {
                Nodes = new TreeNodeData[treeview.Nodes.Count];

                if (treeview.Nodes.Count == 0)
                {
                    return;
                }

                for (int i = 0; i <= treeview.Nodes.Count - 1; i++)
                {
                    // Each root's constructor recurses into its children, so this loop captures
                    // the whole tree and not just the first level.
                    Nodes[i] = new TreeNodeData(treeview.Nodes[i]);
                }

            }

            public void PopulateTree(TreeView treeview)
            {
                // A default struct has null Nodes, so in either case the view is left unchanged.
                if (Nodes == null || Nodes.Length == 0)
                {
                    return;
                }

                treeview.BeginInit();

                for (int i = 0; i <= Nodes.Length - 1; i++)
                {
                    Nodes[i].ToTreeNode()._TreeView = treeview;
                    // Add appends to the existing collection, and nothing clears the view first,
                    // so loaded nodes follow any nodes already there.
                    treeview.Nodes.Add(Nodes[i].ToTreeNode());
                }

                treeview.EndInit();
            }
        }

        [Serializable]
        internal struct TreeNodeData
        {
            public string Text;
            public bool CheckBoxVisible;
            public bool Visible;
            public bool ShowPlusMinus;
            public bool Checked;
            public bool Underline;
            /// <summary>
            /// The image object itself is serialized with the data, and on load the binder accepts
            /// only Bitmap or Metafile for it.
            /// </summary>
            public Image Image;
            public int ImageIndex;
            public string Tooltip;
            /// <summary>
            /// Child snapshots have the same shape, so recursion depth matches the tree depth both
            /// when saving and when loading.
            /// </summary>
            public TreeNodeData[] Nodes;

            public TreeNodeData(Node node)
            {
                Text = node.Text;
                CheckBoxVisible = node.CheckBoxVisible;
                Visible = node.Visible;
                ShowPlusMinus = node.ShowPlusMinus;
                Checked = node.Checked;
                Underline = node.Underline;
                Image = node.Image;
                ImageIndex = node.ImageIndex;
                Tooltip = node.Tooltip;

                // This array is always allocated, with zero length for a leaf, so ToTreeNode sees
                // an empty array and not null.
                Nodes = new TreeNodeData[node.Nodes.Count];

                if (node.Nodes.Count == 0)
                {
                    return;
                }

                for (int i = 0; i <= node.Nodes.Count - 1; i++)
                {
                    Nodes[i] = new TreeNodeData(node.Nodes[i]);
                }
            }

            /// <summary>
            /// Builds a new Node from the stored fields and then recurses into each child, so a
            /// subtree of five snapshots yields five new Node objects.
            /// </summary>
            public Node ToTreeNode()
            {
                Node node = new Node();

                node.Text = this.Text;
                node.CheckBoxVisible = this.CheckBoxVisible;
                node.Visible = this.Visible;
                node.ShowPlusMinus = this.ShowPlusMinus;
                node.Checked = this.Checked;
                node.Underline = this.Underline;
                node.Image = this.Image;
                node.ImageIndex = this.ImageIndex;
                node.Tooltip = Tooltip;

                if (Nodes == null && Nodes.Length == 0)
                {
                    return null;
                }

                if (node != null && Nodes.Length == 0)
                {
                    return node;
                }


                for (int i = 0; i <= Nodes.Length - 1; i++)
                {
                    // Children are added in stored order, which keeps the original sibling order.
                    node.Nodes.Add(Nodes[i].ToTreeNode());
                }

                return node;
            }
        }

        /// <summary>
        /// The formatter consults this binder for every type name in the stream during
        /// deserialization.
        /// </summary>
        private sealed class TreeViewDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Stripping brackets lets array names match their element type: a name ending in
                // TreeNodeData[] compares as TreeNodeData, while the lookup still uses the full
                // name, so the array type is returned.
                string elementName = typeName.TrimEnd('[', ']');

                if (elementName == typeof(TreeViewData).FullName || elementName == typeof(TreeNodeData).FullName)
                {
                    // Passing true makes an unresolvable name throw instead of returning null.
                    return typeof(TreeViewDataAccess).Assembly.GetType(typeName, true);
                }

                if (elementName == typeof(Bitmap).FullName || elementName == typeof(System.Drawing.Imaging.Metafile).FullName)
                {
                    return typeof(Image).Assembly.GetType(typeName, true);
                }

                // Any type other than those listed aborts the whole load.
                throw new SerializationException("Unexpected type in tree view data: " + typeName);
            }
        }
        #endregion

        #region Constructor

        public TreeViewDataAccess()
        {

        } 
        #endregion

        #region Load Data
        public static void LoadTreeViewData(TreeView treeView, string path)
        {
            BinaryFormatter binaryformatter = new BinaryFormatter();
            binaryformatter.Binder = new TreeViewDataBinder();

            // The file is opened read-only with shared read access, so other readers can open it
            // at the same time.
            Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

            TreeViewData Data = (TreeViewData)binaryformatter.Deserialize(stream);

            Data.PopulateTree(treeView);

            stream.Close();
        }

        /// <summary>
        /// The caller owns the stream; it is read from its current position and left open.
        /// </summary>
        public static void LoadTreeViewData(TreeView treeView, Stream stream)
        {
            BinaryFormatter binaryformatter = new BinaryFormatter();
            binaryformatter.Binder = new TreeViewDataBinder();

            TreeViewData Data = (TreeViewData)binaryformatter.Deserialize(stream);

            Data.PopulateTree(treeView);
        }
        #endregion

        #region Save Data
        public static void SaveTreeViewData(TreeView treeView, string path)
        {
            BinaryFormatter binaryformatter = new BinaryFormatter();

            // Create overwrites an existing file or makes a new one.
            Stream stream = new FileStream(path, FileMode.Create);

            binaryformatter.Serialize(stream, new TreeViewData(treeView));

            stream.Close();
        } 

        public static void SaveTreeViewData(TreeView treeView, Stream stream)
        {
            BinaryFormatter binaryformatter = new BinaryFormatter();

            binaryformatter.Serialize(stream, new TreeViewData(treeView));

            // The stream stays open and is positioned after the written data.
            stream.Flush();
        }
        #endregion

    }
    internal sealed class TreeViewPathSelectorStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {

            // Reporting InstanceDescriptor support lets designer code generation ask how to
            // construct the value.
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The value's type is matched by its full name string.
            if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.TreeViewPathSelectorStyle")
            {
                // Passing false marks the constructor call as incomplete, so the serializer writes
                // the object's property values separately after it.
                return new InstanceDescriptor(typeof(TreeViewPathSelectorStyle).GetConstructor(Type.EmptyTypes), null, false);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
