using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fusion.Controls
{
    /// <summary>
    /// A grid of colour cells; clicking a cell raises ColorClicked with its colour.
    /// </summary>
    public class ColorPaletteControl : UserControl
    {
        /// <summary>
        /// Immutable: the colour is fixed when the event is raised and has no setter.
        /// </summary>
        public class ColorEventArgs : EventArgs
        {
            private Color _SelectedColor;

            public ColorEventArgs(Color selectedColor)
            {
                _SelectedColor = selectedColor;
            }

            public Color SelectedColor
            {
                get { return _SelectedColor; }
            }
        }

        public delegate void ColorClickedEvent(object sender, ColorEventArgs e);

        public event ColorClickedEvent ColorClicked;

        private const int CellSize = 18;
        private const int Columns = 8;

        /// <summary>
        /// Keep the count a multiple of Columns. The control's size counts whole rows, so 42
        /// colours would give 42 / 8 = 5 rows and hide the last two cells.
        /// </summary>
        private static readonly Color[] _Colors = new Color[]
        {
            Color.Black, Color.Brown, Color.Olive, Color.DarkGreen, Color.Teal, Color.Navy, Color.Indigo, Color.DimGray,
            Color.DarkRed, Color.DarkOrange, Color.YellowGreen, Color.Green, Color.DarkCyan, Color.Blue, Color.SlateBlue, Color.Gray,
            Color.Red, Color.Orange, Color.GreenYellow, Color.SeaGreen, Color.MediumTurquoise, Color.RoyalBlue, Color.Purple, Color.DarkGray,
            Color.Magenta, Color.Gold, Color.Yellow, Color.Lime, Color.Cyan, Color.DeepSkyBlue, Color.DarkOrchid, Color.Silver,
            Color.Pink, Color.Tan, Color.LightYellow, Color.LightGreen, Color.LightCyan, Color.LightSkyBlue, Color.Lavender, Color.White
        };

        public ColorPaletteControl()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // This gives 8 × 18 = 144 wide and (40 / 8) × 18 = 90 high.
            this.Size = new Size(Columns * CellSize, (_Colors.Length / Columns) * CellSize);
        }

        private static Rectangle CellBounds(int index)
        {
            // Index 10 maps to column 2, row 1, so its cell starts at (36, 18).
            return new Rectangle((index % Columns) * CellSize, (index / Columns) * CellSize, CellSize, CellSize);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            for (int i = 0; i < _Colors.Length; i++)
            {
                Rectangle cell = CellBounds(i);
                // The 2-pixel inset leaves a 14 × 14 swatch, which keeps neighbouring outlines
                // apart.
                cell.Inflate(-2, -2);
                using (SolidBrush brush = new SolidBrush(_Colors[i]))
                {
                    e.Graphics.FillRectangle(brush, cell);
                }
                e.Graphics.DrawRectangle(Pens.Gray, cell);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            for (int i = 0; i < _Colors.Length; i++)
            {
                // Hit testing uses the full 18-pixel cell, so a click in the gap still selects it.
                // Cells never overlap, so at most one matches.
                if (CellBounds(i).Contains(e.Location))
                {
                    if (ColorClicked != null)
                    {
                        ColorClicked(this, new ColorEventArgs(_Colors[i]));
                    }
                    return;
                }
            }
        }
    }
}
