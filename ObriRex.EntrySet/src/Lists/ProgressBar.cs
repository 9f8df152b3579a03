/*
 * A control whose progress display is drawn on demand rather than in OnPaint. BeginProgress sets
 * the range; each ProgressBarProcessing call turns a value into a whole percentage and paints a
 * background image plus a filled bar onto the Graphics it is given.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    [ToolboxItem(false)]
    public class ProgressBar : System.Windows.Forms.Control
    {
        private float m_ProgressBarMin;
        private float m_ProgressBarMax;
        private float m_ProgressBarValue;
        private float m_Step = 1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ProgressBar()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        internal void BeginProgress(float start, float end, float step)
        {
            m_ProgressBarMin = start;
            m_ProgressBarMax = end;
            m_Step = step;
        }

        /// <summary>
        /// Returns the truncated percentage of the value between min and max; for min 0, max 200
        /// and value 50 it gives 25. An empty range adds 1 to both parts, so a value equal to min
        /// reports 100.
        /// </summary>
        private int GetProgressBarValue()
        {
            double sum = m_ProgressBarMax - m_ProgressBarMin;
            double dif = m_ProgressBarValue - m_ProgressBarMin;
            if (sum == 0)
            {
                sum = sum + 1; 
                dif = dif + 1;
            }
 
            return (int)((dif / sum) * 100);
        }

        internal void ProgressBarProcessing(int newValue, Graphics g)
        {
            m_ProgressBarValue = newValue;
            float progressBarValue = GetProgressBarValue();
            // The bar spans at most a third of the control width. A control 300 wide at 25 percent
            // fills 25 pixels, and the result is clamped to between 0 and one less than that
            // third, which uses integer division.
            float progressValue = (float)Width / (float)3 / 100 * progressBarValue;
            if (progressValue >= Width / 3)
                progressValue = Width / 3 - 1;
            if (progressValue < 0)
                progressValue = 0;

            Rectangle rectBack = new Rectangle(10, 10, (int)progressValue, 20);
            Rectangle rect = new Rectangle(10, 10, 100, 20);

            // The background bitmap is loaded from an embedded resource on every call and
            // stretched over the whole control. The bar and its fixed 100-wide outline are then
            // drawn at offset 10, 10.
            Bitmap bitmap = new Bitmap(typeof(LightGrid), "LightGrid.Images.Background.png");
            Rectangle r = new Rectangle(0, 0, Width, Height);
            g.DrawImage(bitmap, r); 
            g.FillRectangle(SystemBrushes.Highlight, rectBack);
            g.DrawRectangle(SystemPens.ControlDark, rect);
        }

        internal void EndProgress()
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion


    }
}
