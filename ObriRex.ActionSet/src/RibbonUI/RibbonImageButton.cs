/*
 * An image-faced button. It paints a normal, hovered or pushed image as its background and draws
 * its Text centered over that. When Toggle is false, mouse events go straight to the base control.
 * When Toggle is true, a left press flips the state between Pushed and Default and raises
 * CheckedChanged. Hover and leave events are filtered so a pushed toggle keeps its pushed face.
 * Checked reads and writes that same state. Every image setter and EndInit call
 * OnBackgroundChanged, so changes to the image set reach the painted background.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.RibbonUI;
using System.Windows.Forms.Design;
namespace ObriRex.ActionSet.RibbonUI
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Designer(typeof(RibbonImageButtonDesigner))]
	public class RibbonImageButton : ControlWithBackground, System.ComponentModel.ISupportInitialize, IButtonControl
	{
		private Image m_Image;
		private Image m_ImageHovered;
		private Image m_ImagePushed;
		private bool m_Toggle;
		private DialogResult m_Result;

		public RibbonImageButton()
		{
			RuntimeEngine.Run(GetType(), this);
			// ResizeRedraw repaints the whole control on resize, because the text is centered in a
			// rectangle that changes with the size.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		internal override Background RetrieveBackground()
		{
			// Builds a new background from the three images as they are at the time of the call.
			return new RibbonImageButtonBackground(Image, ImageHovered, ImagePushed);
		}
		protected virtual Rectangle GetTextRect()
		{
			// Text is laid out inside the client area minus the background border.
			return InnerRect;
		}
		internal virtual ParagraphFormat GetTextParagraphFormat()
		{
			// Text is centered both ways and trimmed with an ellipsis when it does not fit.
			return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, true, false, StringTrimming.EllipsisCharacter, null);
		}
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			Invalidate();
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Non-toggle buttons keep the base pressed behaviour unchanged.
			if (!m_Toggle)
			{
				base.OnMouseDown(e);
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				// Any state other than Pushed, including Hovered, becomes Pushed. A second left
				// press returns the button to Default, so each left press raises CheckedChanged
				// once.
				if (base.CurrentState != ControlState.Pushed)
				{
					SetState(ControlState.Pushed, true);
				}
				else
				{
					SetState(ControlState.Default, true);
				}
				OnCheckedChanged(EventArgs.Empty);
				Invalidate();
			}
			else
			{
				base.OnMouseDown(e);
			}
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseMove(e);
				return;
			}
			// In toggle mode, hover tracking runs only from Default, so a pushed face is not
			// replaced by the hovered one.
			if (CurrentState == ControlState.Default)
			{
				base.OnMouseMove(e);
			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseLeave(e);
				return;
			}
			// Leaving is passed to the base only from Default or Hovered, so a checked toggle
			// stays pushed after the mouse leaves.
			if (CurrentState == ControlState.Default || CurrentState == ControlState.Hovered)
			{
				base.OnMouseLeave(e);
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseEnter(e);
				return;
			}
			if (CurrentState == ControlState.Default)
			{
				base.OnMouseEnter(e);
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (!m_Toggle)
			{
				base.OnMouseUp(e);
				return;
			}
			// In toggle mode, a left release is not passed to the base. It only repaints, and the
			// state set on press stays in place.
			if (e.Button == MouseButtons.Left)
			{
				Invalidate();
			}
			else
			{
				base.OnMouseUp(e);
			}
		}
		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			if (!Enabled)
			{
				// A disabled control always paints face index 4, whatever index was passed in.
				faceIndex = 4;
			}
			base.OnPaintFace(e, faceIndex);
			// When the evaluation has ended only the face is painted and no text is drawn.
			if (RuntimeEngine.EvalEnd)
				return;
			Graphics formGraphics = e.Graphics;
			if (base.Enabled)
			{
				StringDrawUtils.Instance.DrawStringInRectangle(formGraphics, Text, GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, ForeColor), GetTextParagraphFormat());
				return;
			}
			// Disabled text is drawn twice. First comes a white copy offset by (1,1). Then a copy
			// in ForeColor altered by DrawUtils.AlterColor is drawn at the normal position on top.
			Rectangle textRect = GetTextRect();
			textRect.Offset(1, 1);
			StringDrawUtils.Instance.DrawStringInRectangle(formGraphics, Text, textRect, new CharacterFormat(VisualManager.Instance.Font, Color.White), GetTextParagraphFormat());
			StringDrawUtils.Instance.DrawStringInRectangle(formGraphics, Text, GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, DrawUtils.AlterColor(ForeColor, 0.0, 0.3f)), GetTextParagraphFormat());
		}
		event EventHandler _CheckedChanged;
		/// <summary>
		/// Occurs when Checked property value is changed.
		/// </summary>
		public event EventHandler CheckedChanged
		{
			add { _CheckedChanged += value; }
			remove { _CheckedChanged -= value; }
		}

		/// <summary>
		/// Raises the <see cref="CheckedChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (_CheckedChanged != null)
				_CheckedChanged(this, e);
		}
		protected Rectangle InnerRect
		{
			get
			{
				// Depends on Background being available to supply the border width.
				return Background.Border.SubtractFromRect(ClientRectangle);
			}
		}
		[Category("Behavior"), Description("Gets or sets whether the control ehaves like toggle button. This allows using it as checkbox.")]
		public bool Toggle
		{
			get
			{
				return m_Toggle;
			}
			set
			{
				// Changing Toggle does not reset the current state or raise CheckedChanged.
				m_Toggle = value;
			}
		}
		[DefaultValue(null), Category("Appearance"), Editor(typeof(RibbonImageEditor), typeof(UITypeEditor)), Description("Get or set the basic image. If null nothing is painted by default.")]
		public Image Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				// Any image change calls OnBackgroundChanged and repaints, so the new image shows
				// at once.
				m_Image = value;
				OnBackgroundChanged();
				Invalidate();
			}
		}
		/// <summary>
		/// The designer finds Reset methods by the ResetXxx name pattern, which lets the property
		/// grid clear the image back to null.
		/// </summary>
		private void ResetImage()
		{
			Image = null;
		}
		[DefaultValue(null), Category("Appearance"), Editor(typeof(RibbonImageEditor), typeof(UITypeEditor)), Description("Get or set the hovered image.")]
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
			ImageHovered = null;
		}
		[DefaultValue(null), Category("Appearance"), Editor(typeof(RibbonImageEditor), typeof(UITypeEditor)), Description("Get or set the pushed image.")]
		public Image ImagePushed
		{
			get
			{
				return m_ImagePushed;
			}
			set
			{
				m_ImagePushed = value;
				OnBackgroundChanged();
				Invalidate();
			}
		}
		private void ResetImagePushed()
		{
			ImagePushed = null;
		}

		#region ISupportInitialize Members

		public void BeginInit()
		{
		}

		/// <summary>
		/// BeginInit does nothing. EndInit rebuilds the background once, after designer-generated
		/// code has set all three images.
		/// </summary>
		public void EndInit()
		{
			OnBackgroundChanged();
		}

		#endregion
		/// <summary>
		/// These appearance properties are hidden from the property grid and are not serialized.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		#region IButtonControl Members

		[Browsable(false)]
		public bool Checked
		{
			get
			{
				// Checked is always false when Toggle is off. When Toggle is on, Checked is true
				// exactly while the state is Pushed.
				return (Toggle) ? (CurrentState == ControlState.Pushed) : (false);
			}
			set
			{
				// Setting Checked on a non-toggle button is ignored. On a toggle button, every set
				// raises CheckedChanged, even when the value does not change.
				if (!Toggle)
				{
					return;
				}
				if (value)
				{
					SetState(ControlState.Pushed, true);
				}
				else
				{
					SetState(ControlState.Default, true);
				}
				OnCheckedChanged(EventArgs.Empty);
			}
		}

		[Category("Behavior"), Description("Gets or sets the dialog result of the component.")]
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

		public void PerformClick()
		{
			// The click is skipped while the state is Pushed, for example on a checked toggle.
			// Otherwise the button shows as pushed during the Click event and ends in Default.
			if (CurrentState != ControlState.Pushed)
			{
				SetState(ControlState.Pushed, true);
				OnClick(EventArgs.Empty);
				SetState(ControlState.Default, true);
			}
		}

		/// <summary>
		/// The default-button notification is ignored, so being the form's default button changes
		/// nothing visible.
		/// </summary>
		public void NotifyDefault(bool value)
		{
		}

		#endregion
	}
}
