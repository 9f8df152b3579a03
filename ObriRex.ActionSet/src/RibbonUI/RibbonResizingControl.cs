/*
 * Draws a thin strip docked to the bottom of its parent, with a fill, a grip image at the right
 * and its Text trimmed with an ellipsis beside it. A left press inside the square at the right end
 * records the screen point and the parent's size. While the left button stays down, each mouse
 * move sets the parent's size to that original size plus the difference CommonProcs.PntDiff
 * computes between the current and pressed screen points. Mouse up ends the drag. The fill and
 * grip image are reloaded from the VisualManager when the base asks for new appearance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI 
{
	/// <summary>
	/// Implements the resizing control that allows resizing 
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class RibbonResizingControl : MultiFaceControl
	{
		#region Members

		/// <summary>
		/// Kept in screen coordinates because the strip moves with the parent's bottom edge during
		/// a drag, which would shift any client coordinates.
		/// </summary>
		Point							m_mouseDownScrPnt;
		Size							m_originalSize;

		object							m_fill;
		Image							m_imgRight;

		bool							m_isResizing;

		#endregion

		#region Constructors

		/// <summary>
		/// Instantiates the class with the default parameters
		/// </summary>
		public RibbonResizingControl()
		{
			Dock = DockStyle.Bottom;

			m_isResizing = false;

			// ResizeRedraw repaints the whole strip on every resize, so the right-aligned grip
			// follows the right edge.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		#endregion

		#region Protected overriden methods and properties

		protected override void OnReloadAppearance()
		{
			base.OnReloadAppearance ();

			m_fill = VisualManager.Instance.GetFill(FillTarget.ResizingControl);
			m_imgRight = VisualManager.Instance.GetImage(ImageTarget.ResizingControlGrip);
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace (e, faceIndex);

			Graphics g = e.Graphics;

			DrawUtils.DrawFillObject(g, m_fill, ClientRectangle);

			g.DrawImage(m_imgRight, ClientRectangle.Right - m_imgRight.Width, ClientRectangle.Top);

			Font font = new Font(FontFamily.GenericSansSerif, 6.25f);
			CharacterFormat charFormat = new CharacterFormat(font, Brushes.Black);
			ParagraphFormat paraFormat = new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center, false, true,
				StringTrimming.EllipsisCharacter, Brushes.Transparent);

			StringDrawUtils.Instance.DrawStringInRectangle(g, this.Text, new Rectangle(2, 2, ClientRectangle.Right - 
				m_imgRight.Width - 4, Height - 4), charFormat, paraFormat);

			font.Dispose();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if(Parent == null)
				return;
			
			Point pnt = new Point(e.X, e.Y);
			if(e.Button == MouseButtons.Left)
			{
				if(ActiveRect.Contains(pnt))
				{
					m_mouseDownScrPnt = PointToScreen(pnt);
					m_originalSize = Parent.Size;
					m_isResizing = true;
				}
			}
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			if(Parent == null)
				return;
			Point pnt = new Point(e.X, e.Y);
			if(ActiveRect.Contains(pnt))
				Cursor = Cursors.SizeNWSE;
			else
				Cursor = Cursors.Default;
			if(Control.MouseButtons == MouseButtons.Left && m_isResizing)
			{
				Point scrPnt = PointToScreen(pnt);
				Size diffSize = CommonProcs.PntDiff(scrPnt, m_mouseDownScrPnt);
				Parent.Size = m_originalSize + diffSize;
			}
		}
	
		protected override void OnMouseUp(MouseEventArgs e)
		{	
			base.OnMouseUp(e);
			m_isResizing = false;
		}
		

		protected override Size DefaultSize
		{
			get
			{
				return new Size(base.DefaultSize.Width, 11);
			}
		}

		#endregion

		#region Protected properties

		protected Rectangle ActiveRect
		{
			get
			{
				// Square with sides equal to Height at the right edge: with the default height of
				// 11 and a width of 200, it spans x 189 to 200.
				return new Rectangle(Width - Height, 0, Height, Height);
			}
		}
		#endregion
	}
}
