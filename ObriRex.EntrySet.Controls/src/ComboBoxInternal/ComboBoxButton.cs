/*
 * Paints a flat drop-down button with a light fill, a shaded lower half, a dark border and a
 * down-pointing chevron. Mouse enter and leave trigger a repaint, and the button opts out of
 * selection and focus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Controls.ComboBoxInternal
{
    #region "ComboBoxButton"
    [DesignTimeVisible(false), ToolboxItem(false)]
    class ComboBoxButton : Button
    {
        public ComboBoxButton()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Turning off Selectable keeps clicks on the button from taking focus away from the
            // control it sits in.
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The caller's smoothing mode is saved here and restored as the last step, so
            // anti-aliasing does not leak into other painting on the same Graphics.
            SmoothingMode mod = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Brush b = new SolidBrush(Color.FromArgb(230, 232, 240));
            e.Graphics.FillRectangle(b, 0, 0, Width, Height);
            b.Dispose(); b = null;
            // The gradient covers only the lower half: with Width 16 and Height 20 the rectangle
            // is (2, 9, 12, 9), inset 2 pixels on each side.
            Rectangle r = new Rectangle(2, Height / 2 - 1, Width - 4, Height / 2 - 1);
            b = new LinearGradientBrush(r, Color.FromArgb(179, 190, 215), Color.FromArgb(214, 219, 222), LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(b, r);
            b.Dispose(); b = null;
            Pen p = new Pen(Color.FromArgb(75, 86, 111));
            // The four border lines stop one pixel short of each end, so the corner pixels stay
            // unpainted and the outline looks slightly rounded.
            e.Graphics.DrawLine(p, 1, 0, Width - 2, 0);
            e.Graphics.DrawLine(p, 0, 1, 0, Height - 2);
            e.Graphics.DrawLine(p, 1, Height - 1, Width - 2, Height - 1);
            e.Graphics.DrawLine(p, Width - 1, 1, Width - 1, Height - 2);
            p.Color = Color.FromArgb(77, 97, 133);
            // The chevron is drawn with two pairs of offset lines, giving a 2-pixel stroke. For
            // Width 16 and Height 20 the left arms run from (5,9) and (5,8) to (8,12) and (8,11),
            // and the right arms mirror them from x = 11.
            e.Graphics.DrawLine(p, Width / 2 - 3, Height / 2 - 1, Width / 2, Height / 2 + 2);
            e.Graphics.DrawLine(p, Width / 2 - 3, Height / 2 - 2, Width / 2, Height / 2 + 1);
            e.Graphics.DrawLine(p, Width / 2 + 3, Height / 2 - 1, Width / 2, Height / 2 + 2);
            e.Graphics.DrawLine(p, Width / 2 + 3, Height / 2 - 2, Width / 2, Height / 2 + 1);
            p.Dispose(); p = null;
            e.Graphics.SmoothingMode = mod;

        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Refresh repaints at once. OnPaint does not yet depend on hover state.
            Refresh();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Refresh();
        }
        /// <summary>
        /// Because this hides the base member with new, it returns false only when read through a
        /// ComboBoxButton reference. A Control-typed reference still reaches the base property.
        /// </summary>
        public new bool CanFocus
        {
            get
            {
                return false;
            }
        }
    }
    #endregion
}
