/*
 * Paints a double-buffered, transparent-backed panel with a fill chosen by its FormBackground
 * setting. OnPaint calls the instance GetFill, which hands the stored m_Background to the static
 * mapping. That mapping returns either a Color, a GradientBrushDescriptor or whatever
 * VisualManager.Instance.GetFill yields for a FillTarget, and DrawUtils.DrawFillObject draws the
 * result across the client rectangle. Setting FormBackground stores the value and repaints at
 * once, so the next paint picks up the new fill.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;


namespace ObriRex.ActionSet.RibbonUI
{
    /// <summary>
    /// Hidden from the toolbox and the designer's component tray. It is only placed by its
    /// containing ribbon controls.
    /// </summary>
    [ToolboxItem(false)]
    [Designer(typeof(RibbonPanelDesigner))]
    [DesignTimeVisible(false)]
    public class RibbonPanel : Control
    {
        /// <summary>
        /// None maps to the same FormBackground0 fill as Default, so a new panel looks the same as
        /// one set to Default.
        /// </summary>
        private RibbonBackground m_Background = RibbonBackground.None;

        public RibbonPanel()
        {
            // SupportsTransparentBackColor must be set before BackColor is set to Transparent.
            // Otherwise Windows Forms throws ArgumentException.
            SetStyle(ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.DoubleBuffer, true);

            // With a transparent BackColor, background painting shows the parent's content
            // wherever the fill drawn in OnPaint leaves the surface uncovered.
            BackColor = System.Drawing.Color.Transparent;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // When RuntimeEngine.EvalEnd is true, the panel is painted plain white instead of the
            // theme fill.
            if (RuntimeEngine.EvalEnd)
            {
                // This branch ignores FormBackground entirely and covers the whole control.
                e.Graphics.FillRectangle(System.Drawing.Brushes.White, 0, 0, Width, Height);
            }
            else
            {
                // GetFill returns object because the fill may be a Color, a gradient descriptor or
                // a theme fill, and DrawFillObject takes each of these.
                DrawUtils.DrawFillObject(e.Graphics, GetFill(), ClientRectangle);
            }
        }

        /// <summary>
        /// Maps each RibbonBackground value to its theme fill. A value with no mapping throws, so a
        /// new enum member needs a branch here.
        /// </summary>
        protected object GetFill()
        {
            return GetFill(m_Background);
        }

        /// <summary>
        /// The theme fill of a RibbonBackground value, for every control that paints one.
        /// </summary>
        internal static object GetFill(RibbonBackground m_Background)
        {
            // The checks run in sequence and the first match returns. For example, Blue passes the
            // White and Default tests and returns the RibbonControlBackground theme fill.
            if (m_Background == RibbonBackground.White)
                return Color.White;

            // Default and None both resolve to FormBackground0.
            if (m_Background == RibbonBackground.Default)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground0);

            if (m_Background == RibbonBackground.Blue)
                return VisualManager.Instance.GetFill(FillTarget.RibbonControlBackground);

            // This fill is the Windows system control color, not a theme color.
            if (m_Background == RibbonBackground.FormColored)
                return SystemColors.Control;

            // Vertical mode runs the gradient from white at the top to UsualBackgroundColor at the
            // bottom.
            if (m_Background == RibbonBackground.MsdnTaskPane)
                return new GradientBrushDescriptor(Color.White, VisualManager.Instance.UsualBackgroundColor, LinearGradientMode.Vertical);

            // This is a flat fill in the gradient's end color.
            if (m_Background == RibbonBackground.Solid)
                return VisualManager.Instance.UsualBackgroundColor;

            if (m_Background == RibbonBackground.FileMenu)
                return VisualManager.Instance.GetFill(FillTarget.RibbonMainMenuBg);

            if (m_Background == RibbonBackground.None)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground0);

            // From here on, each numbered background pairs with a lettered target: 1 maps to "a"
            // and 2 maps to "b", as in SkyLine1 to FormBackground1a, through Office2 to
            // FormBackground7b.
            if (m_Background == RibbonBackground.SkyLine1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground1a);

            if (m_Background == RibbonBackground.SkyLine2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground1b);

            if (m_Background == RibbonBackground.Curvature1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground2a);

            if (m_Background == RibbonBackground.Curvature2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground2b);

            if (m_Background == RibbonBackground.Cloud1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground3a);

            if (m_Background == RibbonBackground.Cloud2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground3b);

            if (m_Background == RibbonBackground.Sphere1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground4a);

            if (m_Background == RibbonBackground.Sphere2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground4b);

            if (m_Background == RibbonBackground.Spotlights1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground5a);

            if (m_Background == RibbonBackground.Spotlights2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground5b);

            if (m_Background == RibbonBackground.Square1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground6a);

            if (m_Background == RibbonBackground.Square2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground6b);

            if (m_Background == RibbonBackground.Office1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground7a);

            if (m_Background == RibbonBackground.Office2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground7b);

            // The exception is thrown from inside OnPaint, so an unmapped value fails on every
            // repaint of the panel.
            throw new Exception("Unsupported background fill.");
        }

        [Category("Appearance"),
        Description("Gets or sets the background of the control.")]
        public RibbonBackground FormBackground
        {
            get { return m_Background; }
            // Refresh repaints the panel at once with the new fill.
            set
            {
                // The value is not compared with the current one, so assigning the same background
                // still triggers a repaint.
                m_Background = value;
                this.Refresh();
            }
        }
    }
}
