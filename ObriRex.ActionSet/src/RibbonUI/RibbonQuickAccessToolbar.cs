/*
 * Lays the ribbon's quick access buttons out in a row of squares and paints the strip behind them
 * with a right-edge cap; clicks on its RibbonButton children are passed on to the owning Ribbon.
 * The Items collection adds and removes the children, which hooks or unhooks their Click handlers
 * here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The row of small buttons in the ribbon's title bar, next to the application button.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class RibbonQuickAccessToolbar : Control
	{
		/// <summary>
		/// Width of the right-edge image; OnLayout adds it past the last button and OnPaint keeps
		/// the fill out of it.
		/// </summary>
		private const int EdgeWidth = 12;

		private Ribbon m_Ribbon;
		private RibbonItemCollection m_Items;

		internal RibbonQuickAccessToolbar(Ribbon ribbon)
		{
			m_Ribbon = ribbon;
			m_Items = new RibbonItemCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			Height = 22;
			Text = "";
		}

		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonItemCollection Items
		{
			get { return m_Items; }
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// Each item becomes a square Height wide from x = 2; with Height 22 and three items they
		/// sit at 2, 24 and 46, and Width becomes 68 + 12 = 80.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int x = 2;
			foreach (Control c in m_Items)
			{
				c.SetBounds(x, 0, Height, Height);
				x += Height;
			}
			Width = x + EdgeWidth;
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
			// Other controls are ignored, so only RibbonButton clicks reach the ribbon.
			if (sender is RibbonButton)
				m_Ribbon.OnQuickAccessBarButtonClick(new RibbonQuickAccessBarButtonEventArgs((RibbonButton)sender));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (RuntimeEngine.EvalEnd)
				return;
			Form form = FindForm();
			// A toolbar on no form is drawn as active; otherwise the inactive fill and edge show
			// while its form is not the active form.
			bool active = form == null || form == Form.ActiveForm;
			DrawUtils.DrawFillObject(e.Graphics, VisualManager.Instance.GetFill(active ? FillTarget.FastPanelBg : FillTarget.FastPanelInaBg),
				new Rectangle(0, 0, Width - EdgeWidth, Height));
			Image edge = VisualManager.Instance.GetImage(active ? ImageTarget.FastPanelRightEdge : ImageTarget.FastPanelInaRightEdge);
			if (edge != null)
				e.Graphics.DrawImage(edge, new Rectangle(Width - EdgeWidth, 0, EdgeWidth, Height));
		}
	}

	/// <summary>
	/// Tells which button of the quick access toolbar was clicked.
	/// </summary>
	public class RibbonQuickAccessBarButtonEventArgs : EventArgs
	{
		private readonly RibbonButton m_Button;

		public RibbonQuickAccessBarButtonEventArgs(RibbonButton button)
		{
			m_Button = button;
		}

		public RibbonButton Button
		{
			get { return m_Button; }
		}
	}
}
