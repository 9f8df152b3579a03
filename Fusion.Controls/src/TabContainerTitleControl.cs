#region Using directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.AccessControl;
#endregion

namespace Fusion.Controls
{
    #region "public class TabContainerTitleControl : System.Windows.Forms.UserControl"
    /// <summary>
    /// The TabContainerTitleControl 
    /// </summary>
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public class TabContainerTitleControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared ratio used for two things: the caption font size relative to the editable area's
        /// height, and the scaling of measured character widths.
        /// </summary>
        private const float Scaler = 0.64f;
        private System.ComponentModel.License _License;
        private System.ComponentModel.IContainer components;
        private Point _EditableAreaTopLeftPosition = new Point(14, 10);
        private Font _Font;
        private int _CursorBlinkRate = 1000; // MS
        private List<float> _CharWidths = new List<float>();
        private bool _UpdateCharWidths = true;
        private Rectangle _rcEditableTextArea;
        /// <summary>
        /// -1 means no selection; any other value is a character index into Text.
        /// </summary>
        private int _TextSelectedStart = -1;
        private int _TextSelectedLen;
        /// <summary>
        /// The style of the title control
        /// </summary>
        public enum TitleStyle
        {
            OneNote
        }
        private TitleStyle Style;
        private string _SmallText = "Title";
        private bool _MouseDown;
        private Point _MouseStart;
        private Point _MouseLocation;

        #region public int CursorBlinkRate
        /// <summary>
        /// How long each (not a pair) blink takes to occur
        /// </summary>
        public int CursorBlinkRate
        {
            get { return _CursorBlinkRate; }
            set { _CursorBlinkRate = value; }
        }
        #endregion

        #region public TabContainerTitleControl()
        /// <summary>
        /// Constructor
        /// </summary>
        public TabContainerTitleControl()
        {
            // This call is required for the Win Forms Designer.
            InitializeComponent();

            _License = LicenseManager.Validate(typeof(TabContainerTitleControl), this);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            base.BackColor = Color.FromArgb(221, 230, 247);

            Font = new Font("Times New Roman", 18f);
        }
        #endregion

        #region private void TabContainerTitleControl_Load(object sender, System.EventArgs e)
        /// <summary>
        /// Called when the control is loaded
        /// </summary>
        private void TabContainerTitleControl_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region private void TabContainerTitleControl_Paint(object sender, System.Windows.Forms.PaintEventArgs args)
        /// <summary>
        /// Called when the control is to redraw itself
        /// </summary>
        private void TabContainerTitleControl_Paint(object sender, System.Windows.Forms.PaintEventArgs args)
        {
            switch (this.Style)
            {
                case TitleStyle.OneNote:
                    DrawOneNoteStyle(args);
                    break;
            }
        }
        #endregion

        #region Text
        /// <summary>
        /// Gets or sets the text associated with this control.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[EditorBrowsable(EditorBrowsableState.Always)]
        public new string Text
        {
            set
            {
                base.Text = value;
                // Marks the cumulative widths stale so the next paint measures the new text.
                _UpdateCharWidths = true;
                this.Invalidate();
            }
            get
            {
                return base.Text;
            }
        }
        #endregion

        #region private void CalculateCharacterWidths(Graphics g)
        private void CalculateCharacterWidths(Graphics g)
        {
            _CharWidths.Clear();

            // With no font yet the list stays empty, so a press selects nothing until widths have
            // been measured with a font.
            if (_Font == null) return;

            float newWdt = 0f;
            foreach (char ch in this.Text)
            {
                SizeF szf = g.MeasureString(ch.ToString(), _Font);
                // Each entry is the running total of scaled widths, so entry i is the right edge
                // of character i. For measured widths of 10 and 12 the list holds 6.4 and 14.08.
                newWdt += szf.Width * Scaler;
                _CharWidths.Add(newWdt);
            }
        }
        #endregion

        #region public string SmallText
        /// <summary>
        /// Gets or sets the small text
        /// </summary>
        public string SmallText
        {
            get { return _SmallText; }
            set
            {
                _SmallText = value;
                this.Invalidate();
            }
        }
        #endregion

        #region public new System.Drawing.Color BackColor
        /// <summary>
        /// Gets or sets the background color of the caption area
        /// </summary>
        public new Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                this.Invalidate();
            }
        }
        #endregion

        #region private void DrawOneNoteStyle(PaintEventArgs args)
        private void DrawOneNoteStyle(PaintEventArgs args)
        {
            Graphics g = args.Graphics;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;

            g.FillRectangle(new SolidBrush(BackColor), this.ClientRectangle);

            Rectangle rcClient = this.ClientRectangle;

            // 38 pixels are left for the top margin and the small label below. At the minimum
            // height of 48 the area is 10 high.
            int EdHgt = rcClient.Height - 38;

            _rcEditableTextArea = new Rectangle(
                _EditableAreaTopLeftPosition.X
                , _EditableAreaTopLeftPosition.Y
                , this.ClientRectangle.Width - 24
                , EdHgt
            );

            g.FillRectangle(new SolidBrush(Color.White), _rcEditableTextArea);

            float FtHgt = _rcEditableTextArea.Height * Scaler;

            if (_Font == null && FtHgt >= 1f)
                _Font = new System.Drawing.Font("Times New Roman", FtHgt);

            // Widths need a Graphics to measure with, so they are rebuilt on the next paint after
            // the text changes rather than in the setter.
            if (_UpdateCharWidths)
            {
                CalculateCharacterWidths(g);
                _UpdateCharWidths = false;
            }

            if (FtHgt >= 1f && _Font != null)
            {
                // Clips the caption to the editable area so long text does not spill over the
                // border or the label.
                g.SetClip(_rcEditableTextArea);

                g.DrawString(Text, _Font, new SolidBrush(Color.Black), _EditableAreaTopLeftPosition.X, _EditableAreaTopLeftPosition.Y);

                if (_MouseDown)
                {
                    // Picks the first character whose cumulative right edge lies past the press
                    // point, measured from the area's left edge. A press beyond the last character
                    // leaves the previous start in place.
                    for (int i = 0; i < Text.Length && i < _CharWidths.Count; i++)
                    {
                        if (_MouseStart.X - _rcEditableTextArea.Left < _CharWidths[i])
                        {
                            _TextSelectedStart = i;
                            break;
                        }
                    }
                    // A press always selects a single character.
                    _TextSelectedLen = 1;
                }

                if (_TextSelectedStart != -1)
                {
                    // Now calculate the size of the text that we have before the selected text, then offset that from the start of the control
                    string sText1 = string.Empty;
                    string sText2 = string.Empty;
                    // The selection may reach past the text, which can shrink under it, so only
                    // the part within the text is measured.
                    if (_TextSelectedStart > 0)
                        sText1 = Text.Substring(0, Math.Min(_TextSelectedStart, Text.Length));
                    if (_TextSelectedLen > 0 && _TextSelectedStart < Text.Length)
                        sText2 = Text.Substring(_TextSelectedStart, Math.Min(_TextSelectedLen, Text.Length - _TextSelectedStart));

                    SizeF szfStart = g.MeasureString(sText1, _Font);
                    SizeF szfSel = g.MeasureString(sText2, _Font);

                    szfSel.Width *= Scaler;
                    szfSel.Height = _rcEditableTextArea.Height;

                    Point pt = _EditableAreaTopLeftPosition;
                    // pt ends up at (left of the area plus the width of the text before the
                    // selection, top of the area), where the selected text is drawn. With no text
                    // before the selection, pt.X is 14.
                    pt.Offset((int)szfStart.Width, 0);

                    // Keeps the highlight from starting left of the editable area.
                    if(pt.X < _EditableAreaTopLeftPosition.X)
                        pt.X += _EditableAreaTopLeftPosition.X - pt.X;

                    // With DestinationInvert the screen pixels are ignored and the pixels already
                    // drawn in the rectangle are inverted. This paints the selection highlight
                    // over the text drawn above.
                    try
                    {
                        g.CopyFromScreen(pt, pt, new Size((int)szfSel.Width, (int)szfSel.Height), CopyPixelOperation.DestinationInvert);
                    }
                    catch (NotImplementedException)
                    {
                        // Mono on X11 copies from the screen only as is: a see-through highlight instead.
                        g.FillRectangle(new SolidBrush(Color.FromArgb(128, SystemColors.Highlight)), pt.X, pt.Y, (int)szfSel.Width, (int)szfSel.Height);
                    }
                }

                // The clip is widened again so the border and the small label, which are drawn
                // outside the area, are not cut off.
                g.SetClip(this.ClientRectangle);
            }

            Pen p = new System.Drawing.Pen(Color.FromArgb(128, 128, 128), 2.0f);
            p.DashStyle = DashStyle.Dash;
            GraphicsPath path = Utility.Graphics.RoundedRectangle.Create(_rcEditableTextArea, 7);
            g.DrawPath(p, path);

            // The label sits 24 pixels above the bottom edge, in the space below the editable
            // area.
            g.DrawString(SmallText, new Font("Arial", 8f), new SolidBrush(Color.FromArgb(128, 128, 128)), _EditableAreaTopLeftPosition.X, this.ClientRectangle.Height - 24);
        }
        #endregion

        #region void OnSizeChanged(EventArgs e)
        /// <summary>
        /// Called when the size of the control changes
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps the editable area (client height minus 38) at least 10 pixels high. The
            // designer height of 44 is raised to 48 here.
            if (this.Height < 48) this.Height = 48;

            // The Font constructor needs a positive size, so a font is only built once the area
            // at the new height yields at least one point. For example, an area 50 high gives a
            // 32 point font. The widths are measured again with the new font on the next paint.
            float FtHgt = (this.ClientRectangle.Height - 38) * Scaler;
            if (FtHgt >= 1f)
            {
                _Font = new System.Drawing.Font("Times New Roman", FtHgt);
                _UpdateCharWidths = true;
            }

            base.OnSizeChanged(e);
        }
        #endregion

        #region private void TabContainerTitleControl_SizeChanged(object sender, System.EventArgs e)
        /// <summary>
        /// Called when the size of the control changes
        /// </summary>
        private void TabContainerTitleControl_SizeChanged(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }
        #endregion

        #region TextSelectedStart
        /// <summary>
        /// The start of the selected text region
        /// </summary>
        public int TextSelectedStart
        {
            get { return _TextSelectedStart; }
            set
            {
                // -1 clears the selection, and Text.Length is accepted as a start just past the
                // last character.
                if (value < -1 || value > this.Text.Length)
                    throw new System.ArgumentOutOfRangeException();

                _TextSelectedStart = value;
                this.Invalidate();
            }
        }
        #endregion
        #region TextSelectedLen
        /// <summary>
        /// The length of text that is selected in the caption
        /// </summary>
        public int TextSelectedLen
        {
            get { return _TextSelectedLen; }
            set 
            {
                if (value < 0 || value > this.Text.Length)
                    throw new System.ArgumentOutOfRangeException();

                _TextSelectedLen = value;
                this.Invalidate();
            }
        }
        #endregion

        #region private void TabContainerTitleControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        private void TabContainerTitleControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion

        #region private void TabContainerTitleControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        private void TabContainerTitleControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion

        #region private void TabContainerTitleControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        private void TabContainerTitleControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;

            // Strict comparisons leave the area's edge pixels with the default cursor.
            if (e.X > _rcEditableTextArea.Left && e.X < _rcEditableTextArea.Right
                && e.Y > _rcEditableTextArea.Top && e.Y < _rcEditableTextArea.Bottom)
            {
                this.Cursor = Cursors.IBeam;
            }
            // Repaints only while the button is held and the pointer has actually moved, so the
            // selection is recomputed from the latest press.
            if (_MouseDown && e.Location != _MouseLocation)
            {
                _MouseLocation = e.Location;
                this.Invalidate();
            }
        }
        #endregion

        #region private void TabContainerTitleControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        private void TabContainerTitleControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Each typed character is appended to the end of the text. Backspace deletes the
            // last character, and other control keys add nothing.
            if (e.KeyChar == '\b')
            {
                if (this.Text.Length > 0)
                    this.Text = this.Text.Substring(0, this.Text.Length - 1);
            }
            else if (!char.IsControl(e.KeyChar))
                this.Text += e.KeyChar;
            this.Invalidate();
        }
        #endregion

        #region private void TabContainerTitleControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        /// <summary>
        /// Called when the mouse button is pressed down
        /// </summary>
        private void TabContainerTitleControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _MouseDown = true;
            _MouseStart = e.Location;
            // The selection is taken from the press on the next paint.
            this.Invalidate();
        }
        #endregion
        #region private void TabContainerTitleControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        private void TabContainerTitleControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _MouseDown = false;
        }
        #endregion

        #region Windows Forms Designer Generated Code

        #region protected override void Dispose( bool disposing )
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region private void InitializeComponent()

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabContainerTitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TabContainerTitleControl";
            this.Size = new System.Drawing.Size(364, 44);
            this.Load += new System.EventHandler(this.TabContainerTitleControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TabContainerTitleControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TabContainerTitleControl_KeyPress);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseUp);
            this.SizeChanged += new System.EventHandler(this.TabContainerTitleControl_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
    #endregion
}
