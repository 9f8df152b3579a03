/*
 * Implements a panel control with a transparent back colour that paints its own background and
 * border from a ContainerPanelStyle and a set of ContainerPanelBorder side flags. The constructor
 * runs RuntimeEngine.Run, turns on user painting with double buffering, and subscribes to the
 * style's Invalidate event so a style change repaints the panel; assigning a new Style or Border
 * also repaints. Painting runs OnPaint, then PaintBackground, then PaintBorder, and each step
 * returns early while RuntimeEngine.EvalEnd is true. Preset methods replace the style with a fresh
 * one and then set a few colours and fills.
 */
using ObriRex.EntrySet.Controls.Design;
namespace ObriRex.EntrySet.Lists {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Security.Permissions;
    using ObriRex.EntrySet;
    using ObriRex.EntrySet.Extenders;
    using ObriRex.EntrySet.Extenders.VisualExtender;
    using ObriRex.EntrySet.Lists;
    using ObriRex.EntrySet.Lists.Design;
    using ObriRex.EntrySet.Common;
using LicenseKit;
using BorderStyle = ObriRex.EntrySet.BorderStyle;

    #region ContainerPanel

    [
    Serializable(),
    LicenseProvider(typeof(EncryptedLicenseProvider)),
    ToolboxItem(false),
    DesignTimeVisible(false),
    DefaultEvent("Click"),
    DefaultProperty("Style"),
    Designer(typeof(ContainerPanelDesigner))
    ]
    internal class ContainerPanel: Control {
        public ContainerPanel() {
            RuntimeEngine.Run(GetType(), this);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // This style must be on before BackColor is set to Color.Transparent below, because
            // Windows Forms rejects a transparent back colour otherwise.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ContainerControl, true);
            // Not selectable, so the panel itself never takes focus.
            SetStyle(ControlStyles.Selectable, false);
            // m_Style already exists here because field initializers run before the constructor
            // body.
            m_Style.Invalidate += new EventHandler(OnInvalidateStyle);

            Size = new Size(200, 96);
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if(RuntimeEngine.EvalEnd)
                return;
            PaintBackground(e.Graphics);
        }

        private void PaintBackground(Graphics graphics) {
            if(RuntimeEngine.EvalEnd)
                return;
            // Fills the whole client area with the style's fill mode and colours. The border is
            // passed as None because PaintBorder draws it separately for each side.
            AreaPainter.PaintRectangle(
                graphics, 
                0, 0, 
                Width, Height, 
                Shape.Classic,
                m_Style.FillStyle,
                m_Style.BackColor, 
                m_Style.FadeColor,
                BorderStyle.None,
                Color.Black
            );
            PaintBorder(graphics);
        }

        private void PaintBorder(Graphics graphics) {
            if(RuntimeEngine.EvalEnd)
                return;
            // No lines are drawn if no side flag is set or the style's border style is None. Dot
            // switches the pen to dotted; every other style draws solid lines.
            if(m_Border == ContainerPanelBorder.None)
                return;
            if(m_Style.BorderStyle == BorderStyle.None)
                return;
            Color c = m_Style.BorderColor;
            Pen pen = new Pen(c);

            // Set Border Style
            if(m_Style.BorderStyle == BorderStyle.Dot)
                pen.DashStyle = DashStyle.Dot;

            // Each set flag adds one line along that edge, with right and bottom at Width - 1 and
            // Height - 1, the last visible pixels. For a 200 by 96 panel the right line runs at x
            // 199 from y 0 to 95.
            if((m_Border & ContainerPanelBorder.Top) == ContainerPanelBorder.Top)
                graphics.DrawLine(pen, 0, 0, Width, 0);
            if((m_Border & ContainerPanelBorder.Right) == ContainerPanelBorder.Right)
                graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
            if((m_Border & ContainerPanelBorder.Bottom) == ContainerPanelBorder.Bottom)
                graphics.DrawLine(pen, Width - 1, Height - 1, 0, Height - 1);
            if((m_Border & ContainerPanelBorder.Left) == ContainerPanelBorder.Left)
                graphics.DrawLine(pen, 0, Height - 1, 0, 0);

            // Only Double goes on, drawing a second line one pixel inside each chosen edge, for
            // example at x 198 on a 200-wide panel.
            if(m_Style.BorderStyle != BorderStyle.Double) {
                pen.Dispose();
                return;
            }
            if((m_Border & ContainerPanelBorder.Top) == ContainerPanelBorder.Top)
                graphics.DrawLine(pen, 0, 1, Width, 1);
            if((m_Border & ContainerPanelBorder.Right) == ContainerPanelBorder.Right)
                graphics.DrawLine(pen, Width - 2, 0, Width - 2, Height - 1);
            if((m_Border & ContainerPanelBorder.Bottom) == ContainerPanelBorder.Bottom)
                graphics.DrawLine(pen, Width - 1, Height - 2, 0, Height - 2);
            if((m_Border & ContainerPanelBorder.Left) == ContainerPanelBorder.Left)
                graphics.DrawLine(pen, 1, Height - 1, 1, 0);
            pen.Dispose();
        }

        // Invalidate
        private void OnInvalidateStyle(object sender, EventArgs e) {
            Invalidate();
        }

        /// <summary>
        /// Any other back colour is reset to Transparent at once. That second assignment raises
        /// this handler again, which then finds Transparent and stops.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e) {
            base.OnBackColorChanged(e);
            if(BackColor != Color.Transparent)
                BackColor = Color.Transparent;
        }

        #region Public properties

        [
        Category("Design"),
        Description("Locks or unlocks (EntrySet) subcontrols."),
        DefaultValue(false)
        ]
        public bool LockSubcontrols {
            get {
                return m_LockSubcontrols;
            }
            set {
                m_LockSubcontrols = value;
            }
        }
        [
        Category("Appearance"),
        Description("Gets or sets the style of the control.")
        ]
        public ContainerPanelStyle Style {
            get {
                return m_Style;
            }
            // Moves the repaint subscription from the old style to the new one and repaints. Null
            // is accepted here, but the paint methods read m_Style without a check, so painting
            // needs a non-null style.
            set {
                if(m_Style != null)
                    m_Style.Invalidate -= new EventHandler(OnInvalidateStyle);
                m_Style = value;
                if(m_Style != null)
                    m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
                Invalidate();
            }
        }

        [
        Category("Appearance"),
        Editor(typeof(ContainerPanelBorderUIEditor), typeof(UITypeEditor)),
        Description("Gets or sets the Border of the control.")
        ]
        public ContainerPanelBorder Border {
            get {
                return m_Border;
            }
            // Any combination of side flags is allowed; the change repaints through the same path
            // as a style change.
            set {
                m_Border = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        #region Hide properties
        /// <summary>
        /// The overrides below exist only to hide these inherited properties from the property grid
        /// and from designer-generated code; BackgroundImageLayout is hidden from editor member
        /// lists instead.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage {
            get {
                return base.BackgroundImage;
            }
            set {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout {
            get {
                return base.BackgroundImageLayout;
            }
            set {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override RightToLeft RightToLeft {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion


        #endregion

        #region SetVendorStyle
        /// <summary>
        /// Assigns through the Style property, so the old style loses its subscription and the
        /// panel repaints.
        /// </summary>
        public void SetDefaultStyle() {
            Style = new ContainerPanelStyle();
        }
        /// <summary>
        /// Each preset starts from a fresh default style, so properties it does not set go back to
        /// their defaults instead of keeping values from an earlier preset.
        /// </summary>
        public void SetOutlookWhiteStyle() {
            SetDefaultStyle();

            Style.BackColor = Color.White;
            Style.BorderColor = Color.FromArgb(0, 45, 150);
            Style.BorderStyle = BorderStyle.Solid;
        }
        public void SetOutlookBlueStyle() {
            SetDefaultStyle();

            Style.BackColor = Color.FromArgb(147, 183, 245);
            Style.BorderColor = Color.CornflowerBlue;
            Style.BorderStyle = BorderStyle.Solid;
            Style.FadeColor = Color.FromArgb(183, 208, 248);
            Style.FillStyle = FillStyle.HorizontalFading;
        }
        public void SetMoneyBlueStyle() {
            SetDefaultStyle();

            Style.BackColor = Color.FromArgb(232, 240, 246);
            Style.BorderColor = Color.CornflowerBlue;
            Style.BorderStyle = BorderStyle.Solid;
        }
        public void SetRoyalBlueStyle() {
            SetDefaultStyle();

            Style.BackColor = Color.CornflowerBlue;
            Style.BorderColor = Color.FromArgb(57, 94, 199);
            Style.BorderStyle = BorderStyle.Solid;
            Style.FadeColor = Color.RoyalBlue;
            Style.FillStyle = FillStyle.DiagonalForward;
        }
        public void SetLightSkyStyle() {
            SetDefaultStyle();

            Style.BackColor = Color.LightBlue;
            Style.BorderColor = Color.SteelBlue;
            Style.BorderStyle = BorderStyle.Solid;
            Style.FadeColor = Color.LightSkyBlue;
            Style.FillStyle = FillStyle.DiagonalForward;
        }
        #endregion

        #region Private data

        private bool m_LockSubcontrols = false;
        private ContainerPanelStyle m_Style = new ContainerPanelStyle();
        /// <summary>
        /// By default all four sides get a border.
        /// </summary>
        private ContainerPanelBorder m_Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right |
            ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
        #endregion
    }
    #endregion
}
