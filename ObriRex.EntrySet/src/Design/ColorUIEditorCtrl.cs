using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Design
{
	// The colour choosers of the editors and of the ColorPicker control: a palette of swatches (ColorUIEditorPaletteCtrl), a strip of lighter and darker
	// shades of one colour (ColorUIEditorPaletteLightCtrl), the palette with OK and Cancel
	// (ColorUIEditorCtrl) and a dialog around it (ColorUIEditorForm).

	/// <summary>
	/// A grid of colour swatches; a click picks one and raises ColorPick.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class ColorUIEditorPaletteCtrl : UserControl
	{
		/// <summary>
		/// Carries the colour picked.
		/// </summary>
		public class ColorPickEventArgs : EventArgs
		{
			private Color m_Color;

			public ColorPickEventArgs(Color color)
			{
				m_Color = color;
			}

			public Color Color
			{
				get { return m_Color; }
			}
		}

		private const int Columns = 8;
		private const int Cell = 18;
		private static readonly Color[] s_Colors = new Color[] {
			Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Silver, Color.LightGray, Color.Gainsboro, Color.White,
			Color.Maroon, Color.DarkRed, Color.Red, Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.LightYellow,
			Color.DarkGreen, Color.Green, Color.ForestGreen, Color.LimeGreen, Color.Lime, Color.LightGreen, Color.PaleGreen, Color.Honeydew,
			Color.Navy, Color.DarkBlue, Color.Blue, Color.RoyalBlue, Color.DodgerBlue, Color.SkyBlue, Color.LightSkyBlue, Color.AliceBlue,
			Color.Indigo, Color.Purple, Color.DarkViolet, Color.MediumOrchid, Color.Violet, Color.Plum, Color.Thistle, Color.Lavender,
			Color.SaddleBrown, Color.Sienna, Color.Chocolate, Color.Peru, Color.SandyBrown, Color.BurlyWood, Color.Wheat, Color.Transparent };
		private Color m_Color = Color.Empty;

		public event EventHandler ColorPick;

		public ColorUIEditorPaletteCtrl()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			Size = new Size(Columns * Cell + 1, (s_Colors.Length / Columns) * Cell + 1);
		}

		/// <summary>
		/// The colour marked in the palette.
		/// </summary>
		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < s_Colors.Length; i++)
			{
				Rectangle r = new Rectangle((i % Columns) * Cell + 2, (i / Columns) * Cell + 2, Cell - 4, Cell - 4);
				using (Brush b = new SolidBrush(s_Colors[i]))
					e.Graphics.FillRectangle(b, r);
				e.Graphics.DrawRectangle(s_Colors[i].ToArgb() == m_Color.ToArgb() ? Pens.Black : SystemPens.ControlDark, r);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int index = (e.Y / Cell) * Columns + e.X / Cell;
			if (e.X < 0 || e.X >= Columns * Cell || index < 0 || index >= s_Colors.Length)
				return;
			Color = s_Colors[index];
			if (ColorPick != null)
				ColorPick(this, new ColorPickEventArgs(m_Color));
		}
	}

	/// <summary>
	/// A strip of shades of one colour, from light at the top to dark at the bottom; a click picks
	/// a shade, which becomes the strip's colour, and raises ColorPick.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class ColorUIEditorPaletteLightCtrl : UserControl
	{
		private Color m_Color = Color.Gray;

		public event EventHandler ColorPick;

		public ColorUIEditorPaletteLightCtrl()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
				ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
		}

		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; Invalidate(); }
		}

		private Color ShadeAt(int y)
		{
			double brightness = 1.0 - (double)y / Math.Max(1, Height - 1);
			return ObriRex.EntrySet.Common.ColorManager.SetBrightness(m_Color, brightness);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int y = 0; y < Height; y++)
				using (Pen p = new Pen(ShadeAt(y)))
					e.Graphics.DrawLine(p, 0, y, Width - 1, y);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (ColorPick != null)
				ColorPick(this, new ColorUIEditorPaletteCtrl.ColorPickEventArgs(ShadeAt(Math.Max(0, Math.Min(Height - 1, e.Y)))));
		}
	}

	/// <summary>
	/// The palette with OK and Cancel buttons, as the colour editor's drop-down and the
	/// ColorPicker's drop-down show it. Value is the colour chosen; picking a swatch takes it.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class ColorUIEditorCtrl : UserControl
	{
		private ColorUIEditorPaletteCtrl m_Palette = new ColorUIEditorPaletteCtrl();
		private System.Windows.Forms.Button m_OK = new System.Windows.Forms.Button();
		private System.Windows.Forms.Button m_Cancel = new System.Windows.Forms.Button();
		private IWindowsFormsEditorService m_EditorService;
		private Color m_Value;
		private Color m_OldValue;

		public event EventHandler OKClick;
		public event EventHandler CancelClick;

		public ColorUIEditorCtrl(Color value) : this(value, null)
		{
		}

		public ColorUIEditorCtrl(Color value, IWindowsFormsEditorService editorService)
		{
			m_EditorService = editorService;
			m_Value = m_OldValue = value;
			m_Palette.Location = new Point(2, 2);
			m_Palette.Color = value;
			m_Palette.ColorPick += new EventHandler(OnPaletteColorPick);
			m_OK.Text = "OK";
			m_OK.Size = new Size(60, 22);
			m_OK.Location = new Point(m_Palette.Right - 2 * m_OK.Width - 4, m_Palette.Bottom + 4);
			m_OK.Click += new EventHandler(OnOKClick);
			m_Cancel.Text = "Cancel";
			m_Cancel.Size = m_OK.Size;
			m_Cancel.Location = new Point(m_OK.Right + 4, m_OK.Top);
			m_Cancel.Click += new EventHandler(OnCancelClick);
			Controls.Add(m_Palette);
			Controls.Add(m_OK);
			Controls.Add(m_Cancel);
			Size = new Size(m_Palette.Right + 2, m_OK.Bottom + 4);
		}

		public Color Value
		{
			get { return m_Value; }
			set { m_Value = m_OldValue = value; m_Palette.Color = value; }
		}

		private void OnPaletteColorPick(object sender, EventArgs e)
		{
			m_Value = ((ColorUIEditorPaletteCtrl.ColorPickEventArgs)e).Color;
		}

		private void OnOKClick(object sender, EventArgs e)
		{
			if (OKClick != null)
				OKClick(this, EventArgs.Empty);
			if (m_EditorService != null)
				m_EditorService.CloseDropDown();
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			m_Value = m_OldValue;
			if (CancelClick != null)
				CancelClick(this, EventArgs.Empty);
			if (m_EditorService != null)
				m_EditorService.CloseDropDown();
		}
	}

	/// <summary>
	/// A dialog for choosing a colour; Color holds the colour shown first and, after OK, the one
	/// chosen.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class ColorUIEditorForm : Form
	{
		private ColorUIEditorCtrl m_Ctrl;

		public ColorUIEditorForm()
		{
			m_Ctrl = new ColorUIEditorCtrl(Color.Black);
			m_Ctrl.OKClick += new EventHandler(OnOKClick);
			m_Ctrl.CancelClick += new EventHandler(OnCancelClick);
			Controls.Add(m_Ctrl);
			ClientSize = m_Ctrl.Size;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Text = "Color";
		}

		public Color Color
		{
			get { return m_Ctrl.Value; }
			set { m_Ctrl.Value = value; }
		}

		private void OnOKClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
