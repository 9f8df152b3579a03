using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using ObriRex.EntrySet.Lists.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A node of the <see cref="TreeView"/>: a text with an optional plus/minus box, check box,
	/// image and flag, and its child nodes. Each setter repaints the tree view the node belongs
	/// to, if any.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[DesignerSerializer(typeof(NodeCodeDomSerializer), typeof(CodeDomSerializer))]
	public class Node : Component
	{
		#region Private variables
		private string m_Text = string.Empty;
		private bool m_CheckBoxVisible = false;
		private bool m_Visible = true;
		private bool m_ShowPlusMinus = true;
		private bool m_Checked = false;
		private bool m_Underline = false;
		private bool m_Expanded = false;
		private Image m_Image;
		private int m_ImageIndex = -1;
		private string m_Tooltip = string.Empty;
		private NodeFlag m_Flag;
		private NodeCollection m_Nodes;
		/// <summary>
		/// The node whose Nodes hold this one; null for a root node.
		/// </summary>
		internal Node m_Parent;
		/// <summary>
		/// Set on root nodes only; child nodes reach the tree view through their parent.
		/// </summary>
		private TreeView m_TreeView;
		#endregion

		public Node()
		{
			m_Nodes = new NodeCollection(this);
		}

		public Node(string text) : this()
		{
			m_Text = text;
		}

		/// <summary>
		/// Repaints the tree view that shows the node.
		/// </summary>
		public void Invalidate()
		{
			if (TreeView != null)
			{
				TreeView.Invalidate();
			}
		}

		public override string ToString()
		{
			return m_Text;
		}

		#region Properties
		/// <summary>
		/// The tree view a root node was added to; the data access sets it on the nodes it loads.
		/// </summary>
		internal TreeView _TreeView
		{
			get { return m_TreeView; }
			set { m_TreeView = value; }
		}

		[Browsable(false)]
		public TreeView TreeView
		{
			get
			{
				if (m_Parent != null)
				{
					return m_Parent.TreeView;
				}
				return m_TreeView;
			}
		}

		[Browsable(false)]
		public Node Parent
		{
			get { return m_Parent; }
		}

		[Category("Data"), Description("Gets the child nodes of the node."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NodeCollection Nodes
		{
			get { return m_Nodes; }
		}

		[DefaultValue(""), Category("Appearance"), Description("Gets or sets the text of the node."), Localizable(true)]
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; Invalidate(); }
		}

		[DefaultValue(false), Category("Appearance"), Description("Gets or sets whether the node shows a check box.")]
		public bool CheckBoxVisible
		{
			get { return m_CheckBoxVisible; }
			set { m_CheckBoxVisible = value; Invalidate(); }
		}

		[DefaultValue(true), Category("Appearance"), Description("Gets or sets whether the node is shown.")]
		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; Invalidate(); }
		}

		[DefaultValue(true), Category("Appearance"), Description("Gets or sets whether a node with child nodes shows the plus/minus box.")]
		public bool ShowPlusMinus
		{
			get { return m_ShowPlusMinus; }
			set { m_ShowPlusMinus = value; Invalidate(); }
		}

		[DefaultValue(false), Category("Data"), Description("Gets or sets whether the check box of the node is checked.")]
		public bool Checked
		{
			get { return m_Checked; }
			set { m_Checked = value; Invalidate(); }
		}

		[DefaultValue(false), Category("Appearance"), Description("Gets or sets whether the text of the node is underlined.")]
		public bool Underline
		{
			get { return m_Underline; }
			set { m_Underline = value; Invalidate(); }
		}

		[DefaultValue(false), Category("Behavior"), Description("Gets or sets whether the child nodes are shown.")]
		public bool Expanded
		{
			get { return m_Expanded; }
			set { m_Expanded = value; Invalidate(); }
		}

		[DefaultValue(null), Category("Appearance"), Description("Gets or sets the image of the node.")]
		public Image Image
		{
			get { return m_Image; }
			set { m_Image = value; Invalidate(); }
		}

		/// <summary>
		/// The image at this index in the tree view's ImageList is shown when Image is not set.
		/// </summary>
		[DefaultValue(-1), Category("Appearance"), Description("Gets or sets the index of the image of the node in the ImageList of the tree view.")]
		public int ImageIndex
		{
			get { return m_ImageIndex; }
			set { m_ImageIndex = value; Invalidate(); }
		}

		[DefaultValue(""), Category("Appearance"), Description("Gets or sets the tooltip of the node."), Localizable(true)]
		public string Tooltip
		{
			get { return m_Tooltip; }
			set { m_Tooltip = value; }
		}

		[DefaultValue(null), Category("Appearance"), Description("Gets or sets the flag of the node.")]
		public NodeFlag Flag
		{
			get { return m_Flag; }
			set
			{
				if (m_Flag != null)
				{
					m_Flag.SetNode(null);
				}
				m_Flag = value;
				if (m_Flag != null)
				{
					m_Flag.SetNode(this);
				}
				Invalidate();
			}
		}
		#endregion
	}
}
