using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using ObriRex.ScheduleSet.Common;
using ObriRex.ScheduleSet.Calendars.Common;
using ObriRex.ScheduleSet.Calendars.Common.Elements;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// Internal type implementing button which consists of several images and text.
	/// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
	internal class RibbonImageButton : ControlWithBackground, ISupportInitialize, IButtonControl
	{
		/// <summary>
		/// Initializes new instance of the <see cref="RibbonImageButton"/> class.
		/// </summary>
		public RibbonImageButton()
		{
			// Text is laid out in a rectangle taken from the client size, so the whole control
			// repaints on resize.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

        public override Background RetrieveBackground()
        {
            // The background is built from all three images at once, so each image setter has to
            // signal a background change.
            return new RibbonImageButtonBackground(this.Image, this.ImageHovered, this.ImagePushed);
        }

		/// <summary>
		/// Gets the inner rectangle to be filled with the textarea.
		/// </summary>
		/// <returns>An inner rectangle to be filled with the textarea.</returns>
		protected virtual Rectangle GetTextRect()
		{
			return this.InnerRect;
		}


		internal virtual ParagraphFormat GetTextParagraphFormat()
		{
			// Text is centred both ways and cut with an ellipsis when it does not fit the inner
			// rectangle.
			return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, true, false, StringTrimming.EllipsisCharacter, null);
		}

		private Image m_Image = null;
		private Image m_ImageHovered = null;
		private Image m_ImagePushed = null;

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.TextChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			this.Invalidate();
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.ForeColorChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);
			this.Invalidate();
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.MouseDown"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Without toggle mode the mouse is handled entirely by the base class.
			if (!m_Toggle)
			{
				base.OnMouseDown (e);
				return;
			}

			// In toggle mode a left press flips between Pushed and Default and raises
			// CheckedChanged each time; other buttons go to the base handler.
			if (e.Button == MouseButtons.Left)
			{
				if (this.CurrentState != ControlState.Pushed)
				{
					this.SetState(ControlState.Pushed, true);
					this.OnCheckedChanged(EventArgs.Empty);
				}
				else
				{
					this.SetState(ControlState.Default, true);
					this.OnCheckedChanged(EventArgs.Empty);
				}

				this.Invalidate();
				return;
			}

			base.OnMouseDown (e);
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.MouseMove"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseMove (e);
				return;
			}

			// In toggle mode hover tracking runs only from Default, so moving over a checked
			// (Pushed) button leaves it pushed.
			if (this.CurrentState == ControlState.Default)
			{
				base.OnMouseMove (e);
			}
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.MouseLeave"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseLeave (e);
				return;
			}

			// A Pushed toggle ignores leave, so it stays checked when the pointer goes away.
			if (this.CurrentState == ControlState.Default || this.CurrentState == ControlState.Hovered)
			{
				base.OnMouseLeave (e);
			}
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.MouseEnter"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnMouseEnter(EventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseEnter (e);
				return;
			}

			// Enter is only handled from Default, so a Pushed toggle does not switch to a hovered
			// look.
			if (this.CurrentState == ControlState.Default)
			{
				base.OnMouseEnter (e);
			}
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.MouseUp"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseUp(e);
				return;
			}

			// In toggle mode a left release is not passed to the base handler; only a repaint
			// happens. The state set on press stays until the next press.
			if (e.Button == MouseButtons.Left)
			{
				this.Invalidate();
				return;
			}

			base.OnMouseUp (e);
		}

		/// <summary>
		/// Raises the <see cref="ControlWithBackground.PaintFace"/> event.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			// A disabled control always paints face 32, whatever face index was passed in.
			if (!this.Enabled)
				faceIndex = 32;

			base.OnPaintFace (e, faceIndex);

            // When this flag is set only the face is painted and no text is drawn.
            if (RuntimeEngine.EvalEnd)
                return;

			Graphics g = e.Graphics;
			// render text
            if (this.Enabled)
            {
                // Text uses the shared VisualManager font, not this control's Font, which is why
                // Font is hidden below.
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, this.Text, this.GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, this.ForeColor), this.GetTextParagraphFormat());
            }
            else
            {
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, this.Text, this.GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, SystemColors.GrayText), this.GetTextParagraphFormat());
            }
		}

		#region IButtonControl Members

		private EventHandler m_CheckedChanged;

		/// <summary>
		/// Occurs when the value of <see cref="Checked"/> property changes.
		/// </summary>
		public event EventHandler CheckedChanged
		{
			// Lock-free add: if another thread replaced the delegate between the read and the
			// exchange, the loop retries with the new value.
			add
			{
				EventHandler handler;
				EventHandler newHandler;

				do
				{
					handler = m_CheckedChanged;
					newHandler = (EventHandler)System.Delegate.Combine(handler, value);
				}
				while(handler != System.Threading.Interlocked.CompareExchange(ref m_CheckedChanged, newHandler, handler));
			}
			// Lock-free remove, with the same retry rule as add.
			remove
			{
				EventHandler handler;
				EventHandler newHandler;

				do
				{
					handler = m_CheckedChanged;
					newHandler = (EventHandler)System.Delegate.Remove(handler, value);
				}
				while(handler != System.Threading.Interlocked.CompareExchange(ref m_CheckedChanged, newHandler, handler));
			}
		}

		/// <summary>
		/// Raises the <see cref="CheckedChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnCheckedChanged(EventArgs e)
 		{
			if (m_CheckedChanged != null)
				m_CheckedChanged(this, e);
		}

		/// <summary>
		/// Gets the inner rectangle of the control.
		/// </summary>
		protected Rectangle InnerRect
		{
		    get
		    {
                // The client rectangle minus the background border; text is drawn inside this.
                return Background.Border.SubtractFromRect(this.ClientRectangle);
			}
		}

		/// <summary>
		/// Gets or sets whether the control behaves like toggle button. This allows using it as checkbox.
		/// </summary>
		[Category("Behavior"),
			Description("Gets or sets whether the control ehaves like toggle button. This allows using it as checkbox.")]
		public bool Toggle
		{
			get
			{
				return m_Toggle;
			}
			set
			{
				m_Toggle = value;
			}
		}

        private bool m_Toggle = false;

		/// <summary>
		/// Get or set the basic image.
		/// <para>
		/// If null nothing is painted by default.</para>
		/// </summary>
		[Category("Appearance"),
			Description("Get or set the basic image. If null nothing is painted by default."),
			DefaultValue(null)]
		public Image Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				m_Image = value;
                OnBackgroundChanged();
                Invalidate();
				
			}
		}
		/// <summary>
		/// Found by name by the designer for its Reset command; restores the null default.
		/// </summary>
		private void ResetImage()
		{
			this.Image = null;
		}

		/// <summary>
		/// Get or set the hovered image.
		/// </summary>
		[Category("Appearance"),
			Description("Get or set the hovered image."),
			DefaultValue(null)]
		public Image ImageHovered
		{
			get
			{
				return m_ImageHovered;
			}
			set
			{
				m_ImageHovered = value;
                OnBackgroundChanged();
                Invalidate();
				
			}
		}
		private void ResetImageHovered()
		{
			this.ImageHovered = null;
		}

		/// <summary>
		/// Get or set the pushed image.
		/// </summary>
		[Category("Appearance"),
			Description("Get or set the pushed image."),
			DefaultValue(null)]
		public Image ImagePushed
		{
			get
			{
				return m_ImagePushed;
			}
			set
			{
				m_ImagePushed = value;
				this.OnBackgroundChanged();
				this.Invalidate();
				
			}
		}
		private void ResetImagePushed()
		{
			this.ImagePushed = null;
		}

		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
		}

		/// <summary>
		/// Signals the object that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			// BeginInit does nothing, so setters still refresh during initialization; this gives
			// one final refresh once all images are in place.
			this.OnBackgroundChanged();
		}

		#endregion IButtonControl Members

		#region Hidden public members

		/// <summary>
		/// Gets or sets the font of the text displayed by the control.
		/// </summary>
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// Gets or sets the background color for the control.
		/// </summary>
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the background image displayed in the control.
		/// </summary>
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the control hosts Arabic or Hebrew text.
		/// </summary>
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		#endregion Hidden public members

		#region IButtonControl public members

		/// <summary>
		/// Gets or sets the current state of the control.
		/// </summary>
		[Browsable(false)]
		public bool Checked
		{
			get
			{
				// A non-toggle button always reports false.
				if (!this.Toggle)
					return false;
				else
					return (CurrentState == ControlState.Pushed);
			}
			set
			{
				// Assignments are ignored unless Toggle is on. CheckedChanged is raised on every
				// assignment, even when the state does not change.
				if (!this.Toggle)
					return;

				if (value)
				{
					this.SetState(ControlState.Pushed, true);
					this.OnCheckedChanged(EventArgs.Empty);
				}
				else
				{
					this.SetState (ControlState.Default, true);
					this.OnCheckedChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the dialog result of the component.
		/// </summary>
		[Category("Behavior"),
			Description("Gets or sets the dialog result of the component.")]
		public DialogResult DialogResult
		{
			get
			{
				return m_Result;
			}
			set
			{
				m_Result = value;
			}
		}
		private DialogResult m_Result = DialogResult.None;

		/// <summary>
		/// Simulates click on the control triggering the <see cref="Control.OnClick"/> method.
		/// </summary>
		public void PerformClick()
		{
            // Does nothing while Pushed, so a checked toggle ignores it. Otherwise it goes through
            // Pushed, clicks, and always ends in Default.
            if (this.CurrentState != ControlState.Pushed)
            {
                SetState(ControlState.Pushed, true);
                OnClick(EventArgs.Empty);
                SetState(ControlState.Default, true);
            }
		}

		/// <summary>
		/// Sets wether the control behaves like default button.
		/// </summary>
		public void NotifyDefault(bool value)
		{
		}

		#endregion IButtonControl public members
	}
}
