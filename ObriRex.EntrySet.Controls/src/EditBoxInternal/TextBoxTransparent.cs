/*
 * Turns a standard TextBox into a control with adjustable background transparency, a self-drawn
 * blinking caret and optional input masking. Painting works by letting the native edit control
 * draw, capturing that drawing into a bitmap, remapping the background colors to the chosen alpha,
 * and drawing the caret on the result. The result is shown in a docked child picture box, which
 * passes mouse messages back to the text box. Most handlers clear m_PaintStatus and call
 * Invalidate, and WndProc rebuilds the image on the next WM_PAINT. Setting InputMask runs MaskInit
 * to build the display format and position map, which the key, mouse, clipboard and Text/Value
 * code then use to keep the text in that shape.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls.EditBoxInternal 
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class TextBoxTransparent : System.Windows.Forms.TextBox 
	{
		/// <summary>
		/// None leaves the control behaving as a plain TextBox. Custom is chosen by the InputMask
		/// setter whenever the mask is non-empty, and it switches on the masked editing paths.
		/// </summary>
		public enum TypeMask 
		{
			None,
			Custom
		}

		#region Control Initialization...

		/// <summary>
		/// Window messages checked after base processing in WndProc, either to mark the captured
		/// image stale or to refresh it.
		/// </summary>
		private const int WM_PAINT = 0x000F;
		private const int WM_HSCROLL = 0x0114;
		private const int WM_VSCROLL = 0x0115;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONDBLCLK = 0x0203;
		private const int WM_RBUTTONDOWN = 0x0204;

		/// <summary>
		/// False means the captured bitmap no longer matches what the native control would draw.
		/// The next WM_PAINT recaptures through CreatePaintStructs and then sets it true again.
		/// </summary>
		private bool m_PaintStatus = false;
		/// <summary>
		/// Cleared by the blink timer and by focus changes, so the next paint rebuilds the caret
		/// overlay even when the text has not changed.
		/// </summary>
		private bool m_CursorStatus = false;
		/// <summary>
		/// Caret line height in pixels, taken from the measured height of "X" once the font
		/// changes. It stays at 10 until then.
		/// </summary>
		private int m_FontSize = 10;
		/// <summary>
		/// Blink phase. The caret is drawn only while this is true, and OnTimer flips it on every
		/// tick.
		/// </summary>
		private bool m_CursorState = true;
		/// <summary>
		/// Key in Regs whose pattern matches any of the mask letters. IsMaskChar uses it to tell
		/// editable mask positions from literals.
		/// </summary>
		private const char m_BasicMask = '@';
		/// <summary>
		/// Set on the first WM_PAINT. After that, setters that change native layout turn UserPaint
		/// off around the base call and back on afterwards.
		/// </summary>
		private bool m_Painted = false;


		/// <summary>
		/// Docked over the whole client area, so what the user sees is the processed image rather
		/// than the native drawing.
		/// </summary>
		private InternalPicture m_Picture;
		/// <summary>
		/// Stored colors, reapplied with the Transparency alpha in CreatePaintStructs. Their own
		/// alpha is ignored there, because each use passes them through Color.FromArgb with an
		/// explicit alpha.
		/// </summary>
		private Color m_BackColor = Color.White;
		private Color m_ForeColor = Color.Black;
		private Color m_CaretColor = Color.Black;
		private int m_CaretWidth = 1;
		/// <summary>
		/// Alpha applied to the background and text colors. 0 gives a fully transparent background.
		/// </summary>
		private int m_Transparency = 0;
		/// <summary>
		/// Raw capture of the native rendering. m_TransparentBitmap is its color-remapped copy with
		/// the caret drawn on it, and a clone of it goes into m_Picture.
		/// </summary>
		private Bitmap m_Bitmap;
		private Bitmap m_TransparentBitmap;
		/// <summary>
		/// Created on focus with the system caret blink interval and disposed on focus loss.
		/// </summary>
		private Timer m_Timer;
		/// <summary>
		/// Mask as given by the caller. m_DisplayFormat is the same mask with each mask letter
		/// replaced by the input char and escapes removed. For example, mask "\(000" with '_' gives
		/// "(___".
		/// </summary>
		private string m_Mask;
		private string m_DisplayFormat;
		private TypeMask m_MaskTypeMask;
		private char m_MaskInputChar;

		/// <summary>
		/// Guards against recursion, because the InputMask and StdMask setters each call the other.
		/// While either flag is set, the MaxLength setter is also allowed through in mask mode.
		/// </summary>
		private bool m_MaskChanged;
		private bool m_StandardMaskChaged;
		private Hashtable m_RegularExpressionsMap;
		/// <summary>
		/// Maps display index to mask index, with keys only at editable positions. For example,
		/// mask "\(00" gives display "(__" and the map {1:2, 2:3}, because the escape takes two
		/// mask characters but only one display position.
		/// </summary>
		private Hashtable m_PositionTranslationMap;
		/// <summary>
		/// Anchor of the current selection, where the caret last moved. The Shift-arrow cases
		/// compare SelectionStart with it to decide which end of the selection grows or shrinks.
		/// </summary>
		private int m_CaretPosition;

		/// <summary>
		/// Counts of mask positions whose pattern rejects or accepts a space. The Value setter
		/// accepts input whose length lies between required and required plus optional.
		/// </summary>
		private int m_RequiredCharCount;
		private int m_OptionalCharCount;

		/// <summary>
		/// Holds the blink timer, so disposing the control disposes the timer too.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TextBoxTransparent() 
		{
			// Bitmap cannot be created with a zero width or height, so sizes fall back to 1 while
			// the control has no client area yet.
			m_Bitmap = new Bitmap(
				this.ClientRectangle.Width > 0 ? this.ClientRectangle.Width : 1, 
				this.ClientRectangle.Height > 0 ? this.ClientRectangle.Height : 1, 
				PixelFormat.Format32bppArgb);

			m_TransparentBitmap = new Bitmap(
				this.ClientRectangle.Width > 0 ? this.ClientRectangle.Width : 1, 
				this.ClientRectangle.Height > 0 ? this.ClientRectangle.Height : 1, 
				PixelFormat.Format32bppArgb);			

			m_PaintStatus = false;
			InitializeComponent();
			BackColor = m_BackColor;
			ForeColor = m_ForeColor;
			// UserPaint stays off so the native edit control draws the text that the paint path
			// captures.
			SetStyle(ControlStyles.UserPaint,false);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			m_Picture = new InternalPicture();
			this.Controls.Add (m_Picture);
			m_Picture.Dock = DockStyle.Fill;
			// The mask state is set through fields rather than setters, so MaskInit does not run
			// until a mask is assigned and the display format stays empty.
			m_MaskTypeMask = TypeMask.None;
			m_MaskInputChar = (char) '_';
			m_Mask = "";
			m_DisplayFormat = "";
			m_CaretPosition = 0;
		}

		#endregion

		#region WIN GUI handling events

		#region general
		/// <summary>
		/// OnResize Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// New bitmaps are allocated at the new size, and the stale flag forces a fresh capture
			// on the next paint.
			m_Bitmap = new Bitmap(
				this.ClientRectangle.Width > 0 ? this.ClientRectangle.Width : 1, 
				this.ClientRectangle.Height > 0 ? this.ClientRectangle.Height : 1, 
				PixelFormat.Format32bppArgb);

			m_TransparentBitmap = new Bitmap(
				this.ClientRectangle.Width > 0 ? this.ClientRectangle.Width : 1, 
				this.ClientRectangle.Height > 0 ? this.ClientRectangle.Height : 1, 
				PixelFormat.Format32bppArgb);			

			m_PaintStatus = false;
			Invalidate();
		}

		/// <summary>
		/// OnKeyDown Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnKeyDown(KeyEventArgs e) 
		{
			base.OnKeyDown (e);
			// Key presses can change text and selection, so the captured image is marked stale on
			// both key down and key up.
			m_PaintStatus = false;
			Invalidate();
		}

		/// <summary>
		/// OnKeyUp Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnKeyUp(KeyEventArgs e) 
		{
			base.OnKeyUp (e);
			m_PaintStatus = false;
			Invalidate();
		}

		/// <summary>
		/// OnKeyPress Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnKeyPress(KeyPressEventArgs e) 
		{
			// Without a mask, typing is left entirely to the base TextBox.
			if (StdMask == TypeMask.None) 
			{
				base.OnKeyPress (e);
				m_PaintStatus = false;
				Invalidate();
				return;
			}

			int selstart = base.SelectionStart;
			int sellength = base.SelectionLength;

			// Backspace clears a slot back to the input char instead of deleting it, so the text
			// keeps the same length as the display format.
			if (e.KeyChar == 8) 
			{ //Backspace
				int prevpos;
				string text = base.Text;
				prevpos = Prev(selstart);
				// When the selection is on a filled last slot, that slot is cleared instead of the
				// previous one. For example, with display "__" and text "12" and the selection at
				// 1, Prev(1)=0 equals Length-2, so the text becomes "1_" and index 1 stays
				// selected.
				if (prevpos == text.Length - 2 && text[prevpos + 1] != m_MaskInputChar) 
				{
					base.Text = text.Substring(0, prevpos + 1) + m_MaskInputChar.ToString();
					base.SelectionStart = prevpos + 1;
					base.SelectionLength = 1;
					m_CaretPosition = prevpos + 1;
					e.Handled = true;
					m_PaintStatus = false;
					Invalidate();
					return;

				}
				// Same idea at the start: with the selection at 0 and the first slot filled, that
				// slot is cleared because Prev(0) has nothing earlier to move to.
				if (base.SelectionStart == 0 && m_DisplayFormat[0] == m_MaskInputChar && text[0] != m_MaskInputChar) 
				{
					base.Text = m_MaskInputChar.ToString() + text.Substring(1);
					base.SelectionStart = 0;
					base.SelectionLength = 1;
					m_CaretPosition = 0;
					e.Handled = true;
					m_PaintStatus = false;
					Invalidate();
					return;

				}
				// Prev returns selstart itself when there is no earlier slot. In that case the
				// text is left unchanged and only the caret anchor is updated.
				if (prevpos != selstart) 
				{
					base.Text = text.Substring(0,prevpos) + m_MaskInputChar.ToString() + text.Substring(prevpos+1);
					base.SelectionStart = prevpos;
					base.SelectionLength = 1;
				}
				m_CaretPosition = prevpos;
				e.Handled = true;
				m_PaintStatus = false;
				Invalidate();
				return;
			}

			// Typing on a literal position redirects input to the first editable slot.
			if (m_DisplayFormat[selstart] != m_MaskInputChar) 
			{
				selstart = Next(-1);
				sellength = 1;
			}

			if (sellength < 1) 
			{
				sellength = 1;
			}

			// A character is accepted only if it is not a control character and matches the
			// pattern of the mask letter behind this slot. Rejected keys are still marked handled
			// below, so they never reach the TextBox.
			if (!char.IsControl(e.KeyChar) && IsValidChar(e.KeyChar,(int)m_PositionTranslationMap[selstart])) 
			{
				// Rebuilds the text from the prefix, the typed character, the remainder of the
				// selection reset from the display format, and the text after the selection. For
				// example, with display "__-__", text "12-34" and selection 0..1, typing '7' gives
				// "7" + "_" + "-34" = "7_-34".
				string resto = "";
				resto = base.Text.Substring(0,selstart);

				resto += e.KeyChar.ToString();

				if (selstart + sellength != base.MaxLength) 
				{
					resto += m_DisplayFormat.Substring(selstart+1,sellength-1);
					resto += base.Text.Substring(selstart+sellength);
				} 
				else 
				{
					resto += m_DisplayFormat.Substring(selstart+1);
				}

				base.Text = resto;

				// Moves to the next editable slot. On the last slot Next returns the same index,
				// so the caret stays there.
				selstart = Next(selstart);
				base.SelectionStart = selstart;
				m_CaretPosition = selstart;
				base.SelectionLength = 1;
			}
			e.Handled = true;
			m_PaintStatus = false;
			Invalidate();
		}

		/// <summary>
		/// OnMouseUp Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnMouseUp(MouseEventArgs e) 
		{
			if (StdMask == TypeMask.None) 
			{
				base.OnMouseUp (e);
				m_PaintStatus = false;
				Invalidate();
				return;
			}
			int selstart = base.SelectionStart;
			int fixedselstart = selstart;
			int sellength = base.SelectionLength;

			// Snaps a click on a literal, or past the end, onto an editable slot. It moves forward
			// when a slot follows and otherwise moves back to the previous slot.
			if (selstart == base.MaxLength || m_DisplayFormat[selstart] != m_MaskInputChar) 
			{
				if (Next(selstart) == selstart) 
				{
					selstart = Prev(selstart);
				} 
				else 
				{
					selstart = Next(selstart);
				}
				base.SelectionStart = selstart;
			}
			// A selection of at least one character is enforced, so the current slot is always
			// shown highlighted.
			if (sellength < 1) 
			{
				base.SelectionLength = 1;
			}
			else if (m_DisplayFormat[fixedselstart + sellength - 1] != m_MaskInputChar) 
			{
				sellength += (Next(selstart + sellength) - (selstart + sellength));
				base.SelectionLength = sellength;
			}
			m_CaretPosition = selstart;

			base.OnMouseUp (e);
			m_PaintStatus = false;
			Invalidate();
		}

		/// <summary>
		/// ProcessCmdKey Event
		/// </summary>
		/// <param name="msg">Contains event data</param>
		/// <param name="keyData">Contains event data</param>
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData) 
		{
			if (StdMask == TypeMask.None) 
			{
				return base.ProcessCmdKey(ref msg,keyData);
			}

			int selstart = base.SelectionStart;
			int sellength = base.SelectionLength;
			// Index of the last selected character. It is used when a Shift key moves the right
			// end of the selection.
			int lastselected = selstart + base.SelectionLength - 1;
			int prevpos;
			string text = base.Text;
			if (m_DisplayFormat[selstart] != m_MaskInputChar) 
			{
				selstart = Next(-1);
				sellength = 1;
			}

			// Navigation and editing keys are handled here and return true, which keeps the base
			// TextBox from moving the caret onto literals.
			switch (keyData) 
			{
				case Keys.Left :
				case Keys.Up :
					prevpos = Prev(selstart);
					if (prevpos != selstart) 
					{
						base.SelectionStart = prevpos;
						base.SelectionLength = 1;
					} 
					m_CaretPosition = prevpos;
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Shift | Keys.Left:
				case Keys.Shift | Keys.Up:
					// Grows the selection to the left when it is anchored on its right or is a
					// single slot at the anchor. Otherwise it shrinks from the right end. For
					// example, with display "__-__", anchor 3 and selection 3 of length 1,
					// Prev(3)=1, so the selection becomes 1..3.
					if (selstart < m_CaretPosition || (selstart == m_CaretPosition && sellength <= 1)) 
					{
						prevpos = Prev(selstart);
						base.SelectionStart -= (selstart - prevpos);
						base.SelectionLength = sellength + (selstart - prevpos);
					} 
					else 
					{
						base.SelectionLength = sellength - (lastselected - Prev(lastselected));
					}
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Right:
				case Keys.Down:
					prevpos = Next(selstart);
					if (prevpos != selstart) 
					{
						base.SelectionStart = prevpos;
						base.SelectionLength = 1;
					}
					m_CaretPosition = prevpos;
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Shift | Keys.Right :
				case Keys.Shift | Keys.Down :
					// If the selection lies left of the anchor, its left end moves right. If it
					// starts at the anchor, its right end extends to the next slot. Any other case
					// leaves it unchanged.
					if (selstart < m_CaretPosition) 
					{
						prevpos = Next(selstart);
						base.SelectionStart += (prevpos - selstart);
						base.SelectionLength = sellength - (prevpos - selstart);
					} 
					else if (selstart == m_CaretPosition) 
					{
						prevpos = Next(lastselected);
						base.SelectionLength = sellength + (prevpos - lastselected);
					}
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Delete :
					// Delete restores the selected range from the display format, putting back
					// placeholders and literals alike.
					base.Text = text.Substring(0,selstart) + m_DisplayFormat.Substring(selstart,sellength) + text.Substring(selstart+sellength);
					base.SelectionStart = selstart;
					base.SelectionLength = 1;
					m_CaretPosition = selstart;
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Home :
					// Next(-1) is the first editable slot.
					base.SelectionStart = Next(-1);
					base.SelectionLength = 1;
					m_CaretPosition = base.SelectionStart;
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Shift | Keys.Home :
					// Both branches select from the first slot up to the anchor.
					if (selstart <= m_CaretPosition && sellength <= 1) 
					{
						prevpos = Next(-1);
						base.SelectionStart -= (selstart - prevpos);
						base.SelectionLength = sellength + (selstart - prevpos);
					} 
					else 
					{
						prevpos = Next(-1);
						base.SelectionStart = prevpos;
						base.SelectionLength = m_CaretPosition - prevpos + 1;
					}
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.End:
					// MaxLength equals the display length in mask mode, so Prev(MaxLength) is the
					// last editable slot.
					base.SelectionStart = Prev(base.MaxLength);
					base.SelectionLength = 1;
					m_CaretPosition = base.SelectionStart;
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Shift | Keys.End : 
					// Selects from the anchor to the last slot. If the selection starts past the
					// anchor, nothing changes.
					if (selstart < m_CaretPosition) 
					{
						prevpos = Prev(base.MaxLength);
						base.SelectionStart = m_CaretPosition;
						base.SelectionLength = prevpos - m_CaretPosition + 1;
					} 
					else if (selstart == m_CaretPosition) 
					{
						prevpos = Prev(base.MaxLength);
						base.SelectionLength = sellength + (prevpos - lastselected);
					}
					m_PaintStatus = false;
					Invalidate();
					return true;
				case Keys.Shift | Keys.Insert:
				case Keys.Control | Keys.V:
					IDataObject iData;
					string Final;
					iData = Clipboard.GetDataObject();
					// Pasted text replaces the selection. The result is applied only if it is no
					// longer than the display format and passes IsValidString; otherwise the paste
					// is dropped.
					Final = text.Substring(0,selstart) + (string)iData.GetData(DataFormats.Text) + text.Substring(selstart + sellength);
					if (Final.Length <= m_DisplayFormat.Length && IsValidString(Final)) 
					{
						base.Text = Final;
					}
					m_PaintStatus = false;
					Invalidate();
					return true;
				default:
					m_PaintStatus = false;
					Invalidate();
					return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		/// <summary>
		/// OnGiveFeedback Event
		/// </summary>
		/// <param name="gfbevent">Contains event data</param>
		protected override void OnGiveFeedback (GiveFeedbackEventArgs gfbevent) 
		{
			base.OnGiveFeedback (gfbevent);
			m_PaintStatus = false;
			Invalidate();
		}

		/// <summary>
		/// OnMouseLeave Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnMouseLeave(EventArgs e) 
		{
			// Entering the docked picture child raises a leave for this control even though the
			// pointer is still over it. Bounds is in parent coordinates, so the cursor is
			// converted to those before the test, and only a real exit is passed on.
			Point point = Cursor.Position ;
			Control parentControl = Parent;
			point = parentControl.PointToClient(point);
			if (!Bounds.Contains(point))
			{
				base.OnMouseLeave (e);
			}
		}

		/// <summary>
		/// OnChangeUICues Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnChangeUICues(UICuesEventArgs e)
		{
			base.OnChangeUICues (e);
			m_PaintStatus = false;
			Invalidate();
		}

		#endregion

		#region paint
		/// <summary>
		/// Resets the caret to its visible phase and restores the default cursor so that the next
		/// paint shows the caret.
		/// </summary>
		internal void Init()
		{
			m_CursorStatus = false;
			m_CursorState = true;
			this.Cursor = null;
			Invalidate();
		}

		/// <summary>
		/// OnGotFocus Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnGotFocus(EventArgs e) 
		{
			base.OnGotFocus (e);
			m_CursorStatus = false;
			m_CursorState = true;
			this.Cursor = null;
			Invalidate();
			// A disposed or stopped timer is replaced. Adding the new timer to components ties its
			// lifetime to the control.
			if (m_Timer == null || !m_Timer.Enabled)
			{
				if (m_Timer != null)
				{
					m_Timer.Dispose();
				}
				m_Timer = new Timer(this.components);
				// The blink rate follows the system caret blink time.
				m_Timer.Interval = (int)Win32.GetCaretBlinkTime();
				m_Timer.Tick += new EventHandler(this.OnTimer);
				m_Timer.Enabled = true;
			}
		}

		/// <summary>
		/// OnLostFocus Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnLostFocus(EventArgs e) 
		{
			base.OnLostFocus (e);
			m_CursorStatus = false;
			m_PaintStatus = false;
			// The I-beam cursor is restored while unfocused. The caret disappears because
			// CreatePaintStructs draws it only when Focused.
			this.Cursor = Cursors.IBeam;
			Invalidate();
			if (m_Timer != null)
			{
				m_Timer.Dispose();
			}
		}

		/// <summary>
		/// OnFontChanged Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnFontChanged(EventArgs e) 
		{
			// After the first paint UserPaint is on, so it is switched off while the base applies
			// the font, letting the native control handle the change, and then switched back on.
			if (m_Painted) 
			{
				SetStyle(ControlStyles.UserPaint,false);
			} 
			base.OnFontChanged (e);
			if (m_Painted) 
			{
				SetStyle(ControlStyles.UserPaint,true);
			} 
			m_FontSize = GetFontSize();
			m_PaintStatus = false;
			Invalidate();
		}

		/// <summary>
		/// OnTextChanged Event
		/// </summary>
		/// <param name="e">Contains event data</param>
		protected override void OnTextChanged(EventArgs e) 
		{
			base.OnTextChanged (e);
			m_PaintStatus = false;
			Invalidate();
		}
		#endregion

		#region win/gui messages
		/// <summary>
		/// WndProc Event
		/// </summary>
		/// <param name="m">Contains event data</param>
		protected override void WndProc(ref Message m) 
		{
			// The base runs first so the native control has drawn before its output is captured.
			base.WndProc (ref m);
			switch(m.Msg)
			{
				case WM_PAINT :
					m_Painted = true;
					if (!m_PaintStatus || !m_CursorStatus) 
					{
						// The image is rebuilt only when the text image or the caret overlay is
						// stale. Otherwise the cached bitmap is simply cloned again into the
						// picture.
						CreatePaintStructs();
					}
					m_PaintStatus = true;
					m_CursorStatus = true;
					if (m_Picture.Image != null)
					{
						// The picture owns its image, so the previous clone is disposed before it
						// is replaced.
						m_Picture.Image.Dispose();
					}
					m_Picture.Image = (Image) m_TransparentBitmap.Clone();
					break;
				case WM_HSCROLL  :
				case WM_VSCROLL  :
				case WM_LBUTTONDOWN  :
				case WM_LBUTTONDBLCLK  :
				case WM_RBUTTONDOWN  :
					m_PaintStatus = false;
					Invalidate();
					break;
				case WM_MOUSEMOVE  : 
					// WM_MOUSEMOVE's wParam carries key-state flags. A nonzero value means a
					// button or modifier is held, as in drag selection, so the image is refreshed.
					if (m.WParam.ToInt32() != 0) 
					{
						m_PaintStatus = false;
						Invalidate();
					}
					break;
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Resources dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) 
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		#region Public Members

		public new BorderStyle BorderStyle 
		{
			get 
			{
				return base.BorderStyle;
			}
			set 
			{
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,false);
				} 
				base.BorderStyle = value;
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,true);
				} 
				// Dropping the bitmaps makes CreatePaintStructs allocate new ones on the next
				// paint, since the border changes the client size.
				m_Bitmap = null;
				m_TransparentBitmap = null;
				m_PaintStatus = false;
				Invalidate();
			}
		}

		/// <summary>
		/// ForeColor Property
		/// </summary>
		public new Color ForeColor
		{
			get 
			{
				// Alpha is dropped because the paint path writes an alpha-blended color into
				// base.ForeColor, and callers get the opaque color instead.
				return Color.FromArgb(base.ForeColor.R, base.ForeColor.G, base.ForeColor.B);
			}
			set 
			{
				// The color is kept so CreatePaintStructs can reapply it with the transparency
				// alpha.
				m_ForeColor = value;
				base.ForeColor = value;
				m_PaintStatus = false;
			}
		}

		/// <summary>
		/// BackColor Property
		/// </summary>
		public new Color BackColor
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

		/// <summary>
		/// Multiline Property
		/// </summary>
		public override bool Multiline
		{
			get 
			{
				return base.Multiline;
			}
			set 
			{
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,false);
				} 
				base.Multiline = value;
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,true);
				} 
				m_Bitmap = null;
				m_TransparentBitmap = null;
				m_PaintStatus = false;
				Invalidate();
			}
		}

		/// <summary>
		/// WordWrap Property
		/// </summary>
		public new bool WordWrap
		{
			get 
			{
				return base.WordWrap;
			}
			set 
			{
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,false);
				} 
				base.WordWrap = value;
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,true);
				} 
				m_Bitmap = null;
				m_TransparentBitmap = null;
				m_PaintStatus = false;
				Invalidate();
			}
		}

		/// <summary>
		/// ScrollBars Property
		/// </summary>
		public new ScrollBars ScrollBars 
		{
			get 
			{
				return base.ScrollBars;
			}
			set 
			{
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,false);
				}
				base.ScrollBars = value;
				if (m_Painted) 
				{
					SetStyle(ControlStyles.UserPaint,true);
				}
				m_Bitmap = null;
				m_TransparentBitmap = null;
				m_PaintStatus = false;
				Invalidate();
			}
		}

		#endregion

		#region Control Properties

		/// <summary>
		/// Transparency Property
		/// </summary>
		public int Transparency 
		{
			get 
			{
				return m_Transparency;
			}
			set 
			{
				// Values above 255 are clamped to 255, the largest alpha Color.FromArgb accepts.
				int transp = value;
				if (transp > 255) 
				{
					transp = 255;
				}
				m_Transparency = transp;
				m_PaintStatus = false;
				Invalidate();
			}
		}

		/// <summary>
		/// CaretColor Property
		/// </summary>
		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color CaretColor 
		{
			get 
			{
				return m_CaretColor;
			}
			set 
			{
				m_CaretColor = value;
				m_PaintStatus = false;
				Invalidate();
			}
		}

		/// <summary>
		/// CaretWidth Property
		/// </summary>
		public int CaretWidth 
		{
			get 
			{
				return m_CaretWidth;
			}
			set 
			{
				m_CaretWidth = value;
				m_PaintStatus = false;
				Invalidate();
			}
		}

		/// <summary>
		/// Value Property
		/// </summary>
		public string Value 
		{
			get 
			{
				// In mask mode, only the characters actually entered are returned, without
				// literals, spaces or input chars. An invalid text yields "".
				if (StdMask == TypeMask.None) 
				{
					return base.Text;
				}
				string output = "";
				string mask = InputMask;
				string text = base.Text;

				if (IsValidString(text)) 
				{
					int txtIndex = 0;
					// Walks the mask rather than the text, because an escape takes two mask
					// characters but only one text character. For example, with mask "\(00" and
					// text "(12", the escape pair consumes text index 0, and the two '0' positions
					// produce "12".
					for (int maskIndex = 0;maskIndex < mask.Length; maskIndex++) 
					{
						if (IsMaskChar(mask[maskIndex]) && text[txtIndex] != ' ' && text[txtIndex] != m_MaskInputChar) 
						{
							output += text[txtIndex];
						} 
						else if (mask[maskIndex] == '\\') 
						{
							maskIndex++;
						}
						txtIndex++;
					}
				}
				return output;
			}
			set
			{
				if (StdMask == TypeMask.None) 
				{
					base.Text = value;
					return;
				}
				string output = "";
				int index = 0;
				// Number of characters that can go into optional slots, filled from left to right.
				int optional = value.Length - m_RequiredCharCount;
				
				if (value == "") 
				{
					base.Text = m_DisplayFormat;
					return;
				} 
				else if (value.Length >= m_RequiredCharCount && value.Length <= (m_RequiredCharCount + m_OptionalCharCount)) 
				{
					// Fills slots in order. For example, with mask "990" and value "57", optional
					// is 1: slot 0 takes '5', slot 1 keeps '_', slot 2 takes '7', giving "5_7".
					// Any other length builds nothing, and output is applied only when
					// IsValidString accepts it.
					for (int maskIndex = 0;maskIndex < m_DisplayFormat.Length; maskIndex++) 
					{
						if (index < value.Length && m_DisplayFormat[maskIndex] == m_MaskInputChar) 
						{
							if (Regs[InputMask[(int)m_PositionTranslationMap[maskIndex]]].ToString().IndexOf(' ') != -1) 
							{
								if (optional > 0) 
								{
									output += value[index++];
									optional--;
								} 
								else 
								{
									output += m_DisplayFormat[maskIndex];
								}
							} 
							else 
							{
								output += value[index++];
							}
						} 
						else 
						{
							output += m_DisplayFormat[maskIndex];
						}
					}
				}
				if (IsValidString(output)) 
				{
					base.Text = output;
				}
			}
		}

		/// <summary>
		/// IsValid Property
		/// </summary>
		public bool IsValid 
		{
			get 
			{
				return IsValidString(base.Text);
			}
		}

		/// <summary>
		/// Text Property
		/// </summary>
		public override string Text 
		{
			get 
			{
				return base.Text;
			}
			set 
			{
				if (StdMask == TypeMask.None) 
				{
					base.Text = value;
					return;
				}
				if (value == "") 
				{
					base.Text = m_DisplayFormat;
					return;
				}
				// In mask mode, only a full-length string that fits the display format is
				// accepted, with each slot holding a valid character or the input char. Anything
				// else is ignored without an error.
				if (IsValidString(value) && value.Length == m_DisplayFormat.Length) 
				{
					bool availableWrite = true;
					for (int i = 0;availableWrite && i < m_DisplayFormat.Length; i++) 
					{
						if (m_DisplayFormat[i] == m_MaskInputChar) 
						{
							if (!IsValidChar(value[i],(int)m_PositionTranslationMap[i])) 
							{
								availableWrite &= (value[i] == m_MaskInputChar);
							}
						}
					}
					if (availableWrite) 
					{
						base.Text = value;
					}
				}
			}
		}

		/// <summary>
		/// InputChar Property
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
				// Reassigning the mask rebuilds the display format with the new placeholder and
				// refits the current text.
				InputMask = m_Mask;
			}
		}

		/// <summary>
		/// StdMask Property
		/// </summary>
		private TypeMask StdMask 
		{
			get 
			{
				return m_MaskTypeMask;
			}
			set 
			{
				// Stops the InputMask setter from calling back into StdMask. Setting None directly
				// clears the mask, while Custom keeps the current one.
				m_StandardMaskChaged = true;
				m_MaskTypeMask = value;
				if (m_MaskChanged == false) 
				{
					switch (value) 
					{
						case TypeMask.Custom:
							break;
						case TypeMask.None:
							InputMask = "";
							break;
						default:
							throw new System.ApplicationException("Invalid InputMaskType");
					}
				}
				m_StandardMaskChaged = false;
			}
		}

		/// <summary>
		/// InputMask Property
		/// </summary>
		public string InputMask 
		{
			get 
			{
				return m_Mask;
			}
			set 
			{
				// Stops the StdMask setter from reassigning the mask while this setter is running.
				m_MaskChanged = true;
				m_Mask = value;
				if (!m_StandardMaskChaged) 
				{
					switch (value) 
					{
						case "":
							StdMask = TextBoxTransparent.TypeMask.None;
							break;
						default:
							StdMask = TextBoxTransparent.TypeMask.Custom;
							break;
					}
				}
				// MaskInit must run before the text is touched, because the validation and the
				// Value code below read the new display format and position map.
				MaskInit();
				if (base.DesignMode || base.Text.Length == 0 || !IsValidString(base.Text)) 
				{
					base.Text = m_DisplayFormat;
				} else 
				{
					// Extracts the entered characters using the new mask and places them back into
					// the new display format.
					Value = Value;
				}
				// Allowed through the MaxLength override because m_MaskChanged is still set. Next
				// and End rely on MaxLength matching the display length.
				base.MaxLength = m_DisplayFormat.Length;
				m_MaskChanged = false;
				if (m_Mask == string.Empty) 
				{
					// With an empty mask the display format is empty, so every text passes
					// IsValidString and survives above. Here it is cleared explicitly.
					base.Text = string.Empty;
				}
			}
		}

		#endregion

		#region Non-Browsable


		/// <summary>
		/// MaxLength Property
		/// </summary>
		public override int MaxLength 
		{
			get 
			{
				return base.MaxLength;
			}
			set 
			{
				// Outside a mask update, setting MaxLength in mask mode is ignored so the limit
				// stays tied to the display format.
				if (m_MaskChanged || m_StandardMaskChaged || StdMask == TypeMask.None) 
				{
					base.MaxLength = value;
				}
			}
		}
		#endregion

		#region Control Methods
		private bool IsValidString(string s) 
		{
			bool output = true;
			// Walks the display format. A missing slot is allowed only if it is optional. A
			// present slot must match its pattern, or hold a space or the input char if optional.
			// A present literal must match exactly. Characters beyond the display length are not
			// checked.
			for (int i = 0;output && i < m_DisplayFormat.Length; i++) 
			{
				if (m_DisplayFormat[i] == m_MaskInputChar) 
				{
					if (i >= s.Length) 
					{
						output = (Regs[InputMask[(int)m_PositionTranslationMap[i]]].ToString().IndexOf(' ') != -1);
					} 
					else 
					{
						output = IsValidChar(s[i],(int)m_PositionTranslationMap[i]);
						if (!output) 
						{
							output |= (Regs[InputMask[(int)m_PositionTranslationMap[i]]].ToString().IndexOf(' ') != -1) && (s[i] == ' ' || s[i] == m_MaskInputChar);
						}
					}
				} 
				else if (i < s.Length) 
				{
					output = (s[i] == m_DisplayFormat[i]);
				}
			}
			return output;
		}


		private bool IsValidChar(char input, int pos) 
		{
			// pos is a mask index, so callers translate display positions through
			// m_PositionTranslationMap first. The pattern is a single-character class tested
			// against a one-character string.
			return Regex.IsMatch(input.ToString(), Regs[InputMask[pos]].ToString());
		}

		private bool IsMaskChar(char input) 
		{
			return Regex.IsMatch(input.ToString(), Regs[m_BasicMask].ToString());
		}

		private Hashtable Regs 
		{
			get 
			{
				// Built on first use. Patterns that contain a space mark optional positions, and
				// every optional check in this class looks for that space.
				if (m_RegularExpressionsMap == null) 
				{
					m_RegularExpressionsMap = new Hashtable();
					m_RegularExpressionsMap.Add('0' , "[0-9]");
					m_RegularExpressionsMap.Add('9' , "[0-9 ]");
					m_RegularExpressionsMap.Add('L' , "[a-z]");
					m_RegularExpressionsMap.Add('l' , "[a-z ]");
					m_RegularExpressionsMap.Add('U' , "[A-Z]");
					m_RegularExpressionsMap.Add('u' , "[A-Z ]");
					m_RegularExpressionsMap.Add('A' , "[a-zA-Z]");
					m_RegularExpressionsMap.Add('a' , "[a-zA-Z ]");
					m_RegularExpressionsMap.Add('D' , "[a-zA-Z0-9]");
					m_RegularExpressionsMap.Add('d' , "[a-zA-Z0-9 ]");
					m_RegularExpressionsMap.Add('C' , ".");
					m_RegularExpressionsMap.Add(m_BasicMask, "[09LlUuAaDdC]");
				}
				return m_RegularExpressionsMap;
			}
		}

		private void MaskInit() 
		{
			string Mask = InputMask;
			m_DisplayFormat = "";
			if (m_PositionTranslationMap == null) 
			{
				m_PositionTranslationMap = new Hashtable();
			} 
			else 
			{
				m_PositionTranslationMap.Clear();
			}
			int pos = 0;
			m_RequiredCharCount = 0;
			m_OptionalCharCount = 0;
			// pos counts display positions. A backslash consumes the next mask character as a
			// literal, so the two advance at different rates.
			for (int i = 0; i < Mask.Length; i++) 
			{
				if (IsMaskChar(Mask[i])) 
				{
					m_PositionTranslationMap.Add(pos, i);
					m_DisplayFormat += m_MaskInputChar;
					if (Regs[InputMask[i]].ToString().IndexOf(' ') != -1) 
					{
						m_OptionalCharCount++;
					} 
					else 
					{
						m_RequiredCharCount++;
					}
				} 
				else if (Mask[i] == '\\') 
				{
					i++;
					m_DisplayFormat += (Mask[i].ToString());
				} 
				else 
				{
					m_DisplayFormat += Mask[i].ToString();
				}
				pos++;
			}
		}

		/// <summary>
		/// Returns the nearest editable slot before startPos, or startPos itself when there is
		/// none. For example, with display "(__)", Prev(1) is 1 and Prev(3) is 2.
		/// </summary>
		private int Prev(int startPos) 
		{
			int output = startPos;
			int end = output;
			while (output > 0) 
			{
				output--;
				if (m_DisplayFormat[output] == m_MaskInputChar) 
				{
					return output;
				}
			}
			return end;
		}

		/// <summary>
		/// Searches forward, bounded by MaxLength, and returns startPos when no slot follows. For
		/// example, with display "(__)", Next(-1) is 1 and Next(2) is 2.
		/// </summary>
		private int Next(int startPos) 
		{
			int output = startPos;
			int end = output;
			while (output < this.MaxLength - 1) 
			{
				output++;
				if (m_DisplayFormat[output] == m_MaskInputChar) 
				{
					return output;
				}
			}
			return end;
		}

		private int GetFontSize() 
		{
			Graphics g = CreateGraphics();
			SizeF size = g.MeasureString("X",this.Font);
			g.Dispose();
			return (int) size.Height;
		}

		private void CreatePaintStructs() 
		{
			int bitmapWidth = this.ClientRectangle.Width > 0 ? this.ClientRectangle.Width : 1;
			int bitmapHeight = this.ClientRectangle.Height > 0 ? this.ClientRectangle.Height : 1;
			// On a size change or after a setter dropped them, both bitmaps are disposed and
			// recreated at the current client size.
			if (m_Bitmap == null || m_TransparentBitmap == null || m_Bitmap.Width != bitmapWidth || m_Bitmap.Height != bitmapHeight || m_TransparentBitmap.Width != bitmapWidth || m_TransparentBitmap.Height != bitmapHeight) 
			{
				if (m_Bitmap != null)
				{
					m_Bitmap.Dispose();
				}
				if (m_TransparentBitmap != null)
				{
					m_TransparentBitmap.Dispose();
				}
				m_Bitmap = null;
				m_TransparentBitmap = null;
			}
			if (m_Bitmap == null) 
			{
				m_Bitmap = new Bitmap(
					this.ClientRectangle.Width > 0 ? this.ClientRectangle.Width : 1, 
					this.ClientRectangle.Height > 0 ? this.ClientRectangle.Height : 1);
				m_PaintStatus = false;
			}
			// UserPaint is switched off only for the capture so the native control draws into
			// m_Bitmap, then switched on again. The colors are then reapplied with the
			// transparency alpha.
			if (!m_PaintStatus) 
			{
				SetStyle(ControlStyles.UserPaint,false);
				Win32.Capture(this,ref m_Bitmap);
				SetStyle(ControlStyles.UserPaint,true);
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				BackColor = Color.FromArgb(m_Transparency, m_BackColor);
				ForeColor = Color.FromArgb(m_Transparency, m_ForeColor);
			}

			Rectangle destTopLeftRect = new Rectangle(0,0,ClientRectangle.Width,ClientRectangle.Height);
			ImageAttributes imageAttr = new ImageAttributes();
			ColorMap[] remapTable = new ColorMap[4];
			remapTable[0] = new ColorMap();
			remapTable[1] = new ColorMap();
			remapTable[2] = new ColorMap();
			remapTable[3] = new ColorMap();
			
			// The opaque background and three near-white colors, each with one channel at 254, are
			// all mapped to the background color at the chosen alpha.
			remapTable[0].OldColor = Color.FromArgb(255,m_BackColor);
			remapTable[0].NewColor = Color.FromArgb(m_Transparency,m_BackColor);
			remapTable[1].OldColor = Color.FromArgb(255,254,255,255);
			remapTable[1].NewColor = Color.FromArgb(m_Transparency,m_BackColor);
			remapTable[2].OldColor = Color.FromArgb(255,255,254,255);
			remapTable[2].NewColor = Color.FromArgb(m_Transparency,m_BackColor);
			remapTable[3].OldColor = Color.FromArgb(255,255,255,254);
			remapTable[3].NewColor = Color.FromArgb(m_Transparency,m_BackColor);

			imageAttr.SetRemapTable(remapTable);

			if (m_TransparentBitmap != null) 
			{
				m_TransparentBitmap.Dispose();
			}
			m_TransparentBitmap = new Bitmap(
				this.ClientRectangle.Width > 0 ? this.ClientRectangle.Width : 1, 
				this.ClientRectangle.Height > 0 ? this.ClientRectangle.Height : 1);
			
			Graphics g = Graphics.FromImage(m_TransparentBitmap);
			// Draws the capture through the remap table into a fresh bitmap, which becomes the
			// image cloned into the picture.
			g.DrawImage(m_Bitmap,destTopLeftRect,0,0,ClientRectangle.Width,ClientRectangle.Height,GraphicsUnit.Pixel,imageAttr);
			g.Dispose();
			// The caret is drawn only when focused, with no selection, and in the visible blink
			// phase. It is a vertical line m_FontSize+2 pixels tall.
			if (this.Focused && base.SelectionLength == 0) 
			{
				Graphics g1 = Graphics.FromImage(m_TransparentBitmap);
				if (m_CursorState) 
				{
					Point pt = GetCaretPos();

					Pen pen = new Pen(CaretColor, m_CaretWidth);
					g1.DrawLine(pen,pt.X,pt.Y,pt.X,pt.Y + m_FontSize + 2);
					g1.Dispose();
				}
			}
		}
		
		private Point GetCaretPos() 
		{
			Point output = new Point(0);
			int nStart = base.SelectionStart;
			IntPtr wParam = new IntPtr(nStart);

			// EM_POSFROMCHAR returns packed coordinates, and Point(int) splits the low word into X
			// and the high word into Y.
			int pos = Win32.SendMessage(this.Handle,Win32.EM_POSFROMCHAR,wParam,IntPtr.Zero);
			output = new Point(pos);
			if (nStart == 0) 
			{
				output = new Point(0,0);
			} 
			else if (nStart >= this.Text.Length) 
			{
				// Past the last character there is no position to ask for, so the last character's
				// position is shifted by its width. The width is measured as width(char+"X") minus
				// width("X"), which cancels the padding MeasureString adds.
				wParam = new IntPtr(nStart - 1);
				pos = Win32.SendMessage(this.Handle,Win32.EM_POSFROMCHAR,wParam,IntPtr.Zero);
				output = new Point(pos);
				Graphics g = CreateGraphics();
				string newLine = this.Text.Substring(this.Text.Length - 1,1);
				SizeF size = g.MeasureString(newLine + "X", this.Font);
				SizeF size1 = g.MeasureString("X", this.Font);
				g.Dispose();
				int var = (int) (size.Width - size1.Width);
				output.X += var;
				if (nStart == Text.Length) 
				{
					string lastchar = this.Text.Substring(this.Text.Length-1,1);
					// After a trailing newline the caret belongs at the start of the next line.
					if (lastchar == "\n") 
					{
						output.X = 1;
						output.Y += m_FontSize;
					}
				}
			}

			return output;
		}

		#endregion

		#region Control Events
		private void OnTimer(object sender,EventArgs e) 
		{
			// Each tick flips the blink phase and forces both the text image and the caret to be
			// redrawn.
			m_CursorState = !m_CursorState;
			m_PaintStatus = false;			
			m_CursorStatus = false;
			Invalidate();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Component Designer support - 
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		/// <summary>
		/// Child overlay that shows the composed image without taking focus.
		/// </summary>
		[DesignTimeVisible(false)]
		[ToolboxItem(false)]
		private class InternalPicture: PictureBox 
		{
			public InternalPicture() 
			{
				SetStyle(ControlStyles.Selectable, false);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.DoubleBuffer, true);
				this.Cursor = null;
				this.Enabled = true;
				this.SizeMode = PictureBoxSizeMode.Normal;			
			}

			protected override void WndProc(ref Message m) 
			{
				// Mouse messages are posted to the parent text box, so clicks, drags and the wheel
				// still reach the native edit control through the overlay.
				if (m.Msg == Win32.WM_LBUTTONDOWN ||
					m.Msg == Win32.WM_LBUTTONUP ||
					m.Msg == Win32.WM_LBUTTONDBLCLK ||
					m.Msg == Win32.WM_MOUSELEAVE ||
					m.Msg == Win32.WM_MOUSEMOVE ||
					m.Msg == Win32.WM_MOUSEWHEEL) 
				{
					Win32.PostMessage (this.Parent.Handle,(uint) m.Msg,m.WParam,m.LParam);
				} 
				else if (m.Msg == Win32.WM_KILLFOCUS) 
				{
					// When the overlay loses focus the parent is repainted so its image reflects
					// the new focus state.
					Parent.Invalidate();
				}
				base.WndProc(ref m);
			}
		}
	}
}
