namespace ObriRex.ActionSet.RibbonUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using ObriRex.ActionSet.Common;
    using LicenseKit;
    using ObriRex.ActionSet.RibbonUI.Design;

    /// <summary>
    /// Represents a vertical line displayed inside a group of buttons.
    /// </summary>
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    [ToolboxBitmap(typeof(RibbonDivider), "Toolbox_ActionSetRibbon.bmp")]
    [LicenseProviderAttribute(typeof(EncryptedLicenseProvider))]
    public class RibbonDivider : Control
    {
        /// <summary>
        /// Initializes a new instance of the RibbonDivider.
        /// </summary>
        public RibbonDivider()
        {
            // Runs before any style or size is set, so it sees the control in its default state.
            RuntimeEngine.Run(GetType(), this);

            // Needed for the Transparent BackColor set below; without this style, setting a
            // transparent back colour throws.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            BackColor = Color.Transparent;
            // The default size is 12 x 96, so the two lines drawn in OnPaint fall at x = 5 and x =
            // 6.
            Width = Convert.ToInt32(12);
            Height = Convert.ToInt32(96);
        }

        /// <summary>
        /// Overriden render function.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // While RuntimeEngine.EvalEnd is set, the control shows only a white fill and skips
            // the divider lines.
            if (RuntimeEngine.EvalEnd)
            {
                e.Graphics.FillRectangle(Brushes.White, 0, 0, Width, Height);
                return;
            }

            Color color = VisualManager.Instance.GetColor(ColorTarget.RibbonPageFrame);

            // A disabled divider draws its dark line in a colour passed through
            // DrawUtils.AlterColor instead of the theme frame colour.
            if (!Enabled)
            {
                color = DrawUtils.AlterColor(color, 0, 0);
            }

            //Draw light left side 
            e.Graphics.DrawLine(Pens.WhiteSmoke, Width / 2 - 1, 0, Width / 2 - 1, Height);
            //Draw dark right side
            Pen n = new Pen(color);
            // The dark line sits one pixel right of the light line, at Width / 2; with the default
            // width of 12 that is x = 6 after the light line at x = 5.
            e.Graphics.DrawLine(n, Width / 2, 0, Width / 2, Height);

            // A new Pen is created on every paint, so it is released here to avoid leaking a GDI
            // handle per repaint.
            n.Dispose(); n = null;

        }

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // Hidden from the property grid and never serialized; only the transparent background
            // set in the constructor is used.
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
            // Hidden and not serialized; the painting ignores right-to-left layout.
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

    }
}
