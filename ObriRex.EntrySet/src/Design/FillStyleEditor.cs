/*
 * Edits FillStyle values at design time through a drop-down list and paints a sample of each
 * style. GetEditStyle asks for a drop-down only when a context exists. EditValue fetches the
 * editor service and keeps it in a field so the list's click handler can close the drop-down. It
 * fills an owner-drawn list with every enum value and blocks in DropDownControl until the list
 * closes. OnDrawItem and PaintValue both go through PaintSample, so the list and the property grid
 * show the same steel-blue-to-white sample.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// Design-time editor for FillStyle properties: a drop-down list of the fill styles, each shown
	/// with a small sample of its fading, and the same sample beside the value in the property grid.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class FillStyleEditor : UITypeEditor
	{
		/// <summary>
		/// Set by EditValue and read by OnListClick; it holds the service of the latest edit, so a
		/// click closes that edit's drop-down.
		/// </summary>
		private IWindowsFormsEditorService m_EditorService;

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null)
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context == null || provider == null)
				return value;
			m_EditorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (m_EditorService == null)
				return value;

			ListBox list = new ListBox();
			list.BorderStyle = System.Windows.Forms.BorderStyle.None;
			list.DrawMode = DrawMode.OwnerDrawFixed;
			list.ItemHeight = 18;
			foreach (FillStyle style in Enum.GetValues(typeof(FillStyle)))
				list.Items.Add(style);
			// Boxed enum values compare by value, so the item equal to the current style is found
			// and preselected.
			list.SelectedItem = value;
			list.DrawItem += new DrawItemEventHandler(OnDrawItem);
			list.Click += new EventHandler(OnListClick);
			// Shows at most 12 rows: for example, 5 styles give 5 × 18 = 90 pixels, while 20
			// styles are capped at 12 × 18 = 216 pixels and the rest scroll.
			list.Height = Math.Min(list.Items.Count, 12) * list.ItemHeight;
			// Blocks until the drop-down closes. Whatever is selected at that moment is returned,
			// so a selection changed without a click still counts.
			m_EditorService.DropDownControl(list);
			if (list.SelectedItem != null)
				value = list.SelectedItem;
			return value;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			if (e.Value is FillStyle)
				PaintSample(e.Graphics, e.Bounds, (FillStyle)e.Value);
		}

		private void OnListClick(object sender, EventArgs e)
		{
			if (m_EditorService != null)
				m_EditorService.CloseDropDown();
		}

		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			// The index is -1 when the list paints without an item, so there is nothing to draw.
			if (e.Index < 0)
				return;
			ListBox list = (ListBox)sender;
			e.DrawBackground();
			// The sample is a 24-pixel-wide box inset by 2 pixels; with 18-pixel rows it is 14
			// pixels high, and the name starts 4 pixels to its right.
			Rectangle sample = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
			PaintSample(e.Graphics, sample, (FillStyle)list.Items[e.Index]);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, sample);
			using (Brush b = new SolidBrush(e.ForeColor))
				e.Graphics.DrawString(list.Items[e.Index].ToString(), e.Font, b, sample.Right + 4, e.Bounds.Y + 2);
		}

		/// <summary>
		/// A blue-to-white sample of a fill style; the styles without a fading direction show flat.
		/// </summary>
		private static void PaintSample(Graphics g, Rectangle rect, FillStyle style)
		{
			// An empty rectangle is skipped, because LinearGradientBrush throws for a zero width
			// or height.
			if (rect.Width <= 0 || rect.Height <= 0)
				return;
			Color back = Color.SteelBlue;
			Color fade = Color.White;
			LinearGradientMode mode;
			switch (style)
			{
				case FillStyle.VerticalFading:
				case FillStyle.VerticalFading2:
				case FillStyle.VerticalFading3:
				case FillStyle.VistaFading:
					mode = LinearGradientMode.Vertical;
					break;
				case FillStyle.HorizontalFading:
					mode = LinearGradientMode.Horizontal;
					break;
				case FillStyle.DiagonalBackward:
					mode = LinearGradientMode.BackwardDiagonal;
					break;
				case FillStyle.DiagonalForward:
					mode = LinearGradientMode.ForwardDiagonal;
					break;
				// Any style not listed above, including one added to the enum later, paints as
				// flat steel blue.
				default:
					using (Brush flat = new SolidBrush(back))
						g.FillRectangle(flat, rect);
					return;
			}
			// The gradient runs from white at the start of the chosen direction to steel blue at
			// its end, for example white at the top for the vertical styles.
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, fade, back, mode))
				g.FillRectangle(brush, rect);
		}
	}
}
