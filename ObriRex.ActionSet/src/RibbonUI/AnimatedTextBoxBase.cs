namespace ObriRex.ActionSet.RibbonUI
{
    using ObriRex.ActionSet.Common;
    using ObriRex.ActionSet.Controls;
    using ObriRex.ActionSet.RibbonUI.Helpers;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// Defines a base implementation for a required animated text box.
    /// </summary>
    /// <remarks>The implementation is supported by internal infrastructure and may change without notice.</remarks>
    [ToolboxItem(false)]
    public abstract class AnimatedTextBoxBase : ContainerWithBackground
    {
        internal Control m_editBox;

        #region EditBox Support

        private EmbeddedEditBoxOptions m_editBoxOptions;

        /// <summary>
        /// Creates the <see cref="Control"/> representing the edit box to use.
        /// </summary>
        protected abstract Control CreateEditBox();

        /// <summary>
        /// Creates a default instance of this control.
        /// </summary>
        public AnimatedTextBoxBase()
        {
            // The constructor calls virtual members, so overrides run before any derived
            // constructor body and must not rely on derived fields. The edit box and options are
            // created first because RealignControls reads both.
            m_editBox = CreateEditBox();
            m_editBoxOptions = GetEditBoxOptions();

            SuspendLayout();

            // initialize components for the current state..
            RealignControls();
            // Each call adds the handlers again, so calling AlterEditBox a second time on the same
            // box doubles every key and text notification.
            AlterEditBox(EditBox);
            Controls.Add(EditBox);
        }

        /// <summary>
        /// Gets a <see cref="EmbeddedEditBoxOptions"/> defining
        /// the options used to lay out the edit box.
        /// </summary>
        /// <returns>A set of values specifying the edit box layout options required.</returns>
        /// <remarks>Override this method to set the required edit box layout options.</remarks>
        internal virtual EmbeddedEditBoxOptions GetEditBoxOptions()
        {
            return new EmbeddedEditBoxOptions();
        }

        /// <summary>
        /// Realigns the position of components based upon
        /// current button states and component state.
        /// </summary>
        protected virtual void RealignControls()
        {
            Int32 nPosition;
            Control editBox;

            var r = InnerRect;
            nPosition = r.Left;
            editBox = EditBox;

            var rr = InnerRect;
            // Padding is compared against the inner width and then subtracted from it. When there
            // is no room for the padding, the box is hidden instead of being given a zero or
            // negative width.
            if (rr.Width > EditBoxOptions.Padding)
            {
                nPosition += EditBoxOptions.LeftPadding;
                editBox.Left = nPosition;
                // For example, an inner width of 100 with Padding 6 and LeftPadding 3 places the
                // box 3 pixels in from the inner left edge and makes it 94 wide.
                editBox.Width = InnerRect.Width - EditBoxOptions.Padding;

                switch (EditBoxOptions.Position)
                {
                    case EmbeddedEditBoxPosition.Top:
                        editBox.Top = InnerRect.Top;
                        break;

                    case EmbeddedEditBoxPosition.Bottom:
                        // If the box is taller than the inner area, this puts its top above the
                        // inner top.
                        editBox.Top = InnerRect.Bottom - editBox.Height;
                        break;

                    case EmbeddedEditBoxPosition.Center:
                        // For example, an inner height of 20 and a box height of 14 give an offset
                        // of 3. Integer division rounds an odd gap down, so the box sits one pixel
                        // nearer the top.
                        editBox.Top = InnerRect.Top + ((InnerRect.Height - editBox.Height) / 2);
                        break;

                    case EmbeddedEditBoxPosition.Fill:
                        editBox.Top = InnerRect.Top;
                        // Only Fill changes the height. The other positions keep the edit box's
                        // own height.
                        editBox.Height = InnerRect.Height;
                        break;
                }

                editBox.Visible = true;
                nPosition += editBox.Width;
                nPosition += EditBoxOptions.RightPadding;
            }
            else
            {
                editBox.Visible = false;
            }
        }

        /// <summary>
        /// Alters display or operation of the edit box.
        /// </summary>
        /// <param name="c">The edit box to alter.</param>
        public virtual void AlterEditBox(Control c)
        {
            c.KeyDown += OnEditBoxKeyDown;

            // hook text changed to allow
            // our controls Text property to
            // reflect the current state of the edit box.
            c.TextChanged += EditBox_TextChanged;
        }

        #endregion EditBox Support


        #region Layout Support

        /// <summary>
        /// Reacts to changes in size and repositions components where required.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> defining the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            // The base handler runs first so that ClientRectangle, and therefore InnerRect,
            // reflect the new size before the box is placed.
            base.OnResize(e);

            RealignControls();
            // Passing false repaints only this control's surface. The repositioned edit box
            // repaints itself.
            Invalidate(false);
        }

        #endregion Layout Support


        #region Event Handling

        /// <summary>
        /// Responds to a key pressed event.
        /// </summary>
        /// <param name="sender">The reference to the sender.</param>
        /// <param name="e">A <see cref="KeyEventArgs"/> defining the event data.</param>
        protected virtual void OnEditBoxKeyDown(Object sender, KeyEventArgs e)
        {
            // This raises this control's KeyDown with the edit box's event data, so subscribers
            // see keys typed into the box as if typed into this control.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Responds to a mouse down event.
        /// </summary>
        /// <param name="sender">The reference to the sender.</param>
        /// <param name="e">A <see cref="MouseEventArgs"/> defining the event data.</param>
        protected virtual void OnAnyButtonMouseDown(Object sender, MouseEventArgs e)
        {
            // if enabled deal with focus request..
            if (CanGetMouseFocus)
            {
                EditBox.Focus();
            }
        }

        /// <summary>
        /// Responds to the event indicating that the text property of the control has changed.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> defining the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // The inequality check, together with the one in EditBox_TextChanged, stops the two
            // texts from setting each other back and forth endlessly. Each change crosses over
            // once and then stops.
            if (EditBox.Text != this.Text)
                EditBox.Text = this.Text;
        }

        /// <summary>
        /// Responds to a change in the text of the edit box attached to this control.
        /// </summary>
        /// <param name="sender">The reference to the sender.</param>
        /// <param name="e">A <see cref="EventArgs"/> defining the event data.</param>
        private void EditBox_TextChanged(Object sender, EventArgs e)
        {
            // Assigning Text here raises OnTextChanged, which finds the texts equal and does
            // nothing further.
            if (EditBox.Text != this.Text)
                this.Text = EditBox.Text;
        }

        #endregion Event Handling


        #region Internal Helpers

        /// <summary>
        /// Gets the border.
        /// </summary>
        internal virtual ObriRex.ActionSet.Common.Padding Border
        {
            get { return Background.Border; }
        }

        /// <summary>
        /// Gets the client rectangle as specified in the Border property.
        /// </summary>
        protected virtual Rectangle InnerRect
        {
            get
            {
                // This is recomputed from the current client size and border on every access, so
                // it always matches the latest resize.
                return Border.SubtractFromRect(ClientRectangle);
            }
        }

        #endregion Internal Helpers

        #region EditBoxSupport

        /// <summary>
        /// Gets the value indicating the underlying edit box.
        /// </summary>
        protected Control EditBox
        {
            get { return m_editBox; }
        }

        /// <summary>
        /// Gets the value indicating whether the control can get mouse focus.
        /// </summary>
        protected virtual Boolean CanGetMouseFocus
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the options to use to lay out the edit box.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        internal EmbeddedEditBoxOptions EditBoxOptions
        {
            get { return m_editBoxOptions; }
        }
        #endregion EditBoxSupport
    }
}
