using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using LicenseKit;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Tree of <see cref="Node"/> objects, painted by the <see cref="NodePainter"/>: a click on a
	/// plus/minus box expands or collapses a node, a click on a check box checks or unchecks it.
	/// Its nodes are saved and loaded by TreeViewDataAccess.
	/// </summary>
	[Serializable]
	[ToolboxBitmap(typeof(TreeView), "Toolbox_EntrySet.bmp"),
	ToolboxItem(true),
	LicenseProvider(typeof(EncryptedLicenseProvider)),
	DefaultProperty("Nodes")]
	public class TreeView : ScrollableControl, ISupportInitialize
	{
		#region Private Variables
		private bool m_Disposed = false;
		private NodeCollection m_Nodes;
		private ImageList m_ImageList;
		/// <summary>
		/// Set by BeginInit and cleared by EndInit; while set, nothing is painted.
		/// </summary>
		private bool m_Initializing = false;

		// Where the last paint put each node's parts; see NodePainter.
		private Hashtable m_MapSubItemToRect = new Hashtable();
		private Hashtable m_MapRectToSubItem = new Hashtable();
		private Hashtable m_MapRectToItemBox = new Hashtable();
		private Hashtable m_MapItemBoxToRect = new Hashtable();
		private Hashtable m_MapSubItemBoundsToSubItem = new Hashtable();
		private Hashtable m_MapItemBoxToItemBounds = new Hashtable();
		private Hashtable m_MapSubItemToSubItemBounds = new Hashtable();
		private Hashtable m_MapItemBoundsToItemBox = new Hashtable();
		#endregion

		public TreeView()
		{
			RuntimeEngine.Run(GetType(), this);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, true);

			m_Nodes = new NodeCollection(this);
			BackColor = Color.White;
			AutoScroll = true;
			Size = new Size(192, 235);
		}

		protected override void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				m_Disposed = true;
				if (disposing)
				{
					m_Nodes.Clear();
				}
				base.Dispose(disposing);
			}
		}

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_Disposed || m_Initializing)
			{
				return;
			}
			base.OnPaint(e);

			if (!DesignMode && RuntimeEngine.EvalEnd)
			{
				e.Graphics.DrawRectangle(Pens.Red, 0, 0, Width - 1, Height - 1);
				e.Graphics.DrawLine(Pens.Red, 0, 0, Width, Height);
				e.Graphics.DrawLine(Pens.Red, 0, Height - 1, Width, 0);
				StringFormat st = new StringFormat();
				st.Alignment = StringAlignment.Center;
				e.Graphics.DrawString("Trial expired.", new Font(FontFamily.GenericSansSerif, 8.25f), Brushes.Red, new RectangleF(6, Height / 4 - 10, Width - 12, Height), st);
				st.Dispose();
				return;
			}

			m_MapSubItemToRect.Clear();
			m_MapRectToSubItem.Clear();
			m_MapRectToItemBox.Clear();
			m_MapItemBoxToRect.Clear();
			m_MapSubItemBoundsToSubItem.Clear();
			m_MapItemBoxToItemBounds.Clear();
			m_MapSubItemToSubItemBounds.Clear();
			m_MapItemBoundsToItemBox.Clear();

			// The nodes are painted in content coordinates, moved by the scroll position; the maps
			// keep content coordinates.
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			NodePainter painter = new NodePainter(this);
			int y = 2;
			foreach (Node node in m_Nodes)
			{
				if (node.Visible)
				{
					int x = 2;
					painter.PaintNode(node, e.Graphics, ref x, ref y, ClientSize.Width, ref m_MapSubItemToRect, ref m_MapRectToSubItem,
						ref m_MapRectToItemBox, ref m_MapItemBoxToRect, ref m_MapSubItemBoundsToSubItem, ref m_MapItemBoxToItemBounds,
						ref m_MapSubItemToSubItemBounds, ref m_MapItemBoundsToItemBox);
				}
			}
			e.Graphics.ResetTransform();
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);

			// The scroll range follows the painted height.
			if (AutoScrollMinSize.Height != y + 2)
			{
				AutoScrollMinSize = new Size(0, y + 2);
			}
		}
		#endregion

		#region Mouse Handling
		/// <summary>
		/// A press on a plus/minus box toggles Expanded, on a check box toggles Checked, as the
		/// last paint placed them.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (RuntimeEngine.EvalEnd)
			{
				return;
			}
			Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
			Node node = NodeAt(m_MapRectToItemBox, p);
			if (node != null)
			{
				node.Expanded = !node.Expanded;
				return;
			}
			node = NodeAt(m_MapItemBoundsToItemBox, p);
			if (node != null)
			{
				node.Checked = !node.Checked;
			}
		}

		private static Node NodeAt(Hashtable map, Point p)
		{
			foreach (DictionaryEntry entry in map)
			{
				if (((Rectangle)entry.Key).Contains(p))
				{
					return (Node)entry.Value;
				}
			}
			return null;
		}
		#endregion

		#region Properties
		[Category("Data"), Description("Gets the root nodes of the tree."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NodeCollection Nodes
		{
			get { return m_Nodes; }
		}

		[DefaultValue(null), Category("Behavior"), Description("Gets or sets the ImageList the nodes take their images from by ImageIndex.")]
		public ImageList ImageList
		{
			get { return m_ImageList; }
			set { m_ImageList = value; Invalidate(); }
		}
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			Invalidate();
		}
		#endregion
	}
}
