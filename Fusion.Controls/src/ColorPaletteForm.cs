using System.Windows.Forms;

namespace Fusion.Controls
{
    /// <summary>
    /// The drop-down window of ColorComboControl: shows a ColorPaletteControl and hands on the
    /// colour picked in it, hiding itself once a colour is picked.
    /// </summary>
    public class ColorPaletteForm : Form
    {
        public delegate void ColorPaletteClickedEvent(object sender, ColorPaletteControl.ColorEventArgs e);

        public event ColorPaletteClickedEvent ColorPaletteClicked;

        private ColorPaletteControl _Palette;

        public ColorPaletteForm()
        {
            this._Palette = new ColorPaletteControl();
            this._Palette.Dock = DockStyle.Fill;
            this._Palette.ColorClicked += new ColorPaletteControl.ColorClickedEvent(this.Palette_ColorClicked);

            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = this._Palette.Size;
            this.Controls.Add(this._Palette);
        }

        private void Palette_ColorClicked(object sender, ColorPaletteControl.ColorEventArgs e)
        {
            this.Hide();

            if (ColorPaletteClicked != null)
            {
                ColorPaletteClicked(this, e);
            }
        }
    }
}
