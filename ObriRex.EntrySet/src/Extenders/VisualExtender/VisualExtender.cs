/*
 * Keeps per-control visual settings for Windows Forms controls and paints them: captions and
 * shadows on each control's parent, and backgrounds, borders, images and watermarks inside
 * scrollable controls. Each Get or Set call goes through GetInfo, which creates a control's
 * settings on first use, routes their InvalidateStyle events to OnInvalidateStyle and, unless a
 * BeginInit/EndInit pair is open, hooks the control's Paint, move, size and parent events and its
 * parent's Paint. OnParentPaint and OnControlPaint then read the stored settings and choose each
 * style by the control's StyleSource: the extender's shared style, the extended parent's resolved
 * style, or the control's own. Dispose removes the Paint, move and size handlers on the controls
 * and the Paint handlers on the parents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Data.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// Extends the controls of a form with a caption, a title, a background, a hyperlink, a
    /// required sign, a flag, a shadow, a theme and a style source. The settings of each control
    /// are kept here and handed out through the Get methods; a caption is painted on the control's
    /// parent beside the control, a shadow under it, and a background on a scrollable control.
    /// Controls whose style source is Extender take the styles of Captions, Titles and
    /// Backgrounds.
    /// </summary>
    [ProvideProperty("Caption", typeof(Control)),
    ProvideProperty("Title", typeof(Control)),
    ProvideProperty("Background", typeof(Control)),
    ProvideProperty("Hyperlink", typeof(Control)),
    ProvideProperty("RequiredSign", typeof(Control)),
    ProvideProperty("Flag", typeof(Control)),
    ProvideProperty("Shadow", typeof(Control)),
    ProvideProperty("Theme", typeof(Control)),
    ProvideProperty("StyleSource", typeof(Control))]
    [Designer(typeof(ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.VisualExtenderDesigner))]
    [ToolboxBitmap(typeof(VisualExtender), "Toolbox_EntrySet.bmp")]
    public class VisualExtender : Component, IExtenderProvider, ISupportInitialize
    {
        #region Licence state
        // Shared with the ItemBindingExtender, which runs its check on these fields.
        internal static System.ComponentModel.License m_License;
        internal static bool m_LicenseTested;
        internal static bool m_EvalEnd;
        internal static LF m_LF;
        internal static string m_LicenseParams = RuntimeEngine.m_LicenseParams;
        #endregion

        #region Settings of one control
        /// <summary>
        /// Settings of one extended control, created once by GetInfo and kept in m_Infos. The Get
        /// methods return these objects themselves, so the designer edits them in place through
        /// Content serialization.
        /// </summary>
        class ControlInfo
        {
            public Caption Caption;
            public Title Title;
            public Background Background;
            public Hyperlink Hyperlink;
            public RequiredSigns RequiredSign;
            public Flag Flag;
            public Shadow Shadow;
            public Theme Theme;
            /// <summary>
            /// Local matches the DefaultValue on GetStyleSource, so the designer writes no
            /// StyleSource for a control until it is changed.
            /// </summary>
            public StyleSource StyleSource = StyleSource.Local;
        }
        #endregion

        /// <summary>
        /// Maps each extended control to its ControlInfo. A control is added on its first Get or
        /// Set call and removed only by Dispose; both paint handlers and Invalidate walk this
        /// table.
        /// </summary>
        Hashtable m_Infos = new Hashtable();
        /// <summary>
        /// Parents whose Paint event is subscribed, each listed once by HookParent. A parent stays
        /// listed until Dispose even when its children move elsewhere; OnParentPaint skips children
        /// that are not its own.
        /// </summary>
        ArrayList m_HookedParents = new ArrayList();
        Captions m_Captions;
        Titles m_Titles;
        Backgrounds m_Backgrounds;
        Theme m_Theme;
        Control m_HostingForm;
        /// <summary>
        /// True between BeginInit and EndInit; while set, GetInfo stores new settings but leaves
        /// the event hooking to EndInit.
        /// </summary>
        bool m_Initializing;

        /// <summary>
        /// Raised when a style of the extender or of one of its controls changes.
        /// </summary>
        internal event EventHandler InvalidateStyle;

        public VisualExtender()
        {
            RuntimeEngine.Run(typeof(VisualExtender), this);
            m_Captions = new Captions();
            // A change in any shared style collection repaints all extended controls and hooked
            // parents through OnInvalidateStyle.
            m_Captions.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            m_Titles = new Titles();
            m_Titles.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            m_Backgrounds = new Backgrounds();
            m_Backgrounds.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            m_Theme = new Theme();
        }

        public VisualExtender(IContainer container) : this()
        {
            // Adding to the container lets its disposal reach Dispose, which unhooks the handlers.
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate instance removes the earlier subscription because delegates
                // compare equal by target and method.
                foreach (Control parent in m_HookedParents)
                    parent.Paint -= new PaintEventHandler(OnParentPaint);
                m_HookedParents.Clear();
                // Detaches each extended control from this extender before the table is emptied.
                foreach (DictionaryEntry entry in m_Infos)
                {
                    Control control = (Control)entry.Key;
                    control.Paint -= new PaintEventHandler(OnControlPaint);
                    control.LocationChanged -= new EventHandler(OnControlMoved);
                    control.SizeChanged -= new EventHandler(OnControlMoved);
                }
                m_Infos.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// At design time the hosting form is the designer's root component.
        /// </summary>
        public override ISite Site
        {
            get { return base.Site; }
            // The designer host is looked up only when a non-null site is assigned; at run time
            // HostingForm keeps whatever the property setter gave it.
            set
            {
                base.Site = value;
                if (value == null)
                    return;
                IDesignerHost host = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                // Only a root component that is a Control becomes the hosting form; otherwise
                // m_HostingForm is left unchanged.
                if (host != null && host.RootComponent is Control)
                    m_HostingForm = (Control)host.RootComponent;
            }
        }

        #region IExtenderProvider
        public bool CanExtend(object extendee)
        {
            // Any control except a Form or a subclass of Form is extended, so a UserControl or
            // panel gets the provided properties.
            return extendee is Control && !(extendee is Form);
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit()
        {
            // Set before the generated initialization code reads the provided properties, so
            // controls registered meanwhile are hooked together at EndInit.
            m_Initializing = true;
        }

        public void EndInit()
        {
            m_Initializing = false;
            // Iterates a snapshot of the keys, so the table may change during the loop without
            // breaking the enumeration; every control is hooked with designMode false.
            foreach (Control control in new ArrayList(m_Infos.Keys))
                EndInit(control, false);
        }

        /// <summary>
        /// Hooks the painting of one control and of its parent, and repaints them.
        /// </summary>
        internal void EndInit(Control control, bool designMode)
        {
            if (control == null)
                return;
            ControlInfo info = GetInfo(control);
            // Only the caption, title and background take the design-mode flag.
            info.Caption.DesignMode = info.Title.DesignMode = info.Background.DesignMode = designMode;
            // Removing before adding keeps exactly one subscription even when EndInit runs again
            // for the same control, for example from GetInfo and then from EndInit().
            control.Paint -= new PaintEventHandler(OnControlPaint);
            control.Paint += new PaintEventHandler(OnControlPaint);
            control.LocationChanged -= new EventHandler(OnControlMoved);
            control.LocationChanged += new EventHandler(OnControlMoved);
            control.SizeChanged -= new EventHandler(OnControlMoved);
            control.SizeChanged += new EventHandler(OnControlMoved);
            // A parent change goes to OnControlMoved, which hooks the new parent so captions and
            // shadows follow the control.
            control.ParentChanged -= new EventHandler(OnControlMoved);
            control.ParentChanged += new EventHandler(OnControlMoved);
            // A control without a parent is skipped here and hooked later, when ParentChanged
            // fires.
            HookParent(control.Parent);
            control.Invalidate();
            if (control.Parent != null)
                control.Parent.Invalidate();
        }
        #endregion

        #region Provided properties
        ControlInfo GetInfo(Control control)
        {
            // The Hashtable indexer yields null for a missing key, so null marks the first request
            // for this control.
            ControlInfo info = (ControlInfo)m_Infos[control];
            if (info != null)
                return info;
            info = new ControlInfo();
            info.Caption = new Caption();
            // Caption, Title, Background, Hyperlink and Shadow get back-references to the extender
            // and the control; RequiredSign and Flag get none.
            info.Caption.Extender = this;
            info.Caption.Control = control;
            info.Caption.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            info.Title = new Title();
            info.Title.Extender = this;
            info.Title.Control = control;
            info.Title.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            info.Background = new Background();
            info.Background.Extender = this;
            info.Background.Control = control;
            info.Background.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            info.Hyperlink = new Hyperlink();
            info.Hyperlink.Extender = this;
            info.Hyperlink.Control = control;
            info.RequiredSign = new RequiredSigns();
            // The required sign starts hidden until set visible.
            info.RequiredSign.Visible = false;
            info.RequiredSign.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            info.Flag = new Flag();
            info.Flag.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            info.Shadow = new Shadow();
            info.Shadow.Extender = this;
            info.Shadow.Control = control;
            info.Shadow.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            info.Theme = new Theme();
            info.Theme.Control = control;
            // Stored before EndInit runs because EndInit calls GetInfo again; without this entry
            // that call would create settings anew and recurse without end.
            m_Infos[control] = info;
            if (!m_Initializing)
                EndInit(control, DesignMode);
            return info;
        }

        [Category("VisualExtender"), Description("Gets the caption painted beside the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Caption GetCaption(Control control)
        {
            // Any Get call registers the control, so even a read from the property grid hooks its
            // events.
            return GetInfo(control).Caption;
        }

        [Category("VisualExtender"), Description("Gets the title of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Title GetTitle(Control control)
        {
            return GetInfo(control).Title;
        }

        [Category("VisualExtender"), Description("Gets the background of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Background GetBackground(Control control)
        {
            return GetInfo(control).Background;
        }

        [Category("VisualExtender"), Description("Gets the hyperlink of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Hyperlink GetHyperlink(Control control)
        {
            return GetInfo(control).Hyperlink;
        }

        [Category("VisualExtender"), Description("Gets the required sign of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RequiredSigns GetRequiredSign(Control control)
        {
            return GetInfo(control).RequiredSign;
        }

        [Category("VisualExtender"), Description("Gets the flag of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Flag GetFlag(Control control)
        {
            return GetInfo(control).Flag;
        }

        [Category("VisualExtender"), Description("Gets the shadow painted under the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Shadow GetShadow(Control control)
        {
            return GetInfo(control).Shadow;
        }

        [Category("VisualExtender"), Description("Gets the theme of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Theme GetTheme(Control control)
        {
            return GetInfo(control).Theme;
        }

        [Category("VisualExtender"), Description("Gets or sets where the control takes its styles from.")]
        [DefaultValue(StyleSource.Local)]
        public StyleSource GetStyleSource(Control control)
        {
            return GetInfo(control).StyleSource;
        }

        public void SetStyleSource(Control control, StyleSource value)
        {
            GetInfo(control).StyleSource = value;
            // The control is passed as sender so InvalidateStyle subscribers learn which control
            // changed; all controls are then repainted.
            OnInvalidateStyle(control, EventArgs.Empty);
        }
        #endregion

        #region Extender properties
        [Category("VisualExtender"), Description("Gets the caption settings shared by the controls.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Captions Captions
        {
            get { return m_Captions; }
        }

        [Category("VisualExtender"), Description("Gets the title settings shared by the controls.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Titles Titles
        {
            get { return m_Titles; }
        }

        [Category("VisualExtender"), Description("Gets the background settings shared by the controls.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Backgrounds Backgrounds
        {
            get { return m_Backgrounds; }
        }

        [Category("VisualExtender"), Description("Gets the theme of the extender.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Theme Theme
        {
            get { return m_Theme; }
        }

        [Category("VisualExtender"), Description("Gets or sets the form or user control whose controls are extended.")]
        public Control HostingForm
        {
            get { return m_HostingForm; }
            set { m_HostingForm = value; }
        }
        #endregion

        #region Invalidation
        void OnInvalidateStyle(object sender, EventArgs e)
        {
            // The sender is forwarded unchanged while the event arguments are replaced by Empty.
            if (InvalidateStyle != null)
                InvalidateStyle(sender, EventArgs.Empty);
            // Repaints every extended control and hooked parent, not only the one whose style
            // changed.
            Invalidate();
        }

        /// <summary>
        /// Repaints every extended control and the parents the captions and shadows are painted on.
        /// </summary>
        internal void Invalidate()
        {
            foreach (Control control in m_Infos.Keys)
                control.Invalidate();
            foreach (Control parent in m_HookedParents)
                parent.Invalidate();
        }

        void HookParent(Control parent)
        {
            // Contains is a linear search; a null parent or one already listed is left alone.
            if (parent == null || m_HookedParents.Contains(parent))
                return;
            parent.Paint += new PaintEventHandler(OnParentPaint);
            m_HookedParents.Add(parent);
        }

        void OnControlMoved(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // After a move, resize or parent change the current parent is hooked and repainted, so
            // the caption and shadow are drawn at the new place.
            HookParent(control.Parent);
            if (control.Parent != null)
                control.Parent.Invalidate();
        }
        #endregion

        #region Painting
        CaptionStyle GetCaptionStyle(Control control, ControlInfo info)
        {
            // Extender wins; Parent climbs while each ancestor is extended, stopping at the first
            // ancestor with Local or Extender. Example: A with Parent inside extended B with
            // Extender yields Captions.Style; C with Parent inside a non-extended panel yields C's
            // own style.
            if (info.StyleSource == StyleSource.Extender)
                return m_Captions.Style;
            if (info.StyleSource == StyleSource.Parent && control.Parent != null && m_Infos.ContainsKey(control.Parent))
                return GetCaptionStyle(control.Parent, (ControlInfo)m_Infos[control.Parent]);
            return info.Caption.Style;
        }

        BackgroundStyle GetBackgroundStyle(Control control, ControlInfo info)
        {
            // Resolves the background style by the same rules as GetCaptionStyle, ending at
            // Backgrounds.Style or a control's own style.
            if (info.StyleSource == StyleSource.Extender)
                return m_Backgrounds.Style;
            if (info.StyleSource == StyleSource.Parent && control.Parent != null && m_Infos.ContainsKey(control.Parent))
                return GetBackgroundStyle(control.Parent, (ControlInfo)m_Infos[control.Parent]);
            return info.Background.Style;
        }

        /// <summary>
        /// Paints, on a parent, the shadows and captions of its extended children.
        /// </summary>
        void OnParentPaint(object sender, PaintEventArgs e)
        {
            // Once RuntimeEngine.EvalEnd is true, nothing is painted on parents.
            if (RuntimeEngine.EvalEnd)
                return;
            Control parent = (Control)sender;
            foreach (DictionaryEntry entry in m_Infos)
            {
                Control control = (Control)entry.Key;
                ControlInfo info = (ControlInfo)entry.Value;
                // Only visible children of the parent being painted are drawn.
                if (control.Parent != parent || !control.Visible)
                    continue;

                // The shadow is the control's rectangle moved 3 pixels right and down; a control
                // at (10, 20) sized 100 by 30 gets a shadow at (13, 23) of the same size, so the
                // control covers all but a 3-pixel strip at its right and bottom.
                if (info.Shadow.Visible)
                {
                    using (Brush brush = new SolidBrush(info.Shadow.Color))
                        e.Graphics.FillRectangle(brush, control.Left + 3, control.Top + 3, control.Width, control.Height);
                }

                Caption caption = info.Caption;
                // A caption is painted only when both the extender-wide flag and the control's own
                // flag are set.
                if (m_Captions.VisibleCaption && caption.VisibleCaption)
                {
                    CaptionStyle style = GetCaptionStyle(control, info);
                    // Disabled takes precedence over focus, and focus over the default style.
                    CaptionControlStyle controlStyle = !control.Enabled ? style.DisabledStyle
                        : control.ContainsFocus ? style.FocusStyle : style.DefaultStyle;
                    // Width is the fixed Size or, with AutoSize, the measured text plus 6 pixels.
                    // Example: text 50 wide gives 56; with control Left 120 the caption starts at
                    // 120 - 56 - 4 = 60.
                    int width = caption.Size;
                    if (caption.AutoSize)
                        width = TextRenderer.MeasureText(e.Graphics, caption.Text, controlStyle.Font).Width + 6;
                    // The caption stands left of the control, 4 pixels away, over its height.
                    CaptionControlPainter.PaintLabel(control.Left - width - 4, control.Top, width, control.Height,
                        caption.Text, caption.Alignment, controlStyle, true, m_Captions.VisibleShape && caption.VisibleShape,
                        e.Graphics, caption.Underline, info.Hyperlink.Visible, false, false,
                        info.Hyperlink.Style.Color, info.Hyperlink.Style.HoverColor);
                }
            }
        }

        /// <summary>
        /// Paints the background and the watermark of an extended scrollable control.
        /// </summary>
        void OnControlPaint(object sender, PaintEventArgs e)
        {
            // Once RuntimeEngine.EvalEnd is true, backgrounds are no longer painted.
            if (RuntimeEngine.EvalEnd)
                return;
            Control control = (Control)sender;
            // Null when the control is not registered; non-scrollable controls are also skipped.
            ControlInfo info = (ControlInfo)m_Infos[control];
            if (info == null || !(control is ScrollableControl))
                return;
            Background background = info.Background;
            // Both the shared Backgrounds flag and the control's own flag must be set.
            if (!m_Backgrounds.Visible || !background.Visible)
                return;
            BackgroundStyle style = GetBackgroundStyle(control, info);
            Rectangle rect = control.ClientRectangle;
            // Fills the client area with no border; the border is drawn separately below.
            AreaPainter.PaintRectangle(e.Graphics, rect.X, rect.Y, rect.Width, rect.Height, Shape.Classic,
                style.FillStyle, style.BackColor, style.FadeColor, ObriRex.EntrySet.BorderStyle.None, style.BorderColor);
            if (style.BorderStyle != BorderStyle.None)
            {
                using (Pen pen = new Pen(style.BorderColor))
                {
                    if (style.BorderStyle == BorderStyle.Dot)
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    // Width and height minus 1 keep the right and bottom edges inside the client
                    // area; Double adds a second frame 2 pixels inside. Example: 100 by 50 gives
                    // frames (0,0,99,49) and (2,2,95,45).
                    e.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                    if (style.BorderStyle == BorderStyle.Double)
                        e.Graphics.DrawRectangle(pen, rect.X + 2, rect.Y + 2, rect.Width - 5, rect.Height - 5);
                }
            }
            // The image is drawn at its natural size, placed by the style's alignment.
            if (background.Image != null)
                e.Graphics.DrawImage(background.Image, Align(rect, background.Image.Size, style.ImageStyle.Alignment));
            // A null or empty watermark draws nothing; otherwise the text is measured so it can be
            // aligned.
            if (background.Watermark != null && background.Watermark.Length > 0)
            {
                WatermarkStyle watermark = style.WatermarkStyle;
                Size size = TextRenderer.MeasureText(e.Graphics, background.Watermark, watermark.Font);
                TextRenderer.DrawText(e.Graphics, background.Watermark, watermark.Font,
                    Align(rect, size, watermark.Alignment), watermark.Color);
            }
        }

        /// <summary>
        /// ContentAlignment has one bit per position, so masks pick the column and row; left and
        /// top are the fallback. Example: rect (0,0,200,100), size 80 by 20, MiddleCenter gives
        /// (60,40); BottomRight gives (120,80). Content larger than rect gives negative offsets.
        /// </summary>
        static Rectangle Align(Rectangle rect, Size size, ContentAlignment alignment)
        {
            int x = rect.X, y = rect.Y;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x = rect.X + (rect.Width - size.Width) / 2;
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x = rect.Right - size.Width;
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y = rect.Y + (rect.Height - size.Height) / 2;
            else if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y = rect.Bottom - size.Height;
            // The rectangle keeps the content's size, so the image is drawn unscaled.
            return new Rectangle(new Point(x, y), size);
        }
        #endregion
    }
}
