using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars.EditBoxInternal
{
    /// <summary>
    /// A transparent TextBox with a pre-defined mask on it
    /// 
    /// This version implements additional input for Regular Expressions, and
    /// can accept several characters beside '_' (i.e. '-','*','I','2'), from
    /// which the user can chose to use only one (see the InputChar property)
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class TextBoxTransparent : TextBox
    {
        // A private control for drawing the picture for the TextBox background
        [ToolboxItem(false), DesignTimeVisible(false)]
        private class InternalPicture : PictureBox
        {
            /// <summary>
            /// Default constructor
            /// </summary>
            public InternalPicture()
                : base()
            {
                // Not selectable, so focus and keyboard input stay with the TextBox underneath.
                this.SetStyle(ControlStyles.Selectable, false);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);

                this.Cursor = null;
                this.Enabled = true; // different from Enabled = false;
                
                this.SizeMode = PictureBoxSizeMode.Normal;
            }

            /// <summary>
            /// Overriden WndProc
            /// </summary>
            /// <param name="m">Message</param>
            protected override void WndProc(ref Message m)
            {
                // The docked picture box covers the whole client area. These mouse messages are
                // re-posted to the TextBox so that clicking and selecting still reach it.
                if (m.Msg == 0x0201 || // WM_LBUTTONDOWN
                    m.Msg == 0x0204 || // WM_RBUTTONDOWN
                    m.Msg == 0x0203 || // WM_LBUTTONDBLCLK
                    m.Msg == 0x02A3 || // WM_MOUSELEAVE
                    m.Msg == 0x0200 || // WM_MOUSEMOVE
                    m.Msg == 0x02A1)   // WM_MOUSEHOVER
                {
                    // forward the mouse messages to the parent
                    try
                    {
                        Win32.PostMessage(Parent.Handle, (uint)m.Msg, m.WParam, m.LParam);
                    }
                    catch (EntryPointNotFoundException)
                    {
                        // Mono has no PostMessage: the message is handed to the TextBox directly.
                        Message forwarded = Message.Create(Parent.Handle, m.Msg, m.WParam, m.LParam);
                        ((TextBoxTransparent)Parent).WndProc(ref forwarded);
                    }
                }
                else if (m.Msg == 0x0202) // WM_LBUTTONUP
                {
                    // The button-up is not forwarded, only a repaint of the TextBox is requested.
                    Parent.Invalidate();
                }
                base.WndProc(ref m); // the base painting
            }
        }

        const char m_BasicMask = '@'; // a place holder for regular expressions
        InternalPicture m_Picture;  // an object for painting the background of the textbox
        internal bool m_PaintStatus;
        bool m_CursorStatus;
        Bitmap m_Bitmap;
        Bitmap m_TransparentBitmap;
        Timer m_Timer;
        bool m_Painted; // flag for f Paint so that UpdateStyle can be called
        int m_Transparency;
        string m_Mask;
        string m_DisplayFormat;
        TypeMask m_MaskTypeMask;
        char m_MaskInputChar;
        bool m_MaskChanged;
        bool m_StandardMaskChaged;
        Hashtable m_RegularExpressionsMap;
        Hashtable m_PositionTranslationMap;
        int m_CaretPosition;
        int m_RequiredCharCount;
        int m_OptionalCharCount;
        private System.ComponentModel.Container components;
        int m_FontSize = 10;

        bool m_CursorState = true;

        private Color m_BackColor = Color.White;
        private Color m_CaretColor = Color.Black;
        private int m_CaretWidth = 1;
        private Color m_ForeColor = Color.Black;

        public TextBoxTransparent()
        {
            // Bitmap rejects a zero width or height, and the client area can be empty before
            // layout, so 1 is the minimum.
            m_Bitmap = new Bitmap(ClientRectangle.Width <= 0 ? 1 : ClientRectangle.Width, ClientRectangle.Height <= 0 ? 1 : ClientRectangle.Height,
                PixelFormat.Format32bppArgb);
            m_TransparentBitmap = new Bitmap(ClientRectangle.Width <= 0 ? 1 : ClientRectangle.Width, ClientRectangle.Height <= 0 ? 1 : ClientRectangle.Height,
                PixelFormat.Format32bppArgb);
            m_PaintStatus = false;
            InitializeComponent();

            BackColor = m_BackColor;
            ForeColor = m_ForeColor;

            // The native control draws the text, and its look is captured later. Turning UserPaint
            // on here would stop that native drawing.
            this.SetStyle(ControlStyles.UserPaint, false); // we let the system paint our componenta (before the onPaint event)
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);  // avoid flicker
            this.SetStyle(ControlStyles.DoubleBuffer, true);  // avoid flicker
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            m_Picture = new InternalPicture();
            this.Controls.Add(m_Picture); // add our internal control
            m_Picture.Dock = DockStyle.Fill;

            m_MaskTypeMask = TypeMask.None;
            m_MaskInputChar = '_';
            m_Mask = "";
            m_DisplayFormat = "";
            m_CaretPosition = 0;
        }

        /// <summary>
        /// The destructor, in case the controls has not been cleaned up by the GC
        /// </summary>
        ~TextBoxTransparent()
        {
            if (m_Bitmap != null)
            {
                m_Bitmap.Dispose();
                m_Bitmap = null;
            }

            if (m_TransparentBitmap != null)
            {
                m_TransparentBitmap.Dispose();
                m_TransparentBitmap = null;
            }

        }

        #region Standard painting
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (m_Bitmap != null)
            {
                m_Bitmap.Dispose();
                m_Bitmap = null;
            }

            // Recreate the memory bitmap
            m_Bitmap = new Bitmap(ClientRectangle.Width <= 0 ? 1 : ClientRectangle.Width, ClientRectangle.Height <= 0 ? 1 : ClientRectangle.Height,
                PixelFormat.Format32bppArgb);

            if (m_TransparentBitmap != null)
            {
                m_TransparentBitmap.Dispose();
                m_TransparentBitmap = null;

            }

            // Recreate the paint bitmap
            m_TransparentBitmap = new Bitmap(ClientRectangle.Width <= 0 ? 1 : ClientRectangle.Width, ClientRectangle.Height <= 0 ? 1 : ClientRectangle.Height,
                PixelFormat.Format32bppArgb);

            m_PaintStatus = false;
            Invalidate();
        }

        /// <summary>
        /// Key Down
        /// </summary>
        /// <param name="e">Specification of the key event</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            m_PaintStatus = false; // repaint
            Invalidate();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Handled on key-up, after the TextBox has processed the key.
            if (e.KeyCode == Keys.Return)
                OnTextChangeFinished();

            if (e.KeyCode == Keys.Escape)
                OnTextChangeCancelled();

            m_PaintStatus = false; // repaint
            Invalidate();
        }

        /// <summary>
        /// Key Press
        /// </summary>
        /// <param name="e">Specification of the key event</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                // we're in the default mode, use the default behaviour
                if (StdMask == TypeMask.None || ReadOnly)
                {
                    base.OnKeyPress(e);

                    m_PaintStatus = false; // repaint
                    Invalidate();
                    return;
                }

                // Typing relies on SelectionLength being at least 1, which the mouse and key
                // handlers maintain; a zero-length selection, as after setting Text, counts as 1.
                // With a caret at the very end the indexing below throws, and the catch drops the
                // key.
                int selectionStart = SelectionStart; // save the selection start
                int selectionLength = this.SelectionLength; // save the selection length for restoring it after the key press

                // if the pressed key is not backspace, check if we're not in a selection region
                int nextPos;

                // backspace is a special case
                if (e.KeyChar == 8)
                {
                    string s = this.Text;

                    // search for the prev char starting from the selectionStart, if the next position is not our
                    // selectionStart, then clear the prev char (clear only if it doesn't have the same value as 
                    // the unselected value), set the selectionStart to the previous position and increment the 
                    // selectionLength. if the next pos == selectionStart, then delete with the default textbox 
                    // functionality (we're in a selection or at the start of the first user writable char
                    nextPos = Prev(selectionStart);

                    // if we're in a simple search condition, and the next position not has the standard (unselected) 
                    // form, then move the cursor to the prev char, clear that position
                    if (nextPos == s.Length - 2 && s[nextPos + 1] != m_MaskInputChar)
                    {
                        // Fires when the previous writable slot is the second-to-last char and the
                        // last char is filled. This is the state after typing into the final slot,
                        // where Next cannot advance and the selection stays on it. Backspace then
                        // clears that last slot rather than the one before it.
                        base.Text = s.Substring(0, nextPos + 1) + m_MaskInputChar.ToString();
                        this.SelectionStart = nextPos + 1;
                        this.SelectionLength = 1;
                        m_CaretPosition = nextPos + 1;
                        e.Handled = true;  // don't let the control process the event
                        m_PaintStatus = false; // repaint
                        Invalidate();
                        return;
                    }

                    // At position 0, Prev returns 0, so the general branch below would clear
                    // nothing. The first slot is cleared here instead.
                    if (this.SelectionStart == 0 && m_DisplayFormat[0] == m_MaskInputChar && s[0] != m_MaskInputChar)
                    {
                        base.Text = m_MaskInputChar.ToString() + s.Substring(1);
                        this.SelectionStart = 0;
                        this.SelectionLength = 1;
                        m_CaretPosition = 0;
                        e.Handled = true;  // don't let the control process the event
                        m_PaintStatus = false; // repaint
                        Invalidate();
                        return;
                    }

                    // If we got a next valid char position and we're not in a selection
                    if (nextPos != selectionStart)
                    {
                        // clear this char and move the cursor
                        base.Text = s.Substring(0, nextPos) + m_MaskInputChar.ToString() + s.Substring(nextPos + 1);
                        // Clears the previous writable slot and selects it. When Prev found
                        // nothing, the text is left as it is and the key is still swallowed.
                        this.SelectionStart = nextPos;
                        this.SelectionLength = 1;
                    }

                    // Extra key (don't delete anything)
                    m_CaretPosition = nextPos;
                    e.Handled = true;  // don't let the control process the event
                    m_PaintStatus = false; // repaint
                    Invalidate();
                    return;
                }
                else
                {
                    // we're trying to invalidate something from outside the range?
                    if (m_DisplayFormat[selectionStart] != m_MaskInputChar)
                    {
                        // A caret on a literal is moved to the first writable slot, not the
                        // nearest one.
                        selectionStart = Next(-1);
                        selectionLength = 1;
                    }
                    if (selectionLength < 1)
                        selectionLength = 1;
                }

                // we're writing something different from the form => we're going to write it
                if (!char.IsControl(e.KeyChar) && IsValidChar(e.KeyChar, (int)m_PositionTranslationMap[selectionStart]))
                {
                    // Overtypes instead of inserting. The text is rebuilt as prefix + key + blank
                    // display chars for the rest of the selection + the text after it. Example:
                    // display "__-__", text "12-34", selection start 0, length 4, key '9' gives
                    // "9_-_4". Literals come back from the display, so they are never lost.
                    string s1 = "";
                    // printedFormInterval is the part from the mask
                    // that we're going to process 
                    s1 = this.Text.Substring(0, selectionStart);
                    s1 += e.KeyChar.ToString();

                    // When the selection runs to MaxLength, there is no text after it, so the rest
                    // comes from the display form.
                    if (selectionStart + selectionLength != this.MaxLength)
                    {
                        // take the rest of the chars
                        s1 += m_DisplayFormat.Substring(selectionStart + 1, selectionLength - 1);
                        s1 += this.Text.Substring(selectionStart + selectionLength);
                    }
                    else
                    {
                        // take the rest of the chars
                        s1 += m_DisplayFormat.Substring(selectionStart + 1);
                    }

                    base.Text = s1;

                    // find the next char position, and select it
                    selectionStart = Next(selectionStart);
                    this.SelectionStart = selectionStart; // start on the next valid position if exists
                    m_CaretPosition = selectionStart;

                    // After each keystroke the next slot is selected (length 1), so the following
                    // key overwrites it.
                    this.SelectionLength = 1;
                }

                // Invalid characters are swallowed too, so the native TextBox never inserts
                // anything under a mask.
                e.Handled = true;  // don't let the control process the event
                m_PaintStatus = false; // repaint
                Invalidate();
            }
            catch (Exception)
            {
                // Any failure in the masked editing drops the key without changing the text.
                e.Handled = true;  // don't let the control process the event
                m_PaintStatus = false; // repaint
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Standard behaviour if we're in the default mode
            if (StdMask == TypeMask.None)
            {
                base.OnMouseUp(e);
                m_PaintStatus = false; // repaint
                Invalidate();
                return;
            }

            int selectionStart = SelectionStart;
            // temp keeps the start of the click before it is moved. The end-of-selection test
            // below is measured from that original start.
            int temp = selectionStart;
            int selectionLength = this.SelectionLength;

            // check the selectionStart (inside a user area or on the last position)
            // if we're inside a user typed part of the text, let the text remain selected
            if (selectionStart == MaxLength || m_DisplayFormat[selectionStart] != m_MaskInputChar)
            {
                // if this is the last pos in the text, try to search for the last valid char 
                // and place the cursor after it
                if (Next(selectionStart) == selectionStart)
                    selectionStart = Prev(selectionStart);
                else // else search to find the next valid position, and place the cursor there
                    selectionStart = Next(selectionStart);

                this.SelectionStart = selectionStart;
            }

            // if we're in an invalid selection (at least from this point of view)
            if (selectionLength < 1)
            {
                this.SelectionLength = 1; // set the length to 1
            }
            // for a selection that ends on a literal char of the mask
            else if (m_DisplayFormat[temp + (selectionLength - 1)] != m_MaskInputChar)
            {
                // search for the end of the region
                selectionLength += (Next(selectionStart + selectionLength)
                    - (selectionStart + selectionLength));
                // Stretches a selection that ends on a literal up to the next writable slot, so
                // the literal is not the last selected char.
                this.SelectionLength = selectionLength;
            }

            m_CaretPosition = selectionStart;

            base.OnMouseUp(e);

            m_PaintStatus = false; // repaint
            Invalidate();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // if we're in the standard mode, let the control process the message
            if (StdMask == TypeMask.None)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // if we're moving through the input string, and we're in a selection, move just with the selection
            int selectionStart = SelectionStart; // the start of the selection
            int selectionLength = this.SelectionLength; // the length of the selection
            int selectionEnd = selectionStart + this.SelectionLength - 1; // the end of the selection
            string s = this.Text; // the text in the mask

            // Clamps so that indexing m_DisplayFormat cannot run past either end, for example when
            // the caret is after the last char.
            if (selectionStart >= m_DisplayFormat.Length)
                selectionStart = m_DisplayFormat.Length - 1;
            if (selectionStart < 0)
                selectionStart = 0;

            // if we're in an invalid selection, move the (start it's only the start) of the selection start
            // to a valid position
            if (m_DisplayFormat[selectionStart] != m_MaskInputChar)
            {
                selectionStart = Next(-1);
                selectionLength = 1;
            }

            // the next valid position
            int nextPos;

            // Returning true marks the key as handled, so the native TextBox never moves the caret
            // itself under a mask.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Up:

                    // move the selection to a prev (valid) position
                    // if it's the case, if not, then simply return without doing anything

                    // find the prev pos for selection start
                    nextPos = Prev(selectionStart);

                    // if we got a valid position, move the selection
                    if (nextPos != selectionStart)
                    {
                        this.SelectionStart = nextPos; // move it
                        this.SelectionLength = 1; // clear the selection
                    }

                    // Extra key
                    m_CaretPosition = nextPos;
                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                // extend the selection backwards
                case Keys.Shift | Keys.Left:
                case Keys.Shift | Keys.Up:


                    // move the mouse to the prev position
                    if (selectionStart < m_CaretPosition || (selectionStart == m_CaretPosition && (selectionLength <= 1)))
                    {
                        // m_CaretPosition acts as the selection anchor. If the selection lies left
                        // of the anchor, or is a single slot at it, Shift+Left grows it leftwards.
                        // Otherwise it shrinks from the right end.
                        nextPos = Prev(selectionStart);
                        this.SelectionStart = this.SelectionStart - (selectionStart - nextPos);
                        this.SelectionLength = selectionLength + (selectionStart - nextPos);
                    }
                    else // simple erase
                    {
                        this.SelectionLength = selectionLength - (selectionEnd - (Prev(selectionEnd)));
                    }
                    
                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                case Keys.Right:
                case Keys.Down:
                    
                    // find the next position
                    nextPos = Next(selectionStart);

                    if (nextPos != selectionStart)
                    {
                        this.SelectionStart = nextPos; // move it
                        this.SelectionLength = 1;
                    }

                    // Extra key (keep selection)
                    m_CaretPosition = nextPos;
                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                // extend the selection forwards
                case Keys.Shift | Keys.Right:
                case Keys.Shift | Keys.Down:
                    
                    // move the mouse to the next position
                    if (selectionStart < m_CaretPosition)
                    {
                        // A selection left of the anchor shrinks from its start. One starting at
                        // the anchor grows at its end up to the next writable slot.
                        nextPos = Next(selectionStart);
                        this.SelectionStart = this.SelectionStart + (nextPos - selectionStart);
                        this.SelectionLength = selectionLength - (nextPos - selectionStart);
                    }
                    else if (selectionStart == m_CaretPosition)
                    {
                        // get a new position for the selection end
                        nextPos = Next(selectionEnd);
                        this.SelectionLength = selectionLength + (nextPos - selectionEnd);
                    }

                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                // delete from the selection
                case Keys.Delete:
                    // Delete restores the blank display chars under the selection and keeps the
                    // literals. Example: text "12-34" with selection 0..1 gives "__-34".
                    base.Text = s.Substring(0, selectionStart) +
                        m_DisplayFormat.Substring(selectionStart, selectionLength) +
                        s.Substring(selectionStart + selectionLength);

                    this.SelectionStart = selectionStart;
                    this.SelectionLength = 1;
                    m_CaretPosition = selectionStart;

                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                // move to the first valid position
                case Keys.Home:

                    // Next(-1) finds the first writable slot, because the search starts before
                    // index 0.
                    this.SelectionStart = Next(-1);
                    this.SelectionLength = 1;
                    m_CaretPosition = this.SelectionStart;

                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                // move to the last valid position
                case Keys.End:
                    
                    // Prev(MaxLength) finds the last writable slot. MaxLength equals the display
                    // length while a mask is set.
                    this.SelectionStart = Prev(this.MaxLength);
                    this.SelectionLength = 1;
                    m_CaretPosition = this.SelectionStart;

                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                case Keys.Shift | Keys.End: // select till the end
                    // move the mouse to the next position
                    if (selectionStart < m_CaretPosition)
                    {
                        nextPos = Prev(MaxLength);
                        this.SelectionStart = m_CaretPosition;
                        this.SelectionLength = nextPos - m_CaretPosition + 1;
                    }
                    else if (selectionStart == m_CaretPosition)
                    {
                        // get a new position for the selection end
                        nextPos = Prev(MaxLength);
                        this.SelectionLength = selectionLength + (nextPos - selectionEnd);

                    }

                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                case Keys.Shift | Keys.Home: // select till the beginning
                    // move the mouse to the next position
                    if (selectionStart <= m_CaretPosition && (selectionLength <= 1))
                    {
                        nextPos = Next(-1);
                        this.SelectionStart = this.SelectionStart - (selectionStart - nextPos);
                        this.SelectionLength = selectionLength + (selectionStart - nextPos);
                    }
                    else
                    {
                        nextPos = Next(-1);
                        this.SelectionStart = nextPos;
                        this.SelectionLength = m_CaretPosition - nextPos + 1;
                    }

                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;

                case Keys.Shift | Keys.Insert:
                case Keys.Control | Keys.V:
                    IDataObject data = Clipboard.GetDataObject();
                    // The clipboard text replaces the selection as-is, with no per-slot
                    // overtyping. A clipboard without text gives null, which concatenates as "",
                    // so the text only loses the selected chars. The result is committed only if
                    // the whole string validates.
                    string newText = s.Substring(0, selectionStart) + (string)data.GetData(DataFormats.Text) + s.Substring(selectionStart + selectionLength);

                    if (newText.Length <= m_DisplayFormat.Length && IsValidString(newText))
                        base.Text = newText;

                    m_PaintStatus = false; // repaint
                    Invalidate();

                    return true;
            }

            // Any other key still triggers a repaint, then goes to the normal TextBox handling.
            m_PaintStatus = false; // repaint
            Invalidate();

            return base.ProcessCmdKey(ref msg, keyData);

        }

        /// <summary>The OnGiveFeedback is invoked during a drag operation.</summary>
        /// <param name="gfbevent">The GiveFeedbackEventArgs that contains the event data.</param>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            base.OnGiveFeedback(gfbevent);
            m_PaintStatus = false; // repaint
            Invalidate();
        }

        /// <summary>The OnMouseLeave is invoked when mouse has left this control.</summary>
        /// <param name="e">The EventArgs that contains the event data.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                Point screenCoords = Cursor.Position;
                Control f = Parent;

                if (f == null)
                {
                    base.OnMouseLeave(e);
                    return;
                }

                screenCoords = f.PointToClient(screenCoords);

                // Raises MouseLeave only when the pointer is outside Bounds, measured in the
                // parent's client coordinates. A leave caused by moving onto the docked picture box
                // is ignored.
                if (!this.Bounds.Contains(screenCoords)) // We've really left the control; its not cos its got the Focus
                    base.OnMouseLeave(e);
            }
            catch
            {
                base.OnMouseLeave(e);
            }
        }

        /// <summary>The OnChangeUICues is invoked when this control receives cues.</summary>
        /// <param name="e">The UICuesEventArgs that contains the event data.</param>
        protected override void OnChangeUICues(UICuesEventArgs e)
        {
            base.OnChangeUICues(e);
            m_PaintStatus = false; // repaint
            Invalidate();
        }

        /// <summary>Initializes the control.</summary>
        internal void Init()
        {
            m_CursorStatus = false;
            m_CursorState = true;
            Cursor = null;
            Invalidate();
        }
        
        /// <summary>
        /// Handler for gaining the focus on the control
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // show the caret and start blinking it
            m_CursorStatus = false;
            m_CursorState = true;
            this.Cursor = null;
            Invalidate();

            // A timer disposed in OnLostFocus reports Enabled false, so it is replaced here. New
            // timers join components and are disposed with the control.
            if (m_Timer == null || !m_Timer.Enabled)
            {
                if (m_Timer != null) m_Timer.Dispose();
                m_Timer = new Timer(components);
                try
                {
                    m_Timer.Interval = (int)Win32.GetCaretBlinkTime();
                }
                catch (EntryPointNotFoundException)
                {
                    // Mono has no GetCaretBlinkTime; WinForms reads the same setting.
                    m_Timer.Interval = SystemInformation.CaretBlinkTime;
                }
                m_Timer.Tick += new EventHandler(OnTimer);
                m_Timer.Enabled = true;
            }
        }

        /// <summary>
        /// Handler for losing the focus of the control
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // stop the caret blinking
            m_CursorStatus = false;
            m_PaintStatus = false;
            this.Cursor = Cursors.IBeam;
            Invalidate();

            if (m_Timer != null) m_Timer.Dispose();

            // TextChangeFinished is raised on every focus loss, so Enter followed by leaving the
            // box raises it twice.
            OnTextChangeFinished();
        }

        /// <summary>
        /// Handler for measuring the font size
        /// </summary>
        /// <param name="e">Standard args</param>
        protected override void OnFontChanged(EventArgs e)
        {
            // After the first paint UserPaint is on. It is turned off while the base property
            // changes so the native control applies it, then restored.
            if (m_Painted)
            {
                this.SetStyle(ControlStyles.UserPaint, false);
            }

            base.OnFontChanged(e);

            if (m_Painted)
            {
                this.SetStyle(ControlStyles.UserPaint, true);
            }

            m_FontSize = GetFontSize();
            m_PaintStatus = false; // repaint
            Invalidate();
        }

        /// <summary>
        /// Method invoked when the text was changed through ControlText.Text etc.
        /// </summary>
        /// <param name="e">Additional info for the event</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            m_PaintStatus = false; // repaint
            Invalidate();
        }



        /// <summary>
        /// Message handler
        /// </summary>
        /// <param name="m">Windows message</param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // We can implement our own painting, for specific messages, with the method hooking prop of the control
            switch (m.Msg)
            {
                // Runs after base.WndProc, so the native TextBox has already drawn. The capture in
                // CreatePaintStructs therefore sees current content.
                case 0x000F: // WM_PAINT
                    m_Painted = true;

                    // rebuild the paint structures (if it's nr is necesary,
                    // it's done in the function)
                    if (!m_PaintStatus || !m_CursorStatus)
                        CreatePaintStructs();

                    // optimize the drawing (if it's no necesary to recreate the form static, or the cursor data)
                    // after creating the structures, don't create them again
                    m_PaintStatus = true;
                    m_CursorStatus = true;

                    // get rid off the previous image
                    // before overwriting it
                    if (m_Picture.Image != null)
                    {
                        m_Picture.Image.Dispose();
                        m_Picture.Image = null;
                    }

                    // The picture box gets its own copy because CreatePaintStructs disposes and
                    // recreates m_TransparentBitmap on every call. The previous copy is disposed
                    // above, so images are not leaked one per paint.
                    m_Picture.Image = (Image)m_TransparentBitmap.Clone(); // transfer the ready drawn bitmap to the textbox as the new background
                    break;

                case 0x0114: // WM_HSCROLL
                case 0x0115: // WM_VSCROLL
                case 0x0201: // WM_LBUTTONDOWN
                case 0x0203: // WM_LBUTTONDBLCLK
                case 0x0204: // WM_RBUTTONDOWN
                    m_PaintStatus = false; // repaint
                    Invalidate();
                    break;

                // wParam carries the MK_ key-state flags. It is non-zero while a mouse button or
                // modifier key is held, as during drag-selection.
                case 0x0200: // WM_MOUSEMOVE
                    // repaint only while a mouse button is pressed (selection)
                    if (m.WParam.ToInt32() != 0)
                    {
                        m_PaintStatus = false; // repaint
                        Invalidate();
                    }
                    break;
                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_Timer != null)
                {
                    m_Timer.Stop();
                    m_Timer.Dispose();
                    m_Timer = null;
                }

                if (m_Bitmap != null)
                {
                    m_Bitmap.Dispose();
                    m_Bitmap = null;
                }
                if (m_TransparentBitmap != null)
                {
                    m_TransparentBitmap.Dispose();
                    m_TransparentBitmap = null;
                }

                if (m_PositionTranslationMap != null)
                {
                    m_PositionTranslationMap.Clear();
                }
                if (m_RegularExpressionsMap != null)
                {
                    m_RegularExpressionsMap.Clear();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set
            {
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, false);
                }
                base.BorderStyle = value;
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, true);
                }

                // Nulled bitmaps make CreatePaintStructs rebuild them at the new layout.
                m_Bitmap = null;
                m_TransparentBitmap = null;
                m_PaintStatus = false;
                Invalidate();
            }
        }

        /// <summary>
        /// The color used to draw the content
        /// </summary>
        public Color ForeColor
        {
            get
            {
                // Returns the color without its alpha, so callers never see the transparency
                // applied in CreatePaintStructs. This property hides Control.BackColor and
                // ForeColor rather than overriding them, so code holding a Control reference
                // bypasses it.
                return Color.FromArgb(base.ForeColor.R, base.ForeColor.G, base.ForeColor.B);
            }
            set
            {
                m_ForeColor = value;
                base.ForeColor = value;
                m_PaintStatus = false;
            }
        }

        public Color BackColor
        {
            get
            {
                return Color.FromArgb(base.BackColor.R, base.BackColor.G, base.BackColor.B);
            }
            set
            {
                m_BackColor = value;
                base.BackColor = value;
                m_PaintStatus = false;
            }
        }

        public override bool Multiline
        {
            get { return base.Multiline; }
            set
            {
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, false);
                }
                base.Multiline = value;
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, true);
                }

                m_Bitmap = null;
                m_TransparentBitmap = null;
                m_PaintStatus = false;
                Invalidate();
            }
        }

        public bool WordWrap
        {
            get { return base.WordWrap; }
            set
            {
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, false);
                }
                base.WordWrap = value;
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, true);
                }

                m_Bitmap = null;
                m_TransparentBitmap = null;
                m_PaintStatus = false;
                Invalidate();
            }
        }

        public ScrollBars ScrollBars
        {
            get { return base.ScrollBars; }
            set
            {
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, false);
                }
                base.ScrollBars = value;
                if (m_Painted)
                {
                    this.SetStyle(ControlStyles.UserPaint, true);
                }

                m_Bitmap = null;
                m_TransparentBitmap = null;
                m_PaintStatus = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Check to see weather a character is a valid one
        /// </summary>
        /// <param name="input">The char to check for validity</param>
        /// <returns>true or false</returns>
        bool IsValidChar(char input, int pos)
        {
            // pos is a mask index, not a display index. Callers convert through
            // m_PositionTranslationMap.
            return Regex.IsMatch(input.ToString(),
                    (string)Regs[InputMask[pos]]);
        }

        /// <summary>
        /// Check weather a char is a mask related one, or it's something else
        /// </summary>
        /// <param name="input">The input string</param>
        /// <returns>true or false</returns>
        bool IsMaskChar(char input)
        {
            return Regex.IsMatch(input.ToString(),
                        (string)Regs[m_BasicMask]);
        }

        /// <summary>
        /// Parse the mask, and create the initial display form
        /// </summary>
        private void MaskInit()
        {
            // Builds two things from the mask. m_DisplayFormat is what the user sees when nothing
            // is typed: InputChar at each writable position and the literal everywhere else.
            // m_PositionTranslationMap maps a display index to the mask index of the rule that
            // governs it. Example with InputChar '_': the mask "0\-9" gives display "_-_" and map
            // {0→0, 2→3}. The escaped '-' uses two mask chars but only one display position.
            string s = InputMask;
            m_DisplayFormat = "";

            if (m_PositionTranslationMap == null)
            {
                m_PositionTranslationMap = new Hashtable();
            }
            else
            {
                m_PositionTranslationMap.Clear();
            }

            int ctr = 0;
            m_RequiredCharCount = 0;
            m_OptionalCharCount = 0;

            for (int i = 0; i < s.Length; i++)
            {
                if (IsMaskChar(s[i]))
                {
                    // Keys are display positions (ctr), values are mask positions (i). Only
                    // writable positions get an entry, so every lookup must first check that the
                    // display char is InputChar.
                    m_PositionTranslationMap.Add(ctr, i);

                    // set the mask char
                    m_DisplayFormat += this.m_MaskInputChar;
                    // check if it is a required char
                    if (((string)Regs[InputMask[i]]).IndexOf(' ') != -1)
                        m_OptionalCharCount++;
                    else
                        m_RequiredCharCount++;
                }
                else if (s[i] == '\\')
                {
                    // Skips the backslash and shows the next mask char as a literal, even if that
                    // char is a rule letter.
                    i++;
                    m_DisplayFormat += s[i].ToString();
                }
                else
                    m_DisplayFormat += s[i].ToString();

                // Advances once per display position. An escape pair consumed two mask chars above
                // but counts as one position here.
                ctr++;
            }
        }

        /// <summary>
        /// Returns the previous no. so that a valid char from the mask it's present, if no previous pos
        /// can be found, the same position is returned (we're at the start)
        /// </summary>
        /// <param name="startPos">Start the search at startPos</param>
        /// <returns>The previous most suitable pos</returns>
        private int Prev(int startPos)
        {
            // Returns startPos when no earlier writable slot exists. Callers detect "no move" by
            // comparing the result with their input.
            int pos = startPos;
            int lastPos = pos;

            // Search for the first valid char to write on
            while (pos > 0)
            {
                pos--; // move backwards to the previous position
                if (m_DisplayFormat[pos] == m_MaskInputChar) // we've got what we needed
                    return pos;
            }

            return lastPos; // return the same pos
        }

        /// <summary>
        /// Returns the next no. so that a valid char from the mask it's present, if no nexts pos
        /// can be found, the same position is returned (we're at the end)
        /// </summary>
        /// <param name="startPos">Start the search at startPos</param>
        /// <returns>The next most suitable pos</returns>
        private int Next(int startPos)
        {
            // Searches only up to MaxLength - 1 and returns startPos when nothing is found.
            // Next(-1) therefore gives the first writable slot.
            int pos = startPos;
            int lastPos = pos;

            // Search for the first valid char to write on
            while (pos < this.MaxLength - 1)
            {
                pos++; // move forward to the next position
                if (m_DisplayFormat[pos] == m_MaskInputChar) // we've got what we needed
                    return pos;
            }

            return lastPos;
        }

        private int GetFontSize()
        {
            Graphics gr = this.CreateGraphics();
            // Height of one line in the current font. It sets the caret length and the newline
            // step.
            SizeF sizeFr = gr.MeasureString("X", this.Font);
            gr.Dispose();

            return (int)sizeFr.Height;
        }

        private void CreatePaintStructs()
        {
            if (m_Bitmap == null ||
                m_TransparentBitmap == null ||
                m_Bitmap.Width != this.Width ||
                m_Bitmap.Height != this.Height ||
                m_TransparentBitmap.Width != this.Width ||
                m_TransparentBitmap.Height != this.Height)
            {
                if (m_Bitmap != null)
                {
                    m_Bitmap.Dispose();
                }

                m_Bitmap = null;

                if (m_TransparentBitmap != null)
                {
                    m_TransparentBitmap.Dispose();
                }

                m_TransparentBitmap = null;
            }

            if (m_Bitmap == null)
            {
                m_Bitmap = new Bitmap((ClientRectangle.Width > 0) ? ClientRectangle.Width : 1,
                    (ClientRectangle.Height > 0) ? ClientRectangle.Height : 1);

                m_PaintStatus = false;
            }

            // we'll get a manual paint
            if (!m_PaintStatus)
            {
                // UserPaint is turned off only for the capture, so the native look ends up in
                // m_Bitmap. It is switched back on afterwards, which is why m_Painted-gated
                // setters switch it off around native property changes.
                this.SetStyle(ControlStyles.UserPaint, false); // Let the system paint (for the moment) for the background and border, we'll paint the rest
                Win32.Capture(this, ref m_Bitmap); // capture the default look for the control
                this.SetStyle(ControlStyles.UserPaint, true); // capture the default look for the control

                // Must be set before the BackColor with alpha below. Control.BackColor throws for
                // a translucent color without this style.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

                // These setters store the translucent colors back into m_BackColor and
                // m_ForeColor. Color.FromArgb(alpha, color) replaces the alpha rather than scaling
                // it, so repeated passes do not compound the transparency.
                BackColor = Color.FromArgb(this.m_Transparency, this.m_BackColor);
                // Mono's TextBox draws the text with ForeColor's alpha, which Windows' ignores:
                // there the text stays opaque.
                if (Type.GetType("Mono.Runtime") != null)
                    ForeColor = Color.FromArgb(255, this.m_ForeColor);
                else
                    ForeColor = Color.FromArgb(this.m_Transparency, this.m_ForeColor);
            }

            Rectangle dstRect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height); // dest pos. rect

            // setup the rect transformation
            ImageAttributes transformAttr = new ImageAttributes();
            ColorMap[] transformMap = new ColorMap[4];

            for (int i = 0; i < 4; i++)
            {
                transformMap[i] = new ColorMap();
            }

            // Pixels of the opaque back color, and three further fixed colors, are redrawn as the
            // back color with alpha m_Transparency. The text pixels keep their captured colors.
            transformMap[0].OldColor = System.Drawing.Color.FromArgb(255, m_BackColor);
            transformMap[0].NewColor = System.Drawing.Color.FromArgb(m_Transparency, m_BackColor);

            // remap the colors
            transformMap[1].OldColor = System.Drawing.Color.FromArgb(255, 254, 255, 255);
            transformMap[1].NewColor = System.Drawing.Color.FromArgb(m_Transparency, m_BackColor);

            transformMap[2].OldColor = System.Drawing.Color.FromArgb(255, 255, 254, 255);
            transformMap[2].NewColor = System.Drawing.Color.FromArgb(m_Transparency, m_BackColor);

            transformMap[3].OldColor = System.Drawing.Color.FromArgb(255, 255, 255, 254);
            transformMap[3].NewColor = System.Drawing.Color.FromArgb(m_Transparency, m_BackColor);

            transformAttr.SetRemapTable(transformMap);

            // this bitmap will contain the final look of the control
            if (m_TransparentBitmap != null)
            {
                m_TransparentBitmap.Dispose();
                m_TransparentBitmap = null;
            }

            m_TransparentBitmap = new Bitmap((ClientRectangle.Width > 0) ? ClientRectangle.Width : 1,
                (ClientRectangle.Height > 0) ? ClientRectangle.Height : 1);

            // Copy the capture into the bitmap, with the transparency
            Graphics gr1 = Graphics.FromImage(m_TransparentBitmap);
            // The destination is the client size. The source area is the same size, so the capture
            // is not scaled.
            gr1.DrawImage(m_Bitmap, dstRect, 0, 0, ClientRectangle.Width, ClientRectangle.Height, GraphicsUnit.Pixel, transformAttr);
            gr1.Dispose(); gr1 = null;

            // add cursor to the bitmap (if there is no selection), draw according to the system rules
            if (Focused && this.SelectionLength == 0)
            {
                // The caret is drawn only with focus and an empty selection. Under a mask the
                // handlers usually keep one char selected.
                Graphics gr;
                gr = Graphics.FromImage(this.m_TransparentBitmap);
                if (m_CursorState)
                {
                    Point p = GetCaretPos();
                    Pen blkPen = new Pen(this.CaretColor, m_CaretWidth);
                    // Line height is the measured font height plus 2 px.
                    gr.DrawLine(blkPen, p.X, p.Y, p.X, p.Y + m_FontSize + 2);
                    blkPen.Dispose(); blkPen = null;
                }

                gr.Dispose();
            }
        }

        /// <summary>
        /// returns caret position
        /// </summary>
        private Point GetCaretPos()
        {
            Point p = new Point(0); // Caret position, in client coords
            int ln = this.SelectionStart;
            IntPtr wParam = new IntPtr(ln);
            // The result packs x in the low word and y in the high word, which Point(int) unpacks.
            int lp = Win32.SendMessage(this.Handle, 0x00D6 /* EM_POSFROMCHAR */, wParam, IntPtr.Zero);
            p = new Point(lp);

            // Must come before the end-of-text branch. With empty text, ln is 0 and the
            // Substring(Length - 1) below would throw.
            if (ln == 0)
                p = new Point(0);
            else if (ln >= this.Text.Length)
            {
                // Past the last char, EM_POSFROMCHAR has no position, so the last char's position
                // is used and that char's width is added.
                wParam = new IntPtr(ln - 1);
                int lp1 = Win32.SendMessage(this.Handle, 0x00D6 /* EM_POSFROMCHAR */, wParam, IntPtr.Zero);
                p = new Point(lp1);

                // size of underline caret
                Graphics gr = this.CreateGraphics();
                string s = this.Text.Substring(this.Text.Length - 1, 1) + "X";
                SizeF totalSize = gr.MeasureString(s, this.Font);
                SizeF xSize = gr.MeasureString("X", this.Font);
                gr.Dispose();
                // The width of the last char is measured as width(c + "X") minus width("X"), which
                // cancels MeasureString's padding. Example: 20 px - 12 px = 8 px.
                int extraSpace = (int)(totalSize.Width - xSize.Width);
                p.X += extraSpace;

                // if last character is end-of-line use first character of this line
                if (ln == this.Text.Length)
                {
                    string sLastChar = this.Text.Substring(this.Text.Length - 1, 1);
                    if (sLastChar == "\n")
                    {
                        // After a trailing newline the caret goes to the start of the next line.
                        p.X = 1;
                        p.Y += m_FontSize;
                    }
                }
            }

            return p;

        }

        /// <summary>
        /// Timer for showing / hiding the blinking caret
        /// </summary>
        /// <param name="sender">Who sent the event</param>
        /// <param name="e">Standard arguments</param>
        private void OnTimer(object sender, EventArgs e)
        {
            // Each tick flips caret visibility. Clearing both status flags forces
            // CreatePaintStructs to redraw on the next WM_PAINT.
            m_CursorState = !m_CursorState;
            m_PaintStatus = false;
            m_CursorStatus = false;
            Invalidate();
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }

        /// <summary>
        /// Gets or sets the transparency of the control
        /// </summary>
        public int Transparency
        {
            get { return m_Transparency; }
            set
            {
                // Only the upper bound is clamped. The value becomes the alpha in Color.FromArgb,
                // which accepts 0–255, so it must not be negative. Example: 128 draws the back
                // color half-translucent, and the default 0 makes it fully transparent.
                int newValue = value;
                if (newValue > 255)
                {
                    newValue = 255;
                }

                m_Transparency = newValue;

                m_PaintStatus = false;
                Invalidate();
            }
        }

        /// <summary>
        /// The colour of the caret (vertical bar that indicates text insert position)
        /// </summary>
        [Editor(typeof(ObriRex.ScheduleSet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color CaretColor
        {
            get { return m_CaretColor; }
            set
            {
                m_CaretColor = value;

                m_PaintStatus = false;
                Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the caret width
        /// </summary>
        public int CaretWidth
        {
            get { return m_CaretWidth; }
            set
            {
                m_CaretWidth = value;

                m_PaintStatus = false;
                Invalidate();
            }
        }

        public string Value
        {
            get
            {
                if (m_MaskTypeMask == TypeMask.None)
                {
                    return this.Text;
                }

                // Walks the mask rather than the display. valueCtr tracks the display index, and
                // the extra i++ on an escape keeps the two aligned. Example: mask "00-99" with
                // text "12-3_" gives "123". Literals, spaces and unfilled InputChar positions are
                // dropped. An invalid Text gives "".
                string value = "";
                string mask = InputMask;

                string text = this.Text;

                if (IsValidString(text))
                {
                    int valueCtr = 0;

                    for (int i = 0; i < mask.Length; i++)
                    {
                        if (IsMaskChar(mask[i]) && text[valueCtr] != ' ' && text[valueCtr] != m_MaskInputChar)
                            value += text[valueCtr];
                        else if (mask[i] == '\\')
                            i++;

                        valueCtr++;
                    }
                }

                return value;
            }
            set
            {
                if (m_MaskTypeMask == TypeMask.None)
                {
                    this.Text = value;
                    return;
                }

                string t = "";
                int j = 0; // number of chars searched so far
                // k is how many optional positions the value must fill. Optional slots are filled
                // from the left while k > 0, and later ones keep InputChar. Example: mask "99-00"
                // (2 optional, 2 required) with value "512" gives k = 1 and text "5_-12".
                int k = value.Length - m_RequiredCharCount; // count the nummber of optional chars

                if (value == "") // clear the box
                {
                    base.Text = m_DisplayFormat;
                    return;
                }
                else if (value.Length >= m_RequiredCharCount && value.Length <= (m_RequiredCharCount + m_OptionalCharCount))
                {
                    // we have a fixed length number
                    // and the values is OK from this point of view 
                    for (int i = 0; i < m_DisplayFormat.Length; i++)
                    {
                        // if the position is a writable one and we've
                        // already filled the later part of the text,
                        // fill with free chars
                        if ((j < value.Length) && m_DisplayFormat[i] == m_MaskInputChar)
                        {
                            // i is a display index here, so it goes through the translation map to
                            // reach the mask rule.
                            if (((string)Regs[InputMask[(int)m_PositionTranslationMap[i]]]).IndexOf(' ') != -1)
                            {
                                if (k > 0)
                                {
                                    t += value[j++];
                                    k--;
                                }
                                else
                                {
                                    t += m_DisplayFormat[i];
                                }
                            }
                            else
                            {
                                t += value[j++];
                            }
                        }
                        else
                        {
                            // leave the mask (unchanged form)
                            t += m_DisplayFormat[i];
                        }
                    }
                }

                // If the length was outside [required, required + optional], t is still "". An
                // empty string passes IsValidString only when every writable position is optional.
                // Otherwise the text is left unchanged.
                if (IsValidString(t))
                    base.Text = t;
            }
        }

        public bool IsValid
        {
            get
            {
                return IsValidString(Text);
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (m_MaskTypeMask == TypeMask.None)
                {
                    base.Text = value;
                    return;
                }

                if (value == "") // clear the box
                {
                    base.Text = m_DisplayFormat;
                    return;
                }

                // the new value must have the same length as the displayFormat
                if (IsValidString(value) && value.Length == m_DisplayFormat.Length)
                {
                    bool isOK = true;

                    // the new values must contian values only in the masked part
                    for (int i = 0; isOK && i < m_DisplayFormat.Length; i++)
                    {
                        if (m_DisplayFormat[i] == m_MaskInputChar)
                        {
                            // Each writable slot must match its rule or still hold InputChar. i is
                            // a display index, converted to a mask index for the rule.
                            if (!IsValidChar(value[i], (int)m_PositionTranslationMap[i]))
                                isOK &= (value[i] == m_MaskInputChar);
                        }
                    }

                    if (isOK) base.Text = value;
                }
            }
        }

        /// <summary>
        /// Get / Set the masking char (eq. '_')
        /// </summary>
        public char InputChar
        {
            get
            {
                return m_MaskInputChar;
            }
            set
            {
                m_MaskInputChar = value;
                // Re-assigning the mask rebuilds the display form with the new placeholder.
                InputMask = m_Mask;
            }
        }

        /// <summary>
        /// What mask is on the TextBox. There can be more kinds of masks
        /// or just a custom mask
        /// - None means that there is no mask and the TextBox behaves
        ///   just as usual
        /// - At the moment only the custom is availabel.
        /// </summary>
        private TypeMask StdMask
        {
            get
            {
                return m_MaskTypeMask;
            }
            set
            {
                // This flag and m_MaskChanged guard each other. Neither setter calls back into the
                // other while the other is running, which stops InputMask and StdMask from
                // recursing.
                m_StandardMaskChaged = true;
                m_MaskTypeMask = value;

                // set the masks format according to predefined settings
                if (!m_MaskChanged)
                    switch (value)
                    {
                        case TypeMask.Custom:
                            break;
                        case TypeMask.None:
                            InputMask = "";
                            break;

                        default:
                            // Any TypeMask value other than None or Custom is rejected.
                            throw (new ApplicationException("Invalid InputMaskType"));
                    }

                m_StandardMaskChaged = false;
            }
        }

        /// <summary>
        /// Get / Set for the input mask of the fixed length text box.
        /// An empty mask removes all masking and the Textbox functions like a usual one.
        /// 
        /// - Elements for the mask:
        /// 0 : Digit, required, this element will accept any single character from 0 to 9
        /// 9 : Digit or Space, optional, this element will accept any character from 0 to 9, but not required
        /// L : Letter, required, this element will accept any single lower case character from a-z
        /// l : Letter or Space, optional, this element will accept any lower case character from a-z, but not required
        /// U : A upper case letter, required
        /// u : A upper case letter or space, an optional upper case letter
        /// A : A letter (upper/lower case), required
        /// a : A letter (upper/lower case) or space, not required
        /// D : A alphanumeric character, required
        /// d : A alphanumeric character or space, not required
        /// C : Any character
        /// \ : The next character of the mask is taken as a literal
        /// 
        /// Mask format:
        /// Use masks like: 
        /// "(999) 999-9999"
        /// "9/99/9999"
        /// "00:00:00"
        /// "990-00-0000"
        /// "$99,990.00"
        /// 
        /// Getting the value from the control:
        ///	- the value returned from the Text or Value functions are differs as follow:
        ///		- use Value to get the "real" value typed by the user (without mask)
        ///		- use Text to access what the user sees (fulfilled with the mask see the type of the mask and
        ///		    the signification of the formats above)
        ///
        /// Entering a Constant Format Mask
        /// When applying a mask that contains constant format characters (parentheses, hyphens, etc.), 
        /// the constants are displayed automatically and in the correct location when the masked edit is 
        /// first displayed. The operator need not type the constants. 
        /// </summary>
        public string InputMask
        {
            get
            {
                return m_Mask;
            }
            set
            {
                m_MaskChanged = true;

                m_Mask = value;
                if (!m_StandardMaskChaged)
                    switch (value)
                    {
                        case "": // blank form
                            StdMask = TypeMask.None;
                            break;

                        default:
                            StdMask = TypeMask.Custom;
                            break;
                    }

                // Must run before any text is set, because Value and IsValidString read the new
                // display form and counters.
                MaskInit();

                // Text that does not fit the new mask, or any text at design time, is replaced by
                // the blank display form. Otherwise the raw value is re-laid into the new mask
                // through the Value setter.
                if (DesignMode || Text.Length == 0 || !IsValidString(Text))
                    base.Text = m_DisplayFormat;
                else
                    Value = Value;

                // Accepted only because m_MaskChanged is still true here. MaxLength must equal the
                // display length, which Next relies on.
                this.MaxLength = m_DisplayFormat.Length;

                m_MaskChanged = false;
                // An empty mask always clears the text.
                if (m_Mask == string.Empty)
                {
                    base.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum length
        /// </summary>
        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                // While a mask is set, assignments from outside are ignored, so MaxLength stays
                // equal to the display length.
                if (m_MaskChanged || m_StandardMaskChaged || StdMask == TypeMask.None)
                {
                    base.MaxLength = value;
                }
            }
        }

        /// <summary>
        /// Is s valid against the input mask (Regular Expressions)
        /// </summary>
        /// <param name="s">The string to check for validity</param>
        /// <returns>True of false</returns>
        private bool IsValidString(string s)
        {
            bool result = true;

            // Accepts s when every writable position matches its rule and every literal matches
            // the display. Positions beyond the end of s pass only if their rule is optional. An
            // optional position may also hold a space or InputChar. A required position still
            // holding InputChar fails, so IsValid stays false until all required slots are filled.
            // Characters past the display length are not checked.
            for (int i = 0; result && i < m_DisplayFormat.Length; i++)
            {
                if (m_DisplayFormat[i] == m_MaskInputChar)
                {
                    if (i >= s.Length)
                    {
                        result = ((string)Regs[InputMask[(int)m_PositionTranslationMap[i]]]).IndexOf(' ') != -1;
                    }
                    else
                    {
                        result = IsValidChar(s[i], (int)m_PositionTranslationMap[i]);
                        if (!result)
                        {
                            result |= (((string)Regs[InputMask[(int)m_PositionTranslationMap[i]]]).IndexOf(' ') != -1 &&
                                (s[i] == ' ' || s[i] == m_MaskInputChar));
                        }
                    }
                }
                else if (i < s.Length)
                {
                    // Literals must be reproduced exactly, including their position.
                    result = (s[i] == m_DisplayFormat[i]);
                }
            }

            return result;
        }

        /// <summary>
        /// Definition of mappings for regex expressions
        /// </summary>
        private Hashtable Regs
        {
            get
            {
                // Built lazily on first use. Each pattern is matched against a single-char string,
                // so no anchors are needed. '.' does not match '\n'.
                if (m_RegularExpressionsMap == null)
                {
                    m_RegularExpressionsMap = new Hashtable();

                    m_RegularExpressionsMap.Add('0', "[0-9]");
                    m_RegularExpressionsMap.Add('9', "[0-9 ]");
                    m_RegularExpressionsMap.Add('L', "[a-z]");
                    m_RegularExpressionsMap.Add('l', "[a-z ]");
                    m_RegularExpressionsMap.Add('U', "[A-Z]");
                    m_RegularExpressionsMap.Add('u', "[A-Z ]");
                    m_RegularExpressionsMap.Add('A', "[a-zA-Z]");
                    m_RegularExpressionsMap.Add('a', "[a-zA-Z ]");
                    m_RegularExpressionsMap.Add('D', "[a-zA-Z0-9]");
                    m_RegularExpressionsMap.Add('d', "[a-zA-Z0-9 ]");
                    m_RegularExpressionsMap.Add('C', ".");
                    // '@' is never a key in a user mask. It maps to the class of all rule letters,
                    // so IsMaskChar can tell rule chars from literals.
                    m_RegularExpressionsMap.Add(m_BasicMask, "[09LlUuAaDdC]");
                }

                return m_RegularExpressionsMap;
            }
        }

        /// <summary>
        /// The TextChangeFinished event is generated when the user presses
        /// "Enter" key in this text box or the text box loses the focus.
        /// </summary>
        public event EventHandler TextChangeFinished;

        /// <summary>
        /// Protected function for callling TextChangeFinished.
        /// To be used in by derived class.
        /// </summary>
        protected void OnTextChangeFinished()
        {
            if (TextChangeFinished != null)
            {
                TextChangeFinished(this, new EventArgs());
            }
        }

        /// <summary>
        /// The TextChangeCancelled event is generated when the user presses
        /// "ESC" key in this text box.
        /// </summary>
        public event EventHandler TextChangeCancelled;

        /// <summary>
        /// Protected function for callling TextChangeCancelled.
        /// To be used in by derived class.
        /// </summary>
        protected void OnTextChangeCancelled()
        {
            if (TextChangeCancelled != null)
            {
                TextChangeCancelled(this, new EventArgs());
            }
        }

        /// <summary>
        /// A enumerator, for agregation of masks
        /// </summary>
        public enum TypeMask : int
        {
            None,
            Custom,
        }
    }
}
