/*
 * Shows a dark gray "Search Text" hint in an empty text box by drawing it after the normal
 * painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fusion.Controls
{
    public class ThemeSearchTextBox : TextBox
    {
        private System.ComponentModel.IContainer components = null;

        public ThemeSearchTextBox()
        {
            InitializeComponent();

            // UserPaint makes the TextBox call OnPaint, which it otherwise leaves to the native
            // control.
            this.SetStyle(ControlStyles.UserPaint, true);
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The hint is drawn at 0, 1 only while Text is null or empty.
            if (string.IsNullOrEmpty(this.Text))
            {
                SolidBrush searchBrush  = new SolidBrush(Color.DarkGray);
                e.Graphics.DrawString("Search Text", this.Font, searchBrush, 0, 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
