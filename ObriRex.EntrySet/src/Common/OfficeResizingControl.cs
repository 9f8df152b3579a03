/*
 * Draws a bottom-docked grip strip and lets the user resize its parent by dragging near the
 * strip's right end. OnReloadAppearance loads the fill and grip image from VisualManager. OnPaint
 * needs both of them to be set. OnMouseDown records the start point and the parent's size.
 * OnMouseMove then sets the parent's size from the original size plus the mouse offset. OnMouseUp
 * ends the drag.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class OfficeResizingControl : MultiFaceControl
	{
		#region Members

		/// <summary>
		/// Kept in screen coordinates because the strip itself moves as the parent grows, so client
		/// coordinates would drift during the drag.
		/// </summary>
		System.Drawing.Point m_mouseDownScrPnt;
		System.Drawing.Size m_originalSize;
		object m_fill;
		System.Drawing.Image m_imgRight;
		bool m_isResizing;

		#endregion

		#region Initialization

		public OfficeResizingControl()
		{
			Dock = DockStyle.Bottom;
			m_isResizing = false;
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		#endregion

		protected override void OnReloadAppearance()
		{
			base.OnReloadAppearance();
			m_fill = VisualManager.Instance.GetFill(FillTarget.ResizingControl);
			m_imgRight = VisualManager.Instance.GetImage(ImageTarget.ResizingControlGrip);
		}

		/// <summary>
		/// Last client point seen by OnMouseMove, so repeated events at the same point return
		/// early.
		/// </summary>
		System.Drawing.Point m_LastPoint = System.Drawing.Point.Empty;

		/// <summary>
		/// Left empty so the base class does not capture a background; OnPaint covers the whole
		/// client rectangle itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		/// <summary>
		/// Does not call the base OnPaint, so face images and transitions from MultiFaceControl are
		/// never drawn here.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{

			System.Drawing.Graphics g = e.Graphics;

			DrawUtils.DrawFillObject(g, m_fill, ClientRectangle);
			g.DrawImage(m_imgRight, ClientRectangle.Right - m_imgRight.Width, ClientRectangle.Top);

			System.Drawing.Font _Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 6.25f);
			CharacterFormat cform = new CharacterFormat(_Font, System.Drawing.Brushes.Black);
			ParagraphFormat pform = new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center, false, true, System.Drawing.StringTrimming.EllipsisCharacter, System.Drawing.Brushes.Transparent);
			// The text stops short of the grip: with Width 200, Height 11 and an 11-pixel grip,
			// the rectangle is (2, 2, 185, 7).
			StringDrawUtils.GetInstance().DrawStringInRectangle(g, Text, new System.Drawing.Rectangle(2, 2, ClientRectangle.Right - m_imgRight.Width - 4, Height - 4), cform, pform);
			_Font = null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (this.Parent == null)
				return;

			System.Drawing.Point _clientPoint = new System.Drawing.Point(e.X, e.Y);
			if (e.Button == MouseButtons.Left)
			{
				if (ActiveRect.Contains(_clientPoint))
				{
					m_mouseDownScrPnt = this.PointToScreen(_clientPoint);
					m_originalSize = this.Parent.Size;
					m_isResizing = true;
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (this.Parent == null)
				return;

			System.Drawing.Point _clientPoint = new System.Drawing.Point(e.X, e.Y);
			if (_clientPoint.X - m_LastPoint.X == 0 && _clientPoint.Y - m_LastPoint.Y == 0)
				return;
			m_LastPoint = _clientPoint;

			
			if (ActiveRect.Contains(_clientPoint))
			{
				this.Cursor = Cursors.SizeNWSE;
			}
			else
				this.Cursor = Cursors.Default;

			// Checks the live button state, so a drag ends if the button was released outside this
			// control.
			if (Control.MouseButtons == MouseButtons.Left && m_isResizing)
			{
				System.Drawing.Point _curMouseScrPnt = this.PointToScreen(_clientPoint);
				System.Drawing.Size _diffScrSize = CommonProcs.PntDiff(_curMouseScrPnt, m_mouseDownScrPnt);
				this.Parent.Size = m_originalSize + _diffScrSize;
			}
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );

			m_isResizing = false;
		}

		protected override System.Drawing.Size DefaultSize
		{
			get
			{
				return new System.Drawing.Size(base.DefaultSize.Width, 11);
			}
		}

		/// <summary>
		/// A square with sides equal to Height at the right edge: Width 200 and Height 11 give
		/// (189, 0, 11, 11).
		/// </summary>
		protected System.Drawing.Rectangle ActiveRect
		{
			get
			{
				return new System.Drawing.Rectangle(Width - Height, 0, Height, Height);
			}
		}
	}
}
