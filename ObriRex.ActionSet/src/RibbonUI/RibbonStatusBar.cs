/*
 * Lays out and paints the ribbon's bottom bar: buttons from Items are packed against the grip at
 * the right, the text is drawn in what remains at the left, and clicks on RibbonStatusBarButton
 * children are passed to the owning Ribbon. One background object paints all four strips, each
 * with its own ControlState to pick its look.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The bar along the bottom of the ribbon: its text at the left, its buttons at the right
	/// and the resizing grip in the corner.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class RibbonStatusBar : Control
	{
		private const int GripWidth = 12;
		private const int DividerWidth = 2;

		private Ribbon m_Ribbon;
		private RibbonItemCollection m_Items;
		private Background m_Background;

		internal RibbonStatusBar(Ribbon ribbon)
		{
			m_Ribbon = ribbon;
			m_Items = new RibbonItemCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			Height = 22;
			Text = "";
		}

		/// <summary>
		/// The buttons of the bar, from the left.
		/// </summary>
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonItemCollection Items
		{
			get { return m_Items; }
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Localizable(true)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				// The text is drawn in OnPaint, so a change needs a repaint.
				Invalidate();
			}
		}

		private int ButtonsLeft
		{
			get
			{
				// Sums the current item widths; with Width 300 and two 22 px buttons this gives
				// 300 - 12 - 44 = 244.
				int width = 0;
				foreach (Control c in m_Items)
					width += c.Width;
				return Width - GripWidth - width;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int x = ButtonsLeft;
			foreach (Control c in m_Items)
			{
				// Each button is made Height square, then x steps by its width as it now stands.
				c.SetBounds(x, 0, Height, Height);
				x += c.Width;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			e.Control.Click += new EventHandler(Item_Click);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			e.Control.Click -= new EventHandler(Item_Click);
		}

		private void Item_Click(object sender, EventArgs e)
		{
			// Only RibbonStatusBarButton clicks are passed on; other children are ignored.
			if (sender is RibbonStatusBarButton)
				m_Ribbon.OnStatusBarButtonClick(new RibbonStatusBarButtonEventArgs((RibbonStatusBarButton)sender));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (RuntimeEngine.EvalEnd)
			{
				e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
				return;
			}
			// Created on the first paint and reused afterwards.
			if (m_Background == null)
				m_Background = new RibbonStatusLineBackground();
			int buttonsLeft = ButtonsLeft;
			// With buttons starting at 244 the strips run 0 to 242 for the text, 242 to 244 for
			// the divider, 244 to 288 for the buttons and 288 to 300 for the grip.
			Rectangle left = new Rectangle(0, 0, buttonsLeft - DividerWidth, Height);
			m_Background.Paint(e.Graphics, left, ControlState.Default);
			m_Background.Paint(e.Graphics, new Rectangle(left.Right, 0, DividerWidth, Height), ControlState.Selected);
			m_Background.Paint(e.Graphics, new Rectangle(buttonsLeft, 0, Width - GripWidth - buttonsLeft, Height), ControlState.Hovered);
			m_Background.Paint(e.Graphics, new Rectangle(Width - GripWidth, 0, GripWidth, Height), ControlState.Pushed);
			// The text is inset 4 px on each side of its strip and drawn with the CenterLeft
			// paragraph format.
			StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, new Rectangle(4, 0, left.Width - 8, Height),
				new CharacterFormat(VisualManager.Instance.Font, VisualManager.Instance.ForeColor), ParagraphFormat.CenterLeft);
		}
	}

	/// <summary>
	/// A small button of the ribbon's status bar.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	public class RibbonStatusBarButton : RibbonButton
	{
		public RibbonStatusBarButton()
		{
			ImageAlign = ImageAlignment.Left;
		}

		protected override Rectangle GetImageRect()
		{
			// Without an image the rectangle is empty; otherwise the image keeps its size and is
			// centred in the button.
			return Image == null ? Rectangle.Empty : CommonProcs.CenterRectInRect(ClientRectangle, Image.Size);
		}

		protected override Size DefaultSize
		{
			// Matches the bar's height of 22, so a new button already fits its square.
			get { return new Size(22, 22); }
		}
	}

	/// <summary>
	/// Tells which status bar button was clicked.
	/// </summary>
	public class RibbonStatusBarButtonEventArgs : EventArgs
	{
		private readonly RibbonStatusBarButton m_Button;

		public RibbonStatusBarButtonEventArgs(RibbonStatusBarButton button)
		{
			m_Button = button;
		}

		public RibbonStatusBarButton Button
		{
			get { return m_Button; }
		}
	}
}
