/*
 * One arrow button of a spin box. It reuses ComboBoxButton's image background and state handling
 * but draws its own border and an up or down triangle chosen by Up. Holding the mouse starts a
 * timer that replays OnMouseDown at an ever shorter interval, giving auto-repeat; releasing stops
 * it and restores the starting interval.
 */
using System;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.ComboBoxInternal;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.SpinEditBoxInternal
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class SpinEditBoxButton : ComboBoxButton
    {
        private Timer m_Timer;

        private int m_TimerInterval = 500;

        internal bool Up = true;

        public SpinEditBoxButton()
        {
            // The base OnPaint then draws only the background, leaving the border and glyph to
            // this override.
            this.DrawStandardIcon = false;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // draw dropdown arrow
            Pen p = new Pen(Color.FromArgb(75, 86, 111));

            // top border
            e.Graphics.DrawLine(p, 1, 0, this.Width - 2, 0);

            // left border
            e.Graphics.DrawLine(p, 0, 1, 0, this.Height - 2);

            // bottom border
            e.Graphics.DrawLine(p, 1, this.Height - 1, this.Width - 2, Height - 1);

            // right border
            e.Graphics.DrawLine(p, this.Width - 1, 1, this.Width - 1, Height - 2);

            p.Color = Color.FromArgb(77, 97, 133);

            // Each glyph is a small triangle of three short lines centred on the control's area,
            // so a partial repaint does not move it. With a 10×10 control the up base line runs
            // from x=3 to x=7 at y=6.
            if (this.Up)
            {
                e.Graphics.DrawLine(p, this.Width / 2 - 2,
                    this.Height / 2 + 1,
                    this.Width / 2 + 2,
                    this.Height / 2 + 1);

                e.Graphics.DrawLine(p, this.Width / 2 - 1,
                    this.Height / 2,
                    this.Width / 2 + 1,
                    this.Height / 2);

                e.Graphics.DrawLine(p, this.Width / 2,
                    this.Height / 2,
                    this.Width / 2,
                    this.Height / 2 - 1);
            }
            else
            {
                // With a 10×10 control the down glyph has its base from x=3 to x=7 at y=3 and its
                // point at (5,5).
                e.Graphics.DrawLine(p, this.Width / 2 - 2,
                    this.Height / 2 - 2,
                    this.Width / 2 + 2,
                    this.Height / 2 - 2);

                e.Graphics.DrawLine(p, this.Width / 2 - 1,
                    this.Height / 2 - 1,
                    this.Width / 2 + 1,
                    this.Height / 2 - 1);

                e.Graphics.DrawLine(p, this.Width / 2,
                    this.Height / 2 - 1,
                    this.Width / 2,
                    this.Height / 2);
            }
            p.Dispose();
            p = null;

        }

        /// <summary>
        /// Each tick replays a left-button press at (1,1), so MouseDown handlers fire again while
        /// the button is held; OnMouseDown sees the timer running and does not restart it. The
        /// interval then shrinks to 70% with integer division: 500, 350, 245, 171, 119 and so on,
        /// never below 1.
        /// </summary>
        private void TimerHandler(System.Object source, EventArgs args)
        {
            this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            m_TimerInterval *= 7;
            m_TimerInterval /= 10;

            if (m_TimerInterval < 1)
                m_TimerInterval = 1;

            this.m_Timer.Interval = m_TimerInterval;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The timer is created on the first press; a press while it is already running,
            // including those replayed by TimerHandler, leaves it alone.
            if (m_Timer == null)
            {
                m_Timer = new Timer();
                m_Timer.Tick += new EventHandler(TimerHandler);
            }
            else
            {
                if (m_Timer.Enabled)
                    return;
            }

            // The first repeat comes only after the full current interval, 500 on a fresh press.
            m_Timer.Interval = m_TimerInterval;
            m_Timer.Start();

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (m_Timer != null)
            {
                try
                {
                    m_Timer.Stop();
                    m_Timer.Enabled = false;
                    // Discarding the timer and resetting the interval makes the next press start
                    // again at the slow rate.
                    m_Timer = null;
                    m_TimerInterval = 500;
                }
                catch { }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Refresh repaints at once, so the hover change shows without waiting for queued
            // painting.
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Refresh();
        }


        /// <summary>
        /// Hides Control.CanFocus rather than overriding it, like the property of the same name in
        /// ComboBoxButton.
        /// </summary>
        public new bool CanFocus
        {
            get
            {
                return false;
            }
        }
    }
}
