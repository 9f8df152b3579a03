namespace ObriRex.ActionSet.RibbonUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using ObriRex.ActionSet.Common;
    using LicenseKit;
    using ObriRex.ActionSet.Controls;
    using ObriRex.ActionSet.Events;
    using ObriRex.ActionSet.RibbonUI.Design;
    using ObriRex.ActionSet.RibbonUI.Elements;

    /// <summary>
    /// Represents a single-line ribbon text command for messages or short explanations.
    /// </summary>
    [LicenseProviderAttribute(typeof(EncryptedLicenseProvider))]
    [ToolboxBitmap(typeof(RibbonAlert), "Toolbox_ActionSetRibbon.bmp")]
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public class RibbonAlert : MultiFaceControl
    {
        /// <summary>
        /// Represents a close button that is displayed inside a Ribbon alert.
        /// </summary>
        private class CloseButton : ControlWithBackground
        {
            /// <summary>
            /// Retrieves the background used to perform the rendering.
            /// </summary>
            internal override Background RetrieveBackground()
            {
                // A new background object is returned on every call, so the close button is styled
                // like a ribbon button.
                return new RibbonButtonBackground();
            }

            /// <summary>
            /// Gets the image's rectangle.
            /// </summary>
            private Rectangle ImageRectangle
            {

                get
                {
                    // Drops the top pixel of the client area so the glyph is centred one pixel
                    // lower.
                    Rectangle imageRect = ClientRectangle;
                    imageRect.Y += 1;
                    imageRect.Height -= 1;
                    return imageRect;
                }
            }

            /// <summary>
            /// Draws the close glyph of the button.
            /// </summary>
            protected override void OnPaintFace(PaintEventArgs e,  int faceIndex)
            {
                base.OnPaintFace(e, faceIndex);

                // Any exception while drawing the glyph is swallowed, so a failure leaves only the
                // button background.
                try
                {
                    // The font is created and disposed on every paint of the button.
                    Font f = new Font("Marlett", 8.25F);

                    // The glyph is the single character "r" in the Marlett font, centred in
                    // ImageRectangle and drawn in dark gray.
                    StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, "r", ImageRectangle, new CharacterFormat(f, Color.DarkGray,  false), new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter,null));

                    f.Dispose(); f = null;
                }
                catch { }
            }

        }
        /// <summary>
        /// Created once in the constructor and never replaced; Dispose relies on it to detach the
        /// click handler.
        /// </summary>
        private readonly CloseButton m_BtnClose;
        protected RibbonThemeColor m_AlertType;
        /// <summary>
        /// Specifies the image that is displayed on the left side of the alert.
        /// </summary>
        protected Image m_Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.Info);

        /// <summary>
        /// Represents the frame of the control when it is painted.
        /// </summary>
        private object m_Frame = VisualManager.Instance.GetFill(FillTarget.RibbonPageBackground);

        /// <summary>
        /// Initializes a new instance of the RibbonAlert class.
        /// </summary>
        public RibbonAlert()
        {
            // Runs before the size and child control are set up.
            RuntimeEngine.Run(GetType(), this);

            Width = 320;
            // The height follows the shared theme font; for example, a font height of 13 gives a
            // 25-pixel alert.
            Height = VisualManager.Instance.Font.Height + 12;

            m_BtnClose = new CloseButton();
            // The close button is a square 2 pixels smaller than the alert, with 1 pixel above and
            // below; at a height of 25 it is 23 x 23.
            m_BtnClose.Width = Height - 2;
            m_BtnClose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            m_BtnClose.Top = 1;
            // Left = Width - Height leaves a 2-pixel gap on the right; at 320 x 25 the button
            // spans x = 295 to 318. The anchors keep that gap when the alert is resized.
            m_BtnClose.Left = Width - Height;
            m_BtnClose.Height = Height - 2;
            this.Controls.Add(m_BtnClose);
            m_BtnClose.BringToFront();
            m_BtnClose.Click += new EventHandler(m_BtnClose_Click);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the MultiFaceControl and optionally
        ///     releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches the handler added in the constructor before the child controls are
            // disposed.
            if (disposing && m_BtnClose != null)
            {
                m_BtnClose.Click -= new EventHandler(m_BtnClose_Click);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Summary:
        ///     Makes the alert visible and sets the icon.
        ///
        /// Parameters:
        ///   text:
        ///     The text.
        ///
        ///   imageType:
        ///     The icon that's going to be displayed.
        /// </summary>
        public void Show(string text, RibbonClipArtSmallType imageType)
        {
            Show(text, imageType, RibbonThemeColor.Default);
        }

        /// <summary>
        /// Makes the alert visible and sets the icon.
        ///
        /// Parameters:
        ///   text:
        ///     The text to be displayed in the alert.
        ///
        ///   imageType:
        ///     The icon that's going to be displayed on the left side of the alert.
        ///
        ///   color:
        ///     The color scheme of the alert.
        /// </summary>
        public void Show(string text, RibbonClipArtSmallType imageType, RibbonThemeColor color)
        {
            // Replaces the icon and colour scheme; the text-only overload keeps whatever icon and
            // AlertType were set before.
            m_Image = RibbonClipArt.GetClipArtImageSmall(imageType);
            Text = text;
            AlertType = color;
            // The alert must be visible before the height animation starts, otherwise the
            // slide-open steps are not seen.
            Visible = true;
            // Grows Height from 1 to the full font-based height. RefreshWindow is passed as a
            // handler, so each step invalidates the control. The start value of 1 matches the
            // height the close handler leaves behind.
            TimingManager.Instance.GraduallyChangeIntProperty(typeof(RibbonAlert).GetProperty("Height"), this, 1, VisualManager.Instance.Font.Height + 12, 70, Convert.ToInt32(2), null, new EventHandler(RefreshWindow));
            Invalidate();
        }

        /// <summary>
        /// Makes the alert visible and set's no icon.
        ///
        /// Parameters:
        ///   text:
        ///     The text that's going to be displayed.
        /// </summary>
        public void Show( string text)
        {
            // Keeps the current image and AlertType, so an icon from an earlier call or from the
            // designer is still shown.
            Text = text;
            Visible = true;
            TimingManager.Instance.GraduallyChangeIntProperty(typeof(RibbonAlert).GetProperty("Height"), this, 1, VisualManager.Instance.Font.Height + 12, 70, Convert.ToInt32(2), null, new EventHandler(RefreshWindow));
            Invalidate();
        }
        /// <summary>
        /// Occurs before the ribbon alert completely closes.
        /// </summary>
        public event CancelEventHandler AlertClosing;

        /// <summary>
        /// Occurs when the ribbon alert completely closes.
        /// </summary>
        public event EventHandler AlertClosed;

        /// <summary>
        /// Called when the AlertClosing event occurs. Raises the AlertClosing event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A CancelEventArgs that specifies the event arguments.</param>
        /// <remarks>
        /// When overriding OnAlertClosing in a derived class, be sure to call the base class's OnAlertClosing method so that 
        /// registered delegates receive the event.
        /// <para>Notes to Inheritors: </para>
        /// <para>Typically, you raise an event in a protected OnEventName method so derived classes can override 
        /// the method. </para>
        /// <para>When overriding OnAlertClosing in a derived class, be sure 
        /// to call the base class's OnAlertClosing method so that 
        /// registered delegates receive the event.</para>
        /// </remarks>
        protected virtual void OnAlertClosing(object sender, CancelEventArgs e)
        {
            if (AlertClosing != null) { AlertClosing(sender, e); }
        }
        /// <summary>
        /// Called when the AlertClosed event occurs. Raises the AlertClosed event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A EventArgs that specifies the event arguments.</param>
        #region notes
        /// <remarks>
        /// Notes to Inheritors:
        /// <para>Typically, you raise an event in a protected OnEventName method so derived classes can override 
        /// the method. </para>
        /// <para>When overriding OnAlertClosed in a derived class, be sure 
        /// to call the base class's OnAlertClosed method so that 
        /// registered delegates receive the event.</para>
        /// </remarks>
        #endregion notes
        protected virtual void OnAlertClosed(object sender, EventArgs e)
        {
            if (AlertClosed != null) { AlertClosed(sender, e); }
        }

        /// <summary>
        /// Refreshes the window.
        /// </summary>
        private void RefreshWindow( object sender,  EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Handles the close button's click event. Hides the alert and sets its height to 1.
        /// </summary>
        private void m_BtnClose_Click( object sender,  EventArgs e)
        {
            // Cancel starts as false, so the alert closes unless an AlertClosing handler sets
            // Cancel.
            CancelEventArgs ea = new CancelEventArgs(false);
            OnAlertClosing(this, ea);

            // A cancelled close leaves both visibility and height unchanged, and AlertClosed is
            // not raised.
            if (ea.Cancel)
            {
                return;
            }

            // The alert is hidden and collapsed to 1 pixel before AlertClosed is raised, so
            // handlers see it already closed.
            Visible = false;
            Height = 1;
            OnAlertClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reapplies the appearance and repaints the control when its size changes.
        /// </summary>
        protected override void OnSizeChanged( EventArgs e)
        {
            base.OnSizeChanged(e);
            // The fill is rebuilt on every size change, including each step of the Show animation,
            // so it always matches the current size.
            OnReloadAppearance();
            Refresh();
        }

        /// <summary>
        /// Reapplies the appearance and rendering of the ribbon alert.
        /// </summary>
        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            // The Default scheme follows the global hue shift and saturation; any other scheme
            // uses that colour's hue at full saturation (1).
            if (m_AlertType == RibbonThemeColor.Default)
            {
                m_Frame = VisualManager.Instance.GetFill(FillTarget.RibbonPageBackground, VisualManager.Instance.HueShift, VisualManager.Instance.Saturation);
            }
            else
            {
                m_Frame = VisualManager.Instance.GetFill(FillTarget.RibbonPageBackground, RibbonThemeController.GetHue(m_AlertType), 1);
            }
        }
        /// <summary>
        /// Overriden rendering function.
        /// </summary>
        protected override void OnPaintFace( PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);

            // The fill rectangle is one pixel wider and two pixels taller than the control, so the
            // fill reaches past the right and bottom edges.
            Rectangle paintRegion = new Rectangle(0, 0, Width + 1, Height + 2);
            if (m_Frame != null)
            {
                DrawUtils.DrawFillObject(e.Graphics, m_Frame, paintRegion);
            }

            if (m_Image != null)
            {
                // Centred in a square the height of the client area, at the left edge.
                DrawUtils.DrawImage(e.Graphics, m_Image, ImageRect, TilingStyle.Center);
            }

            //Draw text
            StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, ClientTextRectangle, new CharacterFormat( VisualManager.Instance.Font, VisualManager.Instance.ForeColor,  StringDrawUtils.Instance.IsFormattedText(Text)), new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null));

            // While RuntimeEngine.EvalEnd is set, a red frame is drawn over the finished face.
            if (RuntimeEngine.EvalEnd) { DrawUtils.FrameRegion(e.Graphics, new Region(ClientRectangle), Color.Red); }

        }
        /// <summary>
        /// Gets or sets the type of the alert.
        /// </summary>
        [Category("Appearance")]
        public RibbonThemeColor AlertType
        {
            get
            {
                return m_AlertType;
            }
            set
            {
                // Setting this rebuilds the fill at once, so the new colour scheme shows without
                // waiting for a resize.
                m_AlertType = value;
                OnReloadAppearance();
                Invalidate();
            }
        }
        /// <summary>
        /// Gets the image rect.
        /// </summary>
        /// <value></value>
        internal Rectangle ImageRect
        {
            get
            {
                Rectangle imageRect = ClientRectangle;
                // The icon box is a square as wide as the client height, starting 2 pixels in; at
                // a height of 25 it spans x = 2 to 27.
                imageRect.X += 2;
                imageRect.Width = imageRect.Height;

                return imageRect;
            }
        }
        
        /// <summary>
        /// Gets the client text rectangle.
        /// </summary>
        /// <value></value>
        internal Rectangle ClientTextRectangle
        {
            get
            {
                Rectangle clientRect = ClientRectangle;
                // Without an image, text starts 4 pixels in.
                clientRect.X += 4;
                clientRect.Width -= 4;

                if (m_Image != null)
                {
                    // With an image, text starts 2 pixels after the icon box; at a height of 25
                    // that is x = 29.
                    clientRect.Width -= Image.Width - 12;
                    clientRect.X = ImageRect.Right + 2;
                }else
                {
                    // Without an image, the width is reduced by Height - 10 instead.
                    clientRect.Width -= clientRect.Height - 10;
                }
                // Moves the text box up one pixel relative to the client area.
                clientRect.Y -= 1;

                return clientRect;
            }
        }

        /// <summary>
        /// Gets or sets the image of the button.
        /// </summary>
        [Description("Gets or sets the image of the button.")]
        [Category("Appearance")]
        [Editor(typeof(RibbonImageEditor), typeof(UITypeEditor))]
        public Image Image
        {
            get { 
                return m_Image;
            }
            set {
                // Setting null removes the icon, so the text moves to x = 4.
                m_Image = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Resets the value of Image.
        /// </summary>
        private void ResetImage()
        {
            // Follows the designer's ResetXxx naming, so the property grid can clear the image
            // back to none.
            m_Image = null;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the font of the text displayed by the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            // Hidden and not serialized; text is always drawn with the theme font from
            // VisualManager, not this property.
            get { return base.Font; }
            set { base.Font = value; }
        }

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets the background image displayed in the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        /// <summary>
        /// Gets or sets the foreground color of the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            // Hidden and not serialized; text is drawn with the theme fore colour instead.
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the text in the Control is right to
        ///     left.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }
    }
}
