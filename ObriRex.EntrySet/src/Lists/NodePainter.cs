using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Paints nodes of a <see cref="TreeView"/> one row each, an expanded node's children below it
	/// one indent further in, and records where each part went for hit-testing. The eight maps are
	/// four rectangles per node, each kept both ways: the text ("sub item" and its rect), the whole
	/// row ("sub item bounds"), the plus/minus box ("item box" and its rect) and the check box
	/// ("item box" and its "item bounds").
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class NodePainter
	{
		internal const int Indent = 16;
		private const int BoxSize = 9;
		private const int CheckSize = 16;

		private TreeView m_TreeView;

		public NodePainter(TreeView treeView)
		{
			m_TreeView = treeView;
		}

		/// <summary>
		/// Paints the node at (x, y) across the given width, then its visible children when it is
		/// expanded; y ends below the last row painted, x is given back unchanged.
		/// </summary>
		public void PaintNode(Node node, Graphics g, ref int x, ref int y, int width,
			ref Hashtable mapSubItemToRect, ref Hashtable mapRectToSubItem,
			ref Hashtable mapRectToItemBox, ref Hashtable mapItemBoxToRect,
			ref Hashtable mapSubItemBoundsToSubItem, ref Hashtable mapItemBoxToItemBounds,
			ref Hashtable mapSubItemToSubItemBounds, ref Hashtable mapItemBoundsToItemBox)
		{
			Font font = m_TreeView.Font;
			if (node.Underline)
			{
				font = new Font(font, font.Style | FontStyle.Underline);
			}
			Image image = GetImage(node);
			SizeF textSize = g.MeasureString(node.Text, font);
			int rowHeight = Math.Max(Math.Max((int)textSize.Height + 4, CheckSize + 2), image == null ? 0 : image.Height + 2);

			Rectangle bounds = new Rectangle(x, y, Math.Max(width - x, 1), rowHeight);
			mapSubItemToSubItemBounds[node] = bounds;
			mapSubItemBoundsToSubItem[bounds] = node;

			// The plus/minus column is kept for every node, so sibling texts line up.
			int cx = x;
			if (node.ShowPlusMinus && HasVisibleChildren(node))
			{
				Rectangle box = new Rectangle(cx + 3, y + (rowHeight - BoxSize) / 2, BoxSize - 1, BoxSize - 1);
				g.FillRectangle(Brushes.White, box);
				g.DrawRectangle(Pens.Gray, box);
				int midY = box.Y + box.Height / 2;
				int midX = box.X + box.Width / 2;
				g.DrawLine(Pens.Black, box.X + 2, midY, box.Right - 2, midY);
				if (!node.Expanded)
				{
					g.DrawLine(Pens.Black, midX, box.Y + 2, midX, box.Bottom - 2);
				}
				mapItemBoxToRect[node] = box;
				mapRectToItemBox[box] = node;
			}
			cx += Indent;

			if (node.CheckBoxVisible)
			{
				Rectangle check = new Rectangle(cx, y + (rowHeight - CheckSize) / 2, CheckSize, CheckSize);
				CheckPainter.DrawSign(g, Color.White, m_TreeView.ForeColor, Color.Gray, CheckBoxTheme.Flat, check, node.Checked ? CheckState.Checked : CheckState.Unchecked);
				mapItemBoxToItemBounds[node] = check;
				mapItemBoundsToItemBox[check] = node;
				cx += CheckSize + 2;
			}

			if (image != null)
			{
				g.DrawImage(image, cx, y + (rowHeight - image.Height) / 2, image.Width, image.Height);
				cx += image.Width + 3;
			}

			Rectangle textRect = new Rectangle(cx, y + (rowHeight - (int)textSize.Height) / 2, (int)textSize.Width + 1, (int)textSize.Height);
			using (Brush brush = new SolidBrush(m_TreeView.ForeColor))
			{
				g.DrawString(node.Text, font, brush, textRect.X, textRect.Y);
			}
			mapSubItemToRect[node] = textRect;
			mapRectToSubItem[textRect] = node;
			if (font != m_TreeView.Font)
			{
				font.Dispose();
			}

			if (node.Flag != null)
			{
				PaintFlag(g, node.Flag, textRect.Right + 3, y + (rowHeight - 12) / 2);
			}

			y += rowHeight;

			if (node.Expanded)
			{
				foreach (Node child in node.Nodes)
				{
					if (child.Visible)
					{
						int childX = x + Indent;
						PaintNode(child, g, ref childX, ref y, width,
							ref mapSubItemToRect, ref mapRectToSubItem, ref mapRectToItemBox, ref mapItemBoxToRect,
							ref mapSubItemBoundsToSubItem, ref mapItemBoxToItemBounds, ref mapSubItemToSubItemBounds, ref mapItemBoundsToItemBox);
					}
				}
			}
		}

		/// <summary>
		/// The node's own image, else the image at its ImageIndex in the tree view's ImageList.
		/// </summary>
		private Image GetImage(Node node)
		{
			if (node.Image != null)
			{
				return node.Image;
			}
			ImageList list = m_TreeView.ImageList;
			if (list != null && node.ImageIndex >= 0 && node.ImageIndex < list.Images.Count)
			{
				return list.Images[node.ImageIndex];
			}
			return null;
		}

		private static bool HasVisibleChildren(Node node)
		{
			foreach (Node child in node.Nodes)
			{
				if (child.Visible)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Draws the flag's style in its colour in a 12 x 12 cell at (x, y).
		/// </summary>
		private static void PaintFlag(Graphics g, NodeFlag flag, int x, int y)
		{
			using (SolidBrush brush = new SolidBrush(flag.Color))
			using (Pen pen = new Pen(flag.Color))
			{
				switch (flag.FlagStyle)
				{
					case NodeFlagStyle.Point:
						g.FillEllipse(brush, x + 2, y + 2, 8, 8);
						break;
					case NodeFlagStyle.Custom:
						g.FillRectangle(brush, x + 2, y + 2, 8, 8);
						break;
					case NodeFlagStyle.Diamond:
						g.FillPolygon(brush, new Point[] { new Point(x + 1, y + 6), new Point(x + 6, y + 1), new Point(x + 11, y + 6), new Point(x + 6, y + 11) });
						break;
					case NodeFlagStyle.Arrow:
						g.FillPolygon(brush, new Point[] { new Point(x + 1, y + 4), new Point(x + 6, y + 4), new Point(x + 6, y + 1), new Point(x + 11, y + 6), new Point(x + 6, y + 11), new Point(x + 6, y + 8), new Point(x + 1, y + 8) });
						break;
					case NodeFlagStyle.ArrowUp:
						g.FillPolygon(brush, new Point[] { new Point(x + 6, y + 1), new Point(x + 11, y + 6), new Point(x + 8, y + 6), new Point(x + 8, y + 11), new Point(x + 4, y + 11), new Point(x + 4, y + 6), new Point(x + 1, y + 6) });
						break;
					case NodeFlagStyle.ArrowDown:
						g.FillPolygon(brush, new Point[] { new Point(x + 6, y + 11), new Point(x + 11, y + 6), new Point(x + 8, y + 6), new Point(x + 8, y + 1), new Point(x + 4, y + 1), new Point(x + 4, y + 6), new Point(x + 1, y + 6) });
						break;
					case NodeFlagStyle.Exclamation:
						g.FillPolygon(brush, new Point[] { new Point(x + 4, y), new Point(x + 8, y), new Point(x + 7, y + 8), new Point(x + 5, y + 8) });
						g.FillRectangle(brush, x + 5, y + 9, 3, 3);
						break;
					default:
						// A pennant on a pole.
						g.FillPolygon(brush, new Point[] { new Point(x + 2, y), new Point(x + 11, y + 3), new Point(x + 2, y + 6) });
						g.DrawLine(pen, x + 2, y, x + 2, y + 11);
						break;
				}
			}
		}
	}
}
