/*
 * Implements a docked panel that slides between a thin strip and its full size along its dock
 * axis, using width for Left or Right and height for Top or Bottom. At run time EndInit collapses
 * it to MinSize, the header font height, and hides its children. The mouse entering expands it to
 * MaxSize and shows them, and leaving its screen bounds collapses it again. A click in the pin
 * rectangle toggles Pinned, which blocks both hover changes, and Dock None or Fill turns sliding
 * off. The designer uses m_Expanded and UpdateMaxSize directly.
 */
namespace ObriRex.EntrySet.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Reflection;
    using System.IO;
    using System.Drawing;
    using System.ComponentModel;

    using ObriRex.EntrySet.Controls.Design;

    [Serializable()]
    [ToolboxBitmap(typeof(SlidePanel), "SlidePanel.bmp")]
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    [Designer(typeof(SlidePanelDesigner))]
    public class SlidePanel : Control, ISupportInitialize {
        /// <summary>
        /// Collapsed size; it stays 15 until EndInit or a style change replaces it with the header
        /// font height.
        /// </summary>
        private int m_MinSize = 15;
        /// <summary>
        /// Expanded size along the dock axis; the constructor sets it to 180, and UpdateMaxSize
        /// replaces it with later sizes that are not collapsed.
        /// </summary>
        private int m_MaxSize = 0;
        private SlidePanelStyle m_Style = null;
        private Image m_ArrowImage;
        private Image m_Pin1Image;
        private Image m_Pin2Image;
        /// <summary>
        /// Internal so the designer can mark the panel expanded without going through the Expanded
        /// setter.
        /// </summary>
        internal bool m_Expanded = false;
        internal bool m_Pinned = false;
        private Rectangle m_PinRectangle = Rectangle.Empty;

        public SlidePanel() {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, false);

            m_Style = new SlidePanelStyle();
            m_Style.Invalidate += new EventHandler(m_Style_Invalidate);

            // Dock is set before Width and MaxSize, so the panel starts 180 wide on the left edge
            // until EndInit collapses it.
            Dock = DockStyle.Left;

            m_ArrowImage = Image.FromStream(GetResourceStream("SlidePanel_Arrow.png"));
            m_Pin1Image = Image.FromStream(GetResourceStream("SlidePanel_Pin1.png"));
            m_Pin2Image = Image.FromStream(GetResourceStream("SlidePanel_Pin2.png"));

            Width = 180;
            MaxSize = 180;
        }

        /// <summary>
        /// GetManifestResourceStream returns null when no resource has that name, so each image
        /// must be embedded under the full prefixed name built below.
        /// </summary>
        static Stream GetResourceStream(string resourceName) {
            Assembly asm = Assembly.GetAssembly(typeof(SlidePanel));
            // "SlidePanel_Arrow.png" resolves to
            // "ObriRex.EntrySet.Controls.SlidePanel.Image.SlidePanel_Arrow.png".
            return asm.GetManifestResourceStream("ObriRex.EntrySet.Controls.SlidePanel.Image." + resourceName);
        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);

            // Pinned panels, and panels that are not docked to an edge, keep their size on hover.
            if (Dock == DockStyle.None || Dock == DockStyle.Fill || m_Pinned) {
                return;
            }

            if (Dock == DockStyle.Left || Dock == DockStyle.Right) {
                Width = m_MaxSize;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) {
                Height = m_MaxSize;
            }

            // Every direct child is shown, including any that were hidden before the panel
            // collapsed.
            foreach (System.Windows.Forms.Control ctrl in Controls) {
                ctrl.Visible = true;
            }

            m_Expanded = true;
            Invalidate();
        }

        /// <summary>
        /// Records the current width or height as MaxSize unless it equals MinSize, so a collapsed
        /// panel never overwrites the expanded size. Example: docked Top at height 15 with MinSize
        /// 15 leaves MaxSize as it is; at height 240 MaxSize becomes 240.
        /// </summary>
        internal void UpdateMaxSize() {
            if (Dock == DockStyle.None || Dock == DockStyle.Fill)
                return;

            if (Dock == DockStyle.Left || Dock == DockStyle.Right) {
                // horizontal
                if (Width != m_MinSize) {
                    m_MaxSize = Width;
                }
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) {
                // vertical
                if (Height != m_MinSize) {
                    m_MaxSize = Height;
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);

            if (Dock == DockStyle.None || Dock == DockStyle.Fill || m_Pinned) {
                return;
            }

            // MouseLeave also fires when the cursor moves onto a child control, so the panel's
            // screen rectangle is checked and the panel stays open while the cursor is still over
            // it. Location is relative to Parent, so a Parent must be set.
            Point parentPoint = Parent.PointToScreen(Location);
            Point cursorPosition = Cursor.Position;
            Rectangle bounds = new Rectangle(parentPoint, Size);

            if (bounds.Contains(cursorPosition)) {
                // do not hide as we are still inside
                return;
            }

            foreach (System.Windows.Forms.Control ctrl in Controls) {
                ctrl.Visible = false;
            }

            if (Dock == DockStyle.Left || Dock == DockStyle.Right) {
                Width = m_MinSize;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) {
                Height = m_MinSize;
            }

            m_Expanded = false;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);

            // Only releases inside m_PinRectangle, in client coordinates, toggle pinning; all
            // other releases are ignored.
            if (!m_PinRectangle.Contains(e.X, e.Y)) {
                return;
            }

            m_Pinned = !m_Pinned;
            Invalidate();
        }

        protected override void OnDockChanged(EventArgs e) {
            base.OnDockChanged(e);
            Invalidate();
        }

        #region ISupportInitialize Members

        public void BeginInit() {

        }

        /// <summary>
        /// Acts only at run time and only on edge-docked panels; it reads Style.HeaderStyle.Font,
        /// so Style must not be null when it runs.
        /// </summary>
        public void EndInit() {
            if (DesignMode)
                return;

            if (Dock == DockStyle.None || Dock == DockStyle.Fill)
                return;

            m_MinSize = Style.HeaderStyle.Font.Height;

            if (Dock == DockStyle.Left || Dock == DockStyle.Right) {
                // horizontal
                Width = m_MinSize;

                foreach (System.Windows.Forms.Control ctrl in Controls) {
                    ctrl.Visible = false;
                }
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) {
                // vertical
                Height = m_MinSize;

                foreach (System.Windows.Forms.Control ctrl in Controls) {
                    ctrl.Visible = false;
                }
            }

            m_Expanded = false;
            Invalidate();
        }

        #endregion

        /// <summary>
        /// A style change repaints and recomputes MinSize but leaves the current size alone, so a
        /// collapsed panel keeps its old width or height until it next collapses.
        /// </summary>
        void m_Style_Invalidate(object sender, EventArgs e) {
            Invalidate();
            m_MinSize = Style.HeaderStyle.Font.Height;
        }

        #region Properties


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Expanded {
            get {
                return m_Expanded;
            }
            // Setting false hides the children and shrinks the panel to MinSize; setting true
            // grows it to MaxSize and shows them. With Dock None or Fill only child visibility
            // changes, and Pinned is not checked here.
            set {
                m_Expanded = value;

                if (!m_Expanded) {
                    foreach (System.Windows.Forms.Control ctrl in Controls) {
                        ctrl.Visible = false;
                    }

                    if (Dock == DockStyle.Left || Dock == DockStyle.Right) {
                        Width = m_MinSize;
                        return;
                    }

                    if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) {
                        Height = m_MinSize;
                        return;
                    }
                }
                else {
                    if (Dock == DockStyle.Left || Dock == DockStyle.Right) {
                        Width = m_MaxSize;
                    }
                    else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) {
                        Height = m_MaxSize;
                    }

                    foreach (System.Windows.Forms.Control ctrl in Controls) {
                        ctrl.Visible = true;
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Pinned {
            get {
                return m_Pinned;
            }
            // Does not resize the panel; the flag only decides whether later hover events may
            // expand or collapse it.
            set {
                m_Pinned = value;
                Invalidate();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MinSize {
            // Read-only; derived from the header font height once EndInit or a style change has
            // run.
            get { return m_MinSize; }
        }

        [Browsable(false)]
        public int MaxSize {
            get {
                return m_MaxSize;
            }
            // Stored as given, with no check; expanding uses it directly as the width or height,
            // and UpdateMaxSize may replace it when the panel is resized.
            set {
                m_MaxSize = value;
            }
        }

        [Category("Appearance")]
        public SlidePanelStyle Style {
            get {
                return m_Style;
            }
            // Moves the Invalidate subscription from the old style to the new one, so only the
            // current style triggers repaints and MinSize updates; null is accepted.
            set {
                if (m_Style != null) {
                    m_Style.Invalidate -= new EventHandler(m_Style_Invalidate);
                }

                m_Style = value;

                if (m_Style != null) {
                    m_Style.Invalidate += new EventHandler(m_Style_Invalidate);
                }
            }
        }

        /// <summary>
        /// BackColor, BackgroundImage, ForeColor and Font are overridden only to hide them from the
        /// property grid and from designer serialization; their values pass straight through to
        /// Control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor {
            get {
                return base.BackColor;
            }
            set {
                base.BackColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage {
            get {
                return base.BackgroundImage;
            }
            set {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor {
            get {
                return base.ForeColor;
            }
            set {
                base.ForeColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font {
            get {
                return base.Font;
            }
            set {
                base.Font = value;
            }
        }
        #endregion
    }
}
