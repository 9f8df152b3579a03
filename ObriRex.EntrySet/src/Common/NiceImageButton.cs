/*
 * Implements a button whose face is painted from three images (normal, hovered, pushed) by a
 * NiceImageButtonBackground, with its text drawn centered over the area inside the background
 * border. Changing any image, or calling EndInit, calls OnBackgroundChanged and repaints. In
 * Toggle mode the mouse overrides turn a left press into a switch between the Pushed and Default
 * states and raise CheckedChanged. While the button is checked, hover changes are swallowed so the
 * pushed face stays. Through IButtonControl it stores a DialogResult and supports PerformClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
    /// <summary>
    /// A class capable to paint beautifully a button Image of any size.
    /// Basically it is silimiar to 9-parts button, but can use just 3-colorished images:
    /// normal, pressed, hovered and disabled.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    class NiceImageButton : ControlWithBackground, ISupportInitialize, IButtonControl
    {
        /// <summary>
        /// Handed to the background in the order normal, hovered, pushed; any of them may be null.
        /// </summary>
        private Image m_Image, m_ImageHovered, m_ImagePushed;
        /// <summary>
        /// When true, the Pushed state means checked, and the mouse handlers and Checked follow
        /// toggle rules.
        /// </summary>
        private bool m_Toggle;
        /// <summary>
        /// Only stored and returned by DialogResult; nothing else in this class reads it.
        /// </summary>
        private DialogResult m_Result;

        public NiceImageButton()
        {
            // Repaints the whole control on resize, because the image face and text rectangle
            // scale with the size.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override Background RetrieveBackground()
        {
            // Builds a new background from whatever the three image fields hold when the
            // background is requested.
            return new NiceImageButtonBackground(Image, ImageHovered, ImagePushed);
        }

        /// <summary> <para> Standard comtrol's text layout rect. <para> </summary>
        protected virtual Rectangle GetTextRect()
        {
            // Override to move the text; by default it is the client area minus the border, as
            // InnerRect computes.
            return InnerRect;
        }

        /// <summary>
        /// Retrieve the paragraph alignment of the string drawn on the control.
        /// </summary>
        internal virtual ParagraphFormat GetTextParagraphFormat()
        {
            // Centers text both ways and trims with an ellipsis when it does not fit the
            // rectangle.
            return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, true, false, StringTrimming.EllipsisCharacter, null);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text is painted in OnPaintFace, so a change needs a repaint to show.
            Invalidate();
        }
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // In toggle mode a left press flips the state: any non-Pushed state becomes Pushed and
            // Pushed becomes Default, raising CheckedChanged each time. The base handler is
            // skipped so it cannot set its own pressed state. Other buttons, and all presses
            // outside toggle mode, go to the base.
            if (Toggle)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (CurrentState != ControlState.Pushed)
                    {
                        SetState(ControlState.Pushed, true);
                        OnCheckedChanged(EventArgs.Empty);
                    }
                    else
                    {
                        SetState(ControlState.Default, true);
                        OnCheckedChanged(EventArgs.Empty);
                    }
                    Invalidate();
                }
                else
                    base.OnMouseDown(e);
            }
            else
                base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Toggle)
            {
                // Only a Default button passes moves to the base, so a checked (Pushed) toggle is
                // not switched to the hovered face.
                if (CurrentState == ControlState.Default)
                    base.OnMouseMove(e);
            }
            else
                base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (Toggle)
            {
                // Leaving reaches the base only from Default or Hovered, so the hover face is
                // cleared while a checked face is kept.
                if (CurrentState == ControlState.Default || (CurrentState == ControlState.Hovered))
                    base.OnMouseLeave(e);
            }
            else
                base.OnMouseLeave(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (Toggle)
            {
                // Entering shows the hover face only when the toggle is unchecked.
                if (CurrentState == ControlState.Default)
                    base.OnMouseEnter(e);
            }
            else
                base.OnMouseEnter(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Toggle)
            {
                // A left release in toggle mode only repaints and skips the base handler, leaving
                // the state set by OnMouseDown unchanged.
                if (e.Button == MouseButtons.Left)
                    Invalidate();
                else
                    base.OnMouseUp(e);
            }
            else
                base.OnMouseUp(e);
        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            // Hack.
            if (!Enabled)
                faceIndex = 32;

            // Disabled controls ignore the requested face index and pass a fixed index to the base
            // painter.
            base.OnPaintFace(e, faceIndex);
            Graphics g = e.Graphics;
            if (Enabled)
            {
                // Uses the VisualManager font rather than the Font property, which is hidden
                // below.
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, Text, GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, ForeColor), GetTextParagraphFormat());
            }
            else
            {
                // Disabled text is drawn twice: first a white copy shifted one pixel right and
                // down, then the text at its normal place in a color that AlterObject derives from
                // ForeColor with arguments 0 and 0.3f. The white copy stays visible below and to
                // the right, giving an engraved look.
                Rectangle r = GetTextRect(); r.Offset(1, 1);
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, Text, r, new CharacterFormat(VisualManager.Instance.Font, Color.White), GetTextParagraphFormat());
                StringDrawUtils.GetInstance().DrawStringInRectangle(g, Text, GetTextRect(), new CharacterFormat(VisualManager.Instance.Font, (Color)VisualManager.Instance.AlterObject(ForeColor, 0, 0.3f)), GetTextParagraphFormat());
            }
        }

        public event EventHandler CheckedChanged;

        /// <summary>
        /// Raised by toggle-mode left presses and by the Checked setter.
        /// </summary>
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        #region Mass properties
        /// <summary> Gets the rectangle represening the
        /// client area of the NiceImageButton</summary>
        protected Rectangle InnerRect
        {
            get
            {
                // Depends on Background being available when this is read, for example during
                // painting.
                return Background.Border.SubtractFromRect(ClientRectangle);
            }
        }

        [Category("Behavior"), Description("Gets or sets whether the control ehaves like toggle button. This allows using it as checkbox.")]
        public bool Toggle
        {
            get { return m_Toggle; }
            set { m_Toggle = value; }
        }
        #endregion

        #region Own images

        #region Image
        [DefaultValue(null), Description("Get or set the basic image. If null nothing is painted by default."), Category("Appearance")]
        public Image Image
        {
            get { return m_Image; }
            // Notifies the base that the background changed, since RetrieveBackground uses this
            // image.
            set { m_Image = value; OnBackgroundChanged(); Invalidate(); }
        }

        /// <summary>
        /// Follows the designer's ResetXxx convention for restoring the property to null.
        /// </summary>
        private void ResetImage()
        {
            Image = null;
        }
        #endregion

        #region Image Hovered
        [DefaultValue(null), Description("Get or set the hovered image."), Category("Appearance")]
        public Image ImageHovered
        {
            get { return m_ImageHovered; }
            set { m_ImageHovered = value; OnBackgroundChanged(); Invalidate(); }
        }

        private void ResetImageHovered()
        {
            ImageHovered = null;
        }
        #endregion

        #region Image Pushed
        [DefaultValue(null), Description("Get or set the pushed image."), Category("Appearance")]
        public Image ImagePushed
        {
            get { return m_ImagePushed; }
            set { m_ImagePushed = value; OnBackgroundChanged(); Invalidate(); }
        }

        private void ResetImagePushed()
        {
            ImagePushed = null;
        }
        #endregion

        #endregion

        #region ISupportInitialize Members

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // Designer initialization ends here, so the background is refreshed once after all
            // images have been assigned.
            OnBackgroundChanged();
        }

        #endregion

        #region Hidden properties
        // Following properties have to be hidden simply because we will catch events and override them.
        // Moreover the result from the next samples is absolutely ridiculous.

        // try to set some umbrella-like background and various texts and fonts
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font { get { return base.Font; } set { base.Font = value; } }
        /// <summary>
        /// These appearance properties are hidden from the property grid and not serialized,
        /// because painting uses the images and VisualManager settings instead.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage { get { return base.BackgroundImage; } set { base.BackgroundImage = value; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout { get { return base.BackgroundImageLayout; } set { base.BackgroundImageLayout = value; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override RightToLeft RightToLeft { get { return base.RightToLeft; } set { base.RightToLeft = value; } }
        #endregion

        #region Specification-specific implementation

        #region IButtonControl
        [Browsable(false)]
        public bool Checked
        {
            get
            {
                // Outside toggle mode the button is never reported as checked, whatever its state.
                if (!Toggle)
                    return false;
                else
                    return CurrentState == ControlState.Pushed;
            }
            set
            {
                // Ignored outside toggle mode. CheckedChanged is raised on every assignment, even
                // if the value does not change.
                if (!Toggle)
                    return;
                if (value)
                {
                    SetState(ControlState.Pushed, true);
                    OnCheckedChanged(EventArgs.Empty);
                }
                else
                {
                    SetState(ControlState.Default, true);
                    OnCheckedChanged(EventArgs.Empty);
                }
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
                // Any enum value is accepted without checks.
                m_Result = value;
            }
        }

        /// <summary>
        /// Resets the control to its default state and then causes it to act as though it was being clicked.
        /// </summary>
        public void PerformClick()
        {
            // Does nothing when the button is already Pushed, so a checked toggle cannot be
            // clicked this way. Otherwise it shows the pushed state, raises Click, and returns to
            // Default. A toggle button that was unchecked is therefore unchecked again afterwards.
            if (CurrentState != ControlState.Pushed)
            {
                SetState(ControlState.Pushed, true);
                OnClick(EventArgs.Empty);
                SetState(ControlState.Default, true);
            }
        }

        /// <summary>
        /// Notifies a control that it is the default button so that its appearance and behavior is adjusted accordingly.
        /// </summary>
        /// <param name="value">The value to set the IsDefault property to.</param>
        public void	 NotifyDefault(bool value)
        {
            
        }
        #endregion
        #endregion
    }
}
