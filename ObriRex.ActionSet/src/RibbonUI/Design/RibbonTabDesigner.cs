/*
 * Gives a RibbonTab its design-time behavior through two designer verbs: one adds an empty
 * RibbonGroupPanel, the other opens a gallery popup of fourteen prebuilt group-panel layouts, each
 * assembled from components made through the designer host. Initialize must run first, because it
 * fetches the host, selection and change services and builds the verb list that every later call
 * relies on. The gallery drop-down and its popup panel are static and shared by all tab designers.
 * The designer that opens the gallery stores itself as AssociatedObject, so only that designer
 * reacts when an item is picked. Painting adds a hint on sparse tabs, hit-testing passes mouse
 * input over the tab's scroll buttons to the tab, and removing the tab refreshes its ribbon's
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.ActionSet.Common;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    /// <summary>
    /// Builds on RibbonLayoutPanelDesigner and calls the base for initialization, disposal,
    /// painting, hit testing, mouse leave and property filtering, then adds tab-specific behavior
    /// after each base call. The designed control is reached as RibbonTab through the Tab property.
    /// </summary>
    internal class RibbonTabDesigner : RibbonLayoutPanelDesigner
    {
        /// <summary>
        /// Selection service from the host. Its SelectionChanged event hides the shared gallery
        /// popup, and Dispose detaches that handler again.
        /// </summary>
        private ISelectionService m_selectionService;
        /// <summary>
        /// Change service whose ComponentRemoving event tells this designer when its own tab is
        /// about to be deleted, so the parent ribbon can refresh its buttons.
        /// </summary>
        private IComponentChangeService m_changeService;
        /// <summary>
        /// Cleared in the constructor and again at the end of each OnPaintAdornments pass.
        /// </summary>
        private bool m_selectionFramePainted = false;
        /// <summary>
        /// Built once per designer in Initialize and returned unchanged by the Verbs property. Its
        /// two entries route to OnAddRibbonGroup and OnRibbonGroupGallery.
        /// </summary>
        private DesignerVerbCollection m_Verbs;
        /// <summary>
        /// Designer host used for CreateComponent. Every group panel, button, layout panel, combo
        /// box and button group created here is therefore sited in the design container and given a
        /// host-assigned name, which a control created with new would not get.
        /// </summary>
        private IDesignerHost m_host;
        /// <summary>
        /// Static, so one gallery drop-down serves every RibbonTabDesigner in the process. It is
        /// filled during the first Initialize call and reused afterwards. Its AssociatedObject
        /// records which designer opened it most recently.
        /// </summary>
        private static RibbonGalleryDropDown m_GalleryDropDown;
        /// <summary>
        /// Static popup that hosts the shared drop-down. It is created on the first use of the
        /// gallery verb rather than in Initialize, and it is hidden whenever the design-surface
        /// selection changes.
        /// </summary>
        private static GalleryPanel m_panel;

        /// <summary>
        /// Only resets the paint flag. Services, verbs and event hookups wait for Initialize,
        /// because the component and its site are not known until the host calls it.
        /// </summary>
        public RibbonTabDesigner()
        {
            m_selectionFramePainted = false;
        }

        /// <summary>
        /// Runs when the host attaches this designer to a tab. base.Initialize must come first,
        /// because GetService and Control depend on the component it records. The selection and
        /// change services are used on the following lines without a null check, so the host must
        /// supply both.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            m_host = (IDesignerHost)this.GetService(typeof(IDesignerHost));

            m_selectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
            // Each tab designer subscribes on its own. A selection change anywhere on the design
            // surface therefore reaches every initialized tab designer, and each one hides the
            // same static popup.
            m_selectionService.SelectionChanged +=new EventHandler(SelectionService_SelectionChanged);

            m_changeService = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
            // Fires for every component about to be removed from the design container, not just
            // this tab. The handler compares references to pick out its own tab.
            m_changeService.ComponentRemoving +=new ComponentEventHandler(m_changeService_ComponentRemoving);
            
            m_Verbs = new DesignerVerbCollection();
            // These texts appear as commands in the designer's context menu, which the hint
            // painted on empty tabs tells the user to open. The first verb creates an empty group
            // panel. The second only opens the gallery; the layout is built later, when an item is
            // picked.
            m_Verbs.Add(new DesignerVerb("Add Group Panel",new EventHandler(OnAddRibbonGroup)));
            m_Verbs.Add(new DesignerVerb("Add Group Panel from Gallery...",new EventHandler(OnRibbonGroupGallery)));

            // The drop-down is null only before the first tab designer initializes. Later
            // designers skip straight to the subscription below and share the items built here.
            if (m_GalleryDropDown == null)
            {
                m_GalleryDropDown = new RibbonGalleryDropDown();
                // Fixed drop-down size of 290 by 96 pixels. The surrounding popup panel is sized
                // separately, to 380 by 196, each time OnRibbonGroupGallery shows it.
                m_GalleryDropDown.Height = 96;
                m_GalleryDropDown.Width = 290;

                // Layout is suspended while the fourteen items are added, so the drop-down lays
                // out once at ResumeLayout rather than after each Add.
                m_GalleryDropDown.SuspendLayout();
                // The display text of each item is also the key that CreateRibbonPagePart
                // compares, character for character, to pick a layout. Renaming an item here
                // without changing the matching branch makes picking that item do nothing. The
                // thumbnail is fetched from RibbonGroupPanelGallery by a key string.
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 1", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel1"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 2", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel2"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 3", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel3"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 4", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel4"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 5", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel5"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 6", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel6"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 7", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel7"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 8", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel8"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 9", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel9"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 10", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel10"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 11", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel11"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 12", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel12"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 13", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel13"), null));
                m_GalleryDropDown.Items.Add(new RibbonGalleryItem("GroupPanel 14", RibbonGroupPanelGallery.GetRibbonGalleryImage("GroupPanel14"), null));
                
                m_GalleryDropDown.ResumeLayout();
            }
            // This runs on every Initialize, so with several tabs open the shared drop-down
            // carries one handler per designer. OnGallerySelectionChanged lets only the designer
            // stored in AssociatedObject act on a pick.
            m_GalleryDropDown.SelectionChanged += new EventHandler(OnGallerySelectionChanged);

            // Looks up SnapToGrid by name through TypeDescriptor, whose property list for a sited
            // component also includes properties added by designers, and sets it to false for the
            // tab. If no such property is registered, pd is null and this step is skipped.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(this.Control)["SnapToGrid"];
            if (pd!=null)
            {
                pd.SetValue(this.Control, false);
            }

           // A child added or removed in any way, including through the verbs here, repaints the
           // tab. The hint drawn in OnPaintAdornments then appears or disappears as the child
           // count crosses three.
           Control.ControlAdded +=new ControlEventHandler(Control_ControlAdded);
           Control.ControlRemoved +=new ControlEventHandler(Control_ControlRemoved);
            
        }

        /// <summary>
        /// Detaches the selection-change and control add and remove handlers before base disposal,
        /// so a disposed designer stops reacting to them. Removing with a newly built delegate
        /// works because delegates to the same method on the same instance compare equal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_selectionService.SelectionChanged -= new EventHandler(SelectionService_SelectionChanged);
                Control.ControlAdded -= new ControlEventHandler(Control_ControlAdded);
                Control.ControlRemoved -= new ControlEventHandler(Control_ControlRemoved);
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handler for the Add Group Panel verb. Creating the panel through the host rather than
        /// with new places it in the design container, so it is named and selectable like any other
        /// component. Adding it to Controls puts it on the tab, and Refresh repaints so the hint
        /// updates at once.
        /// </summary>
        private void OnAddRibbonGroup(object sender,EventArgs e)
        {
            RibbonGroupPanel child = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
            Control.Controls.Add(child);
            Control.Refresh();
        }

        /// <summary>
        /// Handler for the gallery verb; it shows the shared popup near the mouse pointer. Nothing
        /// is created here. A layout is built only when the user picks an item and
        /// OnGallerySelectionChanged fires for this designer.
        /// </summary>
        private void OnRibbonGroupGallery(object sender ,EventArgs e)
        {
            // The popup wraps the static drop-down and is built once, on the first use by any tab
            // designer.
            if (m_panel == null)
            {
                m_panel = new GalleryPanel(m_GalleryDropDown);
            }

            // Title and size are set on every call, not only at creation, so each showing starts
            // as the same 380 by 196 popup.
            m_panel.Text = "Select RibbonGroup from Gallery...";
            
            m_panel.Width = 380;
            m_panel.Height = 196;
            // Cursor.Position is in screen coordinates, and GetWorkingArea returns the working
            // area of the screen that contains that point. The right-edge check below therefore
            // uses the monitor under the pointer.
            Point pt = Cursor.Position;
            // This keeps the panel's right edge 4 pixels inside the working area. For example,
            // with a right edge of 1920, a panel width of 380 and a cursor X of 1700: 1700 + 380 + 4 =
            // 2084, which is more than 1920. X then becomes 1920 - 4 - 380 = 1536. Only X is
            // adjusted here.
            if (pt.X + m_panel.Width + 4 > Screen.GetWorkingArea(pt).Right)
            {
                pt.X = Screen.GetWorkingArea(pt).Right - 4 - m_panel.Width;
            }

            // AssociatedObject is set to this designer before the popup appears.
            // OnGallerySelectionChanged compares against it, so a pick is handled by the tab that
            // opened the gallery even though every tab designer listens to the same drop-down.
            m_GalleryDropDown.Visible = true;
            m_GalleryDropDown.AssociatedObject = this;
            // Passes the adjusted point to ShowUp. The two Refresh calls that follow force the
            // panel and the drop-down to repaint immediately.
            m_panel.ShowUp(null, pt, true);
            m_panel.Refresh();
            m_GalleryDropDown.Refresh();
        }

        /// <summary>
        /// Removes four layout properties, the same ones the gallery layouts set on group panels,
        /// from the tab's property list, so the Properties window does not offer them for a tab.
        /// The base filter runs first, so these keys are taken out after anything the base adds.
        /// </summary>
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            base.PreFilterProperties(properties);
            properties.Remove("FillLayout");
            properties.Remove("FitControlSizes");
            properties.Remove("LayoutType");
            properties.Remove("VerticalLayout");
        }

        /// <summary>
        /// Repaints after a child is added; the hint logic lives in OnPaintAdornments.
        /// </summary>
        void Control_ControlAdded(object sender, ControlEventArgs e)
        {
            Control.Refresh();
        }

        /// <summary>
        /// Repaints after a child leaves, so when the child count drops from three to two the hint
        /// is drawn again.
        /// </summary>
        void Control_ControlRemoved(object sender, ControlEventArgs e)
        {
            Control.Refresh();
        }

        /// <summary>
        /// Draws over the tab on the design surface after the base adornments. When the tab holds
        /// fewer than three child controls, meaning zero, one or two, a gray centered instruction
        /// is drawn. At three or more nothing extra appears.
        /// </summary>
        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);
            if (Control.Controls.Count < 3)
            {
                // Example: a 400 by 100 client area becomes a 396 by 96 box at (2, 2) after
                // Inflate(-2, -2), then 393 by 93 after the Size subtraction. The text is centered
                // both ways in that box and wraps within its width.
                Rectangle rect = Control.ClientRectangle;
                rect.Inflate(-2, -2);
                rect.Size -=new Size(3, 3);
                StringFormat stringFormat      = StringFormat.GenericDefault;
                stringFormat.Alignment       = StringAlignment.Center;
                stringFormat.LineAlignment   = StringAlignment.Center;
                // The hint uses the font held by VisualManager.Instance and a fixed dark gray
                // brush.
                pe.Graphics.DrawString(
                    "Please use right-click to open context menu and add Panel. Or drag controls from Toolbox.", 
                    VisualManager.Instance.Font,
                    Brushes.DarkGray, rect, stringFormat);
            }
            // Reset after every paint pass, whether or not the hint was drawn.
            m_selectionFramePainted = false;
        }

        /// <summary>
        /// Returning true tells the design surface to pass the mouse message to the control itself,
        /// instead of treating it as a designer select or drag. That is how the tab's left and
        /// right scroll buttons stay clickable while designing. The point arrives in screen
        /// coordinates and is converted to tab client coordinates before it is tested against each
        /// button's Bounds.
        /// </summary>
        protected override bool GetHitTest(Point point)
        {
            Point client = Tab.PointToClient(point);

            // A hidden scroll button is skipped even if the point falls inside its bounds. Any
            // point outside both visible buttons falls back to the base designer's answer.
            if (Tab.m_leftScroll.Visible)
            {
                Rectangle rect = Tab.m_leftScroll.Bounds;
                if (rect.Contains(client))
                {
                    return true;
                }
            }
            
            if (Tab.m_rightScroll.Visible)
            {
                if (Tab.m_rightScroll.Bounds.Contains(client))
                {
                    return true;
                }
            }
            return base.GetHitTest(point);
        }

        /// <summary>
        /// Runs for every component the host is about to remove. Only when that component is this
        /// designer's own tab does it ask the tab's Ribbon to refresh its buttons. Because
        /// ComponentRemoving fires before removal, the tab and its Ribbon reference are still
        /// available at this point.
        /// </summary>
        private void m_changeService_ComponentRemoving(object sender, ComponentEventArgs e)
        {
            if (e.Component == this.Component)
            {
                ((RibbonTab)this.Component).Ribbon.RefreshButtons();
            }
        }
        
        /// <summary>
        /// Invoked on every initialized tab designer, since each one subscribes to the shared
        /// drop-down. The first guard ignores a cleared selection. The second leaves the pick to
        /// the designer stored in AssociatedObject by OnRibbonGroupGallery, so the layout is built
        /// into that designer's tab only.
        /// </summary>
        private void OnGallerySelectionChanged(object sender, EventArgs e)
        {
            if (m_GalleryDropDown.SelectedItem == null)
            {
                return;
            }

            if (m_GalleryDropDown.AssociatedObject != this)
            {
                return;
            }

            // The selected item is passed on unchanged; CreateRibbonPagePart checks it for null
            // again.
            CreateRibbonPagePart(m_GalleryDropDown.SelectedItem);            
        }

        /// <summary>
        /// Builds the layout named by the item text inside this tab. Each branch follows one
        /// pattern: create every part through the host, put the containers into init and suspended
        /// layout, nest the children, set sizes, images and texts, add the outer group panel to the
        /// tab, then end init and resume layout. The outer panel ends init first and resumes layout
        /// last. A null item returns at once, and text matching none of the fourteen keys builds
        /// nothing.
        /// </summary>
        private void CreateRibbonPagePart(RibbonGalleryItem galleryItem)
        {
            if (galleryItem == null)
                return;

            // GroupPanel 1: three large RibbonButtons side by side in a horizontal, fill-layout
            // group panel. Each button starts where the previous one ends, at x = 3, 90 and 177.
            // The widths add up as 3 + 87 + 87 + 88 = 265 of the panel's 270.
            if (galleryItem.Text == "GroupPanel 1")
            {
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonButton button = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));

                // BeginInit and SuspendLayout come before the children are added, so the children
                // and every property assignment land while the panel is still initializing. They
                // are paired with EndInit and ResumeLayout at the end of the branch.
                panel.BeginInit();
                panel.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(button1);
                panel.Controls.Add(button2);
                panel.FillLayout = true;
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(11, 91);
                panel.Size = new System.Drawing.Size(270, 85);
                panel.TabIndex = 14;
                panel.Text = "Ribbon Group Panel";
                // Large clip art, fetched by enum value from RibbonClipArt, is used for each
                // full-height button.
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(87, 63);
                button.TabIndex = 1;
                button.Text = "Ribbon Button";
                button1.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(90, 3);
                button1.Size = new System.Drawing.Size(87, 63);
                button1.TabIndex = 2;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(177, 3);
                button2.Size = new System.Drawing.Size(88, 63);
                button2.TabIndex = 3;
                button2.Text = "Ribbon Button";
                // The panel joins the tab while still in init state, which also triggers
                // Control_ControlAdded and a repaint of the tab. Init then ends before layout
                // resumes.
                Control.Controls.Add(panel);
                panel.EndInit();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 2")
            {
                // GroupPanel 2: the same geometry as GroupPanel 1, except that all three large
                // buttons are RibbonDropDownButtons; their text stays Ribbon Button.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonDropDownButton button = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button1 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button2 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));

                panel.BeginInit();
                panel.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(button1);
                panel.Controls.Add(button2);
                panel.FillLayout = true;
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(11, 91);
                panel.Size = new System.Drawing.Size(270, 85);
                panel.TabIndex = 14;
                panel.Text = "Ribbon Group Panel";
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(87, 63);
                button.TabIndex = 1;
                button.Text = "Ribbon Button";
                button1.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(90, 3);
                button1.Size = new System.Drawing.Size(87, 63);
                button1.TabIndex = 2;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(177, 3);
                button2.Size = new System.Drawing.Size(88, 63);
                button2.TabIndex = 3;
                button2.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel.ResumeLayout();
            }

            else if (galleryItem.Text == "GroupPanel 3")
            {
                // GroupPanel 3: a large drop-down button followed by four large RibbonButtons. All
                // five are 82 wide, at x = 3, 85, 167, 249 and 331, so the last ends at 413 inside
                // the 418-wide panel.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonDropDownButton button = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button4 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(button1);
                panel.Controls.Add(button2);
                panel.Controls.Add(button3);
                panel.Controls.Add(button4);
                panel.FillLayout = true;
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(87, 178);
                panel.Size = new System.Drawing.Size(418, 85);
                panel.TabIndex = 15;
                panel.Text = "Ribbon Group Panel";                          
                // AssociatedMenu is set to null, so the new drop-down button starts with no menu
                // attached.
                button.AssociatedMenu = null;
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(82, 63);
                button.TabIndex = 6;
                button.Text = "Drop Down Button";
                button1.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(85, 3);
                button1.Size = new System.Drawing.Size(82, 63);
                button1.TabIndex = 4;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(167, 3);
                button2.Size = new System.Drawing.Size(82, 63);
                button2.TabIndex = 5;
                button2.Text = "Ribbon Button";
                button3.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(249, 3);
                button3.Size = new System.Drawing.Size(82, 63);
                button3.TabIndex = 1;
                button3.Text = "Ribbon Button";
                button4.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button4.Location = new System.Drawing.Point(331, 3);
                button4.Size = new System.Drawing.Size(82, 63);
                button4.TabIndex = 2;
                button4.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 4")
            {
                // GroupPanel 4: one large button on the left and, beside it at x = 90, a
                // transparent RibbonLayoutPanel holding three small-image buttons stacked
                // vertically. Unlike GroupPanels 1 to 3, the outer panel does not set FillLayout;
                // only the nested stack does.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonButton button = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                // The nested panel gets its own BeginInit and SuspendLayout, so its three children
                // are added and sized within the same init window as the outer panel.
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(panel1);
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(194, 178);
                panel.Size = new System.Drawing.Size(227, 85);
                panel.TabIndex = 16;
                panel.Text = "Ribbon Group Panel";
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(97, 63);
                button.TabIndex = 1;
                button.Text = "Ribbon Button";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.Controls.Add(button3);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(90, 3);
                panel1.Size = new System.Drawing.Size(121, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                // Small clip art is used for the stacked buttons. The rows sit at y = 1, 21 and 41
                // with heights 20, 20 and 21, so the last row ends at 62 inside the nested panel's
                // 63-pixel height.
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 1);
                button1.Size = new System.Drawing.Size(117, 20);
                button1.TabIndex = 0;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 21);
                button2.Size = new System.Drawing.Size(117, 20);
                button2.TabIndex = 1;
                button2.Text = "Ribbon Button";
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 41);
                button3.Size = new System.Drawing.Size(117, 21);
                button3.TabIndex = 2;
                button3.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                // Init ends for the outer panel first and then for the nested panel. Layout
                // resumes for the nested panel first, so the outer panel resumes last.
                panel.EndInit();
                panel1.EndInit();
                panel1.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 5")
            {
                // GroupPanel 5: identical to GroupPanel 4 except that the large left button is a
                // RibbonDropDownButton.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonDropDownButton button = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(panel1);
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(194, 178);
                panel.Size = new System.Drawing.Size(227, 85);
                panel.TabIndex = 16;
                panel.Text = "Ribbon Group Panel";
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(97, 63);
                button.TabIndex = 1;
                button.Text = "Ribbon Button";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.Controls.Add(button3);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(90, 3);
                panel1.Size = new System.Drawing.Size(121, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 1);
                button1.Size = new System.Drawing.Size(117, 20);
                button1.TabIndex = 0;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 21);
                button2.Size = new System.Drawing.Size(117, 20);
                button2.TabIndex = 1;
                button2.Text = "Ribbon Button";
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 41);
                button3.Size = new System.Drawing.Size(117, 21);
                button3.TabIndex = 2;
                button3.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel1.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 6")
            {
                // GroupPanel 6: a large button followed by two transparent layout panels, each
                // stacking three small buttons. The first stack spans x = 89 to 199. The second
                // starts at 199 and is 112 wide, ending at 311 of the 316-wide group panel.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonButton button = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonLayoutPanel panel2 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button4 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button5 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button6 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                // All three containers, the outer panel and both stacks, enter init and suspended
                // layout before any child is added to them.
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel2.BeginInit();
                panel2.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(panel1);
                panel.Controls.Add(panel2);
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(138, 178);
                panel.Size = new System.Drawing.Size(316, 85);
                panel.TabIndex = 17;
                panel.Text = "Ribbon Group Panel";
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(86, 63);
                button.TabIndex = 1;
                button.Text = "Ribbon Button";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.Controls.Add(button3);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(89, 3);
                panel1.Size = new System.Drawing.Size(110, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 1);
                button1.Size = new System.Drawing.Size(108, 20);
                button1.TabIndex = 0;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 21);
                button2.Size = new System.Drawing.Size(108, 20);
                button2.TabIndex = 1;
                button2.Text = "Ribbon Button";
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 41);
                button3.Size = new System.Drawing.Size(108, 21);
                button3.TabIndex = 2;
                button3.Text = "Ribbon Button";
                panel2.BackColor = System.Drawing.Color.Transparent;
                panel2.Controls.Add(button4);
                panel2.Controls.Add(button5);
                panel2.Controls.Add(button6);
                panel2.FillLayout = true;
                panel2.Location = new System.Drawing.Point(199, 3);
                panel2.Size = new System.Drawing.Size(112, 63);
                panel2.TabIndex = 3;
                panel2.Text = "RibbonLayoutPanel1";
                button4.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button4.Location = new System.Drawing.Point(1, 1);
                button4.Size = new System.Drawing.Size(110, 20);
                button4.TabIndex = 0;
                button4.Text = "Ribbon Button";
                button5.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button5.Location = new System.Drawing.Point(1, 21);
                button5.Size = new System.Drawing.Size(110, 20);
                button5.TabIndex = 1;
                button5.Text = "Ribbon Button";
                button6.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button6.Location = new System.Drawing.Point(1, 41);
                button6.Size = new System.Drawing.Size(110, 21);
                button6.TabIndex = 2;
                button6.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel2.EndInit();
                // Both nested stacks resume layout before the outer panel, matching the order used
                // in the single-stack layouts.
                panel1.ResumeLayout();
                panel2.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 7")
            {
                // GroupPanel 7: the GroupPanel 6 layout, except that the large button and the
                // three buttons of the second stack are RibbonDropDownButtons; the first stack
                // keeps plain RibbonButtons.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonDropDownButton button = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonLayoutPanel panel2 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonDropDownButton button4 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button5 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button6 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel2.BeginInit();
                panel2.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(panel1);
                panel.Controls.Add(panel2);
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(138, 178);
                panel.Size = new System.Drawing.Size(316, 85);
                panel.TabIndex = 17;
                panel.Text = "Ribbon Group Panel";
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(86, 63);
                button.TabIndex = 1;
                button.Text = "Ribbon Button";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.Controls.Add(button3);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(89, 3);
                panel1.Size = new System.Drawing.Size(110, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 1);
                button1.Size = new System.Drawing.Size(108, 20);
                button1.TabIndex = 0;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 21);
                button2.Size = new System.Drawing.Size(108, 20);
                button2.TabIndex = 1;
                button2.Text = "Ribbon Button";
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 41);
                button3.Size = new System.Drawing.Size(108, 21);
                button3.TabIndex = 2;
                button3.Text = "Ribbon Button";
                panel2.BackColor = System.Drawing.Color.Transparent;
                panel2.Controls.Add(button4);
                panel2.Controls.Add(button5);
                panel2.Controls.Add(button6);
                panel2.FillLayout = true;
                panel2.Location = new System.Drawing.Point(199, 3);
                panel2.Size = new System.Drawing.Size(112, 63);
                panel2.TabIndex = 3;
                panel2.Text = "RibbonLayoutPanel1";
                button4.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button4.Location = new System.Drawing.Point(1, 1);
                button4.Size = new System.Drawing.Size(110, 20);
                button4.TabIndex = 0;
                button4.Text = "Ribbon Button";
                button5.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button5.Location = new System.Drawing.Point(1, 21);
                button5.Size = new System.Drawing.Size(110, 20);
                button5.TabIndex = 1;
                button5.Text = "Ribbon Button";
                button6.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button6.Location = new System.Drawing.Point(1, 41);
                button6.Size = new System.Drawing.Size(110, 21);
                button6.TabIndex = 2;
                button6.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel2.EndInit();
                panel1.ResumeLayout();
                panel2.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 8")
            {
                // GroupPanel 8: no large button. Two transparent layout panels, each stacking
                // three small RibbonButtons, sit side by side at x = 3 and 113. Here FillLayout is
                // set on the outer panel as well as on both stacks.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonLayoutPanel panel2 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button4 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button5 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel2.BeginInit();
                panel2.SuspendLayout();
                panel.Controls.Add(panel1);
                panel.Controls.Add(panel2);
                panel.FillLayout = true;
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(182, 178);
                panel.Size = new System.Drawing.Size(229, 85);
                panel.TabIndex = 18;
                panel.Text = "Ribbon Group Panel";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button);
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(3, 3);
                panel1.Size = new System.Drawing.Size(110, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                button.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(1, 1);
                button.Size = new System.Drawing.Size(108, 20);
                button.TabIndex = 0;
                button.Text = "Ribbon Button";
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 21);
                button1.Size = new System.Drawing.Size(108, 20);
                button1.TabIndex = 1;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 41);
                button2.Size = new System.Drawing.Size(108, 21);
                button2.TabIndex = 2;
                button2.Text = "Ribbon Button";
                panel2.BackColor = System.Drawing.Color.Transparent;
                panel2.Controls.Add(button3);
                panel2.Controls.Add(button4);
                panel2.Controls.Add(button5);
                panel2.FillLayout = true;
                panel2.Location = new System.Drawing.Point(113, 3);
                panel2.Size = new System.Drawing.Size(111, 63);
                panel2.TabIndex = 3;
                panel2.Text = "RibbonLayoutPanel1";
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 1);
                button3.Size = new System.Drawing.Size(109, 20);
                button3.TabIndex = 0;
                button3.Text = "Ribbon Button";
                button4.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button4.Location = new System.Drawing.Point(1, 21);
                button4.Size = new System.Drawing.Size(109, 20);
                button4.TabIndex = 1;
                button4.Text = "Ribbon Button";
                button5.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button5.Location = new System.Drawing.Point(1, 41);
                button5.Size = new System.Drawing.Size(109, 21);
                button5.TabIndex = 2;
                button5.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel2.EndInit();
                panel1.ResumeLayout();
                panel2.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 9")
            {
                // GroupPanel 9: the GroupPanel 8 layout with all six stacked buttons created as
                // RibbonDropDownButtons.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonDropDownButton button = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button1 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button2 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonLayoutPanel panel2 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonDropDownButton button3 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button4 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button5 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel2.BeginInit();
                panel2.SuspendLayout();
                panel.Controls.Add(panel1);
                panel.Controls.Add(panel2);
                panel.FillLayout = true;
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(182, 178);
                panel.Size = new System.Drawing.Size(229, 85);
                panel.TabIndex = 18;
                panel.Text = "Ribbon Group Panel";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button);
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(3, 3);
                panel1.Size = new System.Drawing.Size(110, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                button.Image= RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(1, 1);
                button.Size = new System.Drawing.Size(108, 20);
                button.TabIndex = 0;
                button.Text = "Ribbon Button";
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 21);
                button1.Size = new System.Drawing.Size(108, 20);
                button1.TabIndex = 1;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 41);
                button2.Size = new System.Drawing.Size(108, 21);
                button2.TabIndex = 2;
                button2.Text = "Ribbon Button";
                panel2.BackColor = System.Drawing.Color.Transparent;
                panel2.Controls.Add(button3);
                panel2.Controls.Add(button4);
                panel2.Controls.Add(button5);
                panel2.FillLayout = true;
                panel2.Location = new System.Drawing.Point(113, 3);
                panel2.Size = new System.Drawing.Size(111, 63);
                panel2.TabIndex = 3;
                panel2.Text = "RibbonLayoutPanel1";
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 1);
                button3.Size = new System.Drawing.Size(109, 20);
                button3.TabIndex = 0;
                button3.Text = "Ribbon Button";
                button4.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button4.Location = new System.Drawing.Point(1, 21);
                button4.Size = new System.Drawing.Size(109, 20);
                button4.TabIndex = 1;
                button4.Text = "Ribbon Button";
                button5.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button5.Location = new System.Drawing.Point(1, 41);
                button5.Size = new System.Drawing.Size(109, 21);
                button5.TabIndex = 2;
                button5.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel2.EndInit();
                panel1.ResumeLayout();
                panel2.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 10")
            {
                // GroupPanel 10: three large buttons at x = 3, 84 and 165, each 81 wide, then a
                // layout panel at x = 246 stacking three small buttons. 246 + 109 = 355 leaves 6
                // pixels of the 361-wide panel.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonButton button = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button4 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button5 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(button1);
                panel.Controls.Add(button2);
                panel.Controls.Add(panel1);
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(116, 178);
                panel.Name = "RibbonGroupPanel14";
                panel.Size = new System.Drawing.Size(361, 85);
                panel.TabIndex = 27;
                panel.Text = "Ribbon Group Panel";
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(81, 63);
                button.TabIndex = 3;
                button.Text = "Ribbon Button";
                button1.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(84, 3);
                button1.Size = new System.Drawing.Size(81, 63);
                button1.TabIndex = 4;
                button1.Text = "Ribbon Button";
                button2.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(165, 3);
                button2.Size = new System.Drawing.Size(81, 63);
                button2.TabIndex = 1;
                button2.Text = "Ribbon Button";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button3);
                panel1.Controls.Add(button4);
                panel1.Controls.Add(button5);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(246, 3);
                panel1.Size = new System.Drawing.Size(109, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 1);
                button3.Size = new System.Drawing.Size(107, 20);
                button3.TabIndex = 0;
                button3.Text = "Ribbon Button";
                button4.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button4.Location = new System.Drawing.Point(1, 21);
                button4.Size = new System.Drawing.Size(107, 20);
                button4.TabIndex = 1;
                button4.Text = "Ribbon Button";
                button5.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button5.Location = new System.Drawing.Point(1, 41);
                button5.Size = new System.Drawing.Size(107, 21);
                button5.TabIndex = 2;
                button5.Text = "Ribbon Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel1.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 11")
            {
                // GroupPanel 11: a 136-wide stack of three small drop-down buttons comes first.
                // Two large drop-down buttons follow at x = 139 and 214, each 75 wide, ending at
                // 289 of the 295-wide panel.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonDropDownButton button = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button1 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button2 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button3 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonDropDownButton button4 = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                
                panel.BeginInit();
                panel.SuspendLayout();
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel.Controls.Add(panel1);
                panel.Controls.Add(button3);
                panel.Controls.Add(button4);
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(149, 178);
                panel.Size = new System.Drawing.Size(295, 85);
                panel.TabIndex = 25;
                panel.Text = "Ribbon Group Panel";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button);
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(3, 3);
                panel1.Size = new System.Drawing.Size(136, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel1";
                // Every drop-down button in this layout, stacked or large, starts with
                // AssociatedMenu set to null.
                button.AssociatedMenu = null;
                button.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(1, 1);
                button.Size = new System.Drawing.Size(134, 20);
                button.TabIndex = 2;
                button.Text = "Drop Down Button";
                button1.AssociatedMenu = null;
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 21);
                button1.Size = new System.Drawing.Size(134, 20);
                button1.TabIndex = 1;
                button1.Text = "Drop Down Button";
                button2.AssociatedMenu = null;
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 41);
                button2.Size = new System.Drawing.Size(134, 21);
                button2.TabIndex = 0;
                button2.Text = "Drop Down Button";
                button3.AssociatedMenu = null;
                button3.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(139, 3);
                button3.Size = new System.Drawing.Size(75, 63);
                button3.TabIndex = 3;
                button3.Text = "Drop Down Button";
                button4.AssociatedMenu = null;
                button4.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button4.Location = new System.Drawing.Point(214, 3);
                button4.Size = new System.Drawing.Size(75, 63);
                button4.TabIndex = 4;
                button4.Text = "Drop Down Button";
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel1.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 12")
            {
                // GroupPanel 12: one large drop-down button and, at x = 87, a narrow 32-wide stack
                // of three small RibbonButtons that get images but no Text here. 87 + 32 = 119
                // leaves 5 pixels of the 124-wide panel.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonLayoutPanel panel1 = (RibbonLayoutPanel)m_host.CreateComponent(typeof(RibbonLayoutPanel));
                RibbonDropDownButton button = (RibbonDropDownButton)m_host.CreateComponent(typeof(RibbonDropDownButton));
                RibbonButton button1 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button2 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));
                RibbonButton button3 = (RibbonButton)m_host.CreateComponent(typeof(RibbonButton));

                panel.BeginInit();
                panel.SuspendLayout();
                panel1.BeginInit();
                panel1.SuspendLayout();
                panel.Controls.Add(button);
                panel.Controls.Add(panel1);
                panel.LayoutType = RibbonLayoutType.Horizontal;
                panel.Location = new System.Drawing.Point(234, 178);
                panel.Size = new System.Drawing.Size(124, 85);
                panel.TabIndex = 22;
                panel.Text = "Ribbon Group Panel";
                button.AssociatedMenu = null;
                button.Image = RibbonClipArt.GetClipArtImage(RibbonClipArtType.AccessFormDatasheet);
                button.Location = new System.Drawing.Point(3, 3);
                button.Size = new System.Drawing.Size(84, 63);
                button.TabIndex = 3;
                button.Text = "Drop Down Button";
                panel1.BackColor = System.Drawing.Color.Transparent;
                panel1.Controls.Add(button1);
                panel1.Controls.Add(button2);
                panel1.Controls.Add(button3);
                panel1.FillLayout = true;
                panel1.Location = new System.Drawing.Point(87, 3);
                panel1.Size = new System.Drawing.Size(32, 63);
                panel1.TabIndex = 2;
                panel1.Text = "RibbonLayoutPanel11";
                // Each stacked button is 30 wide at x = 1, inside the 32-wide stack.
                button1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button1.Location = new System.Drawing.Point(1, 1);
                button1.Size = new System.Drawing.Size(30, 20);
                button1.TabIndex = 2;
                button2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button2.Location = new System.Drawing.Point(1, 21);
                button2.Size = new System.Drawing.Size(30, 20);
                button2.TabIndex = 1;
                button3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                button3.Location = new System.Drawing.Point(1, 41);
                button3.Size = new System.Drawing.Size(30, 21);
                button3.TabIndex = 0;
                Control.Controls.Add(panel);
                panel.EndInit();
                panel1.EndInit();
                panel1.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 13")
            {
                // GroupPanel 13: unlike GroupPanels 1 to 12, the outer panel uses
                // RibbonLayoutType.Free. A combo box sits at (9, 9), and two button groups sit
                // below it at (9, 38) and (114, 38).
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonComboBox combobox = (RibbonComboBox)m_host.CreateComponent(typeof(RibbonComboBox));
                RibbonButtonGroup group = (RibbonButtonGroup)m_host.CreateComponent(typeof(RibbonButtonGroup));
                RibbonButtonGroupItem groupItem = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem1 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem2 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem3 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroup group1 = (RibbonButtonGroup)m_host.CreateComponent(typeof(RibbonButtonGroup));
                RibbonButtonGroupItem groupItem4 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem5 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem6 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));

                panel.BeginInit();
                panel.SuspendLayout();
                // Only the outer panel and the two button groups enter init and suspended layout;
                // the combo box and the group items do not.
                group.BeginInit();
                group.SuspendLayout();
                group1.BeginInit();
                group1.SuspendLayout();
                panel.Controls.Add(combobox);
                panel.Controls.Add(group);
                panel.Controls.Add(group1);
                panel.LayoutType = RibbonLayoutType.Free;
                panel.Location = new System.Drawing.Point(196, 178);
                panel.Size = new System.Drawing.Size(200, 85);
                panel.TabIndex = 23;
                panel.Text = "Ribbon Group Panel";
                combobox.BackColor = System.Drawing.Color.Transparent;
                combobox.Location = new System.Drawing.Point(9, 9);
                combobox.Size = new System.Drawing.Size(178, 23);
                combobox.TabIndex = 1;
                combobox.Text = "Ribbon TextBox";
                // The first group holds four items, each 25 wide, at x = 1, 26, 51 and 76. 76 + 25
                // = 101 fits inside the 102-wide group.
                group.Controls.Add(groupItem);
                group.Controls.Add(groupItem1);
                group.Controls.Add(groupItem2);
                group.Controls.Add(groupItem3);
                group.FillLayout = true;
                group.LayoutType = RibbonLayoutType.Horizontal;
                group.Location = new System.Drawing.Point(9, 38);
                group.Size = new System.Drawing.Size(102, 23);
                group.TabIndex = 2;
                group.Text = "RibbonButtonGroup1";
                groupItem.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                // Across the group, LeftEdge is true only on the first item and RightEdge only on
                // the last, marking the group's two outer ends. Every item is selectable and
                // starts unselected.
                groupItem.ImageAlign = ImageAlignment.Left;
                groupItem.LeftEdge = true;
                groupItem.Location = new System.Drawing.Point(1, 1);
                groupItem.RightEdge = false;
                groupItem.Selectable = true;
                groupItem.Selected = false;
                groupItem.Size = new System.Drawing.Size(25, 21);
                groupItem.TabIndex = 3;
                groupItem1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem1.ImageAlign = ImageAlignment.Left;
                groupItem1.LeftEdge = false;
                groupItem1.Location = new System.Drawing.Point(26, 1);
                groupItem1.RightEdge = false;
                groupItem1.Selectable = true;
                groupItem1.Selected = false;
                groupItem1.Size = new System.Drawing.Size(25, 21);
                groupItem1.TabIndex = 2;
                groupItem2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem2.ImageAlign = ImageAlignment.Left;
                groupItem2.LeftEdge = false;
                groupItem2.Location = new System.Drawing.Point(51, 1);
                groupItem2.RightEdge = false;
                groupItem2.Selectable = true;
                groupItem2.Selected = false;
                groupItem2.Size = new System.Drawing.Size(25, 21);
                groupItem2.TabIndex = 1;
                groupItem3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem3.ImageAlign = ImageAlignment.Left;
                groupItem3.LeftEdge = false;
                groupItem3.Location = new System.Drawing.Point(76, 1);
                groupItem3.RightEdge = true;
                groupItem3.Selectable = true;
                groupItem3.Selected = false;
                groupItem3.Size = new System.Drawing.Size(25, 21);
                groupItem3.TabIndex = 0;
                // The second group holds three 24-wide items at x = 1, 25 and 49, ending at 73
                // inside its 74 width. It starts at x = 114, three pixels after the first group
                // ends at 9 + 102 = 111.
                group1.Controls.Add(groupItem4);
                group1.Controls.Add(groupItem5);
                group1.Controls.Add(groupItem6);
                group1.FillLayout = true;
                group1.LayoutType = RibbonLayoutType.Horizontal;
                group1.Location = new System.Drawing.Point(114, 38);
                group1.Size = new System.Drawing.Size(74, 23);
                group1.TabIndex = 3;
                group1.Text = "RibbonButtonGroup2";
                groupItem4.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem4.ImageAlign = ImageAlignment.Left;
                groupItem4.LeftEdge = true;
                groupItem4.Location = new System.Drawing.Point(1, 1);
                groupItem4.RightEdge = false;
                groupItem4.Selectable = true;
                groupItem4.Selected = false;
                groupItem4.Size = new System.Drawing.Size(24, 21);
                groupItem4.TabIndex = 3;
                groupItem5.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem5.ImageAlign = ImageAlignment.Left;
                groupItem5.LeftEdge = false;
                groupItem5.Location = new System.Drawing.Point(25, 1);
                groupItem5.RightEdge = false;
                groupItem5.Selectable = true;
                groupItem5.Selected = false;
                groupItem5.Size = new System.Drawing.Size(24, 21);
                groupItem5.TabIndex = 2;
                groupItem6.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem6.ImageAlign = ImageAlignment.Left;
                groupItem6.LeftEdge = false;
                groupItem6.Location = new System.Drawing.Point(49, 1);
                groupItem6.RightEdge = true;
                groupItem6.Selectable = true;
                groupItem6.Selected = false;
                groupItem6.Size = new System.Drawing.Size(24, 21);
                groupItem6.TabIndex = 1;
                // The outer panel is added to the tab before any EndInit call, as in the other
                // layouts.
                Control.Controls.Add(panel);
                // Both button groups leave init state after the outer panel.
                panel.EndInit();
                group.EndInit();
                group1.EndInit();
                group.ResumeLayout();
                group1.ResumeLayout();
                panel.ResumeLayout();
            }
            else if (galleryItem.Text == "GroupPanel 14")
            {
                // GroupPanel 14: the GroupPanel 13 arrangement without the combo box. The top row
                // becomes a third button group of seven items at (9, 9), above a four-item group
                // and a three-item group placed as in GroupPanel 13.
                RibbonGroupPanel panel = (RibbonGroupPanel)m_host.CreateComponent(typeof(RibbonGroupPanel));
                RibbonComboBox combobox = (RibbonComboBox)m_host.CreateComponent(typeof(RibbonComboBox));
                RibbonButtonGroup group = (RibbonButtonGroup)m_host.CreateComponent(typeof(RibbonButtonGroup));
                RibbonButtonGroupItem groupItem = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem1 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem2 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem3 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem4 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem5 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem6 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroup group1 = (RibbonButtonGroup)m_host.CreateComponent(typeof(RibbonButtonGroup));
                RibbonButtonGroupItem groupItem7 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem8 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem9 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem10 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroup group2 = (RibbonButtonGroup)m_host.CreateComponent(typeof(RibbonButtonGroup));
                RibbonButtonGroupItem groupItem11 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem12 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                RibbonButtonGroupItem groupItem13 = (RibbonButtonGroupItem)m_host.CreateComponent(typeof(RibbonButtonGroupItem));
                // Four containers, the outer panel and three button groups, enter init and
                // suspended layout before any child is added.
                panel.BeginInit();
                panel.SuspendLayout();
                group.BeginInit();
                group.SuspendLayout();
                group1.BeginInit();
                group1.SuspendLayout();
                group2.BeginInit();
                group2.SuspendLayout();
                panel.Controls.Add(group);
                panel.Controls.Add(group1);
                panel.Controls.Add(group2);
                panel.LayoutType = RibbonLayoutType.Free;
                panel.Location = new System.Drawing.Point(196, 178);
                panel.Size = new System.Drawing.Size(200, 85);
                panel.TabIndex = 24;
                panel.Text = "Ribbon Group Panel";
                // The seven items step by 25 from x = 1 to 151. The last is 27 wide, so it ends at
                // 151 + 27 = 178 inside the 179-wide group.
                group.Controls.Add(groupItem);
                group.Controls.Add(groupItem1);
                group.Controls.Add(groupItem2);
                group.Controls.Add(groupItem3);
                group.Controls.Add(groupItem4);
                group.Controls.Add(groupItem5);
                group.Controls.Add(groupItem6);
                group.FillLayout = true;
                group.LayoutType = RibbonLayoutType.Horizontal;
                group.Location = new System.Drawing.Point(9, 9);
                group.Name = "RibbonButtonGroup5";
                group.Size = new System.Drawing.Size(179, 23);
                group.TabIndex = 4;
                group.Text = "RibbonButtonGroup1";
                groupItem.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem.ImageAlign = ImageAlignment.Left;
                groupItem.LeftEdge = true;
                groupItem.Location = new System.Drawing.Point(1, 1);
                groupItem.RightEdge = false;
                groupItem.Selectable = true;
                groupItem.Selected = false;
                groupItem.Size = new System.Drawing.Size(25, 21);
                groupItem.TabIndex = 3;
                groupItem1.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem1.ImageAlign = ImageAlignment.Left;
                groupItem1.LeftEdge = false;
                groupItem1.Location = new System.Drawing.Point(26, 1);
                groupItem1.RightEdge = false;
                groupItem1.Selectable = true;
                groupItem1.Selected = false;
                groupItem1.Size = new System.Drawing.Size(25, 21);
                groupItem1.TabIndex = 2;
                groupItem2.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem2.ImageAlign = ImageAlignment.Left;
                groupItem2.LeftEdge = false;
                groupItem2.Location = new System.Drawing.Point(51, 1);
                groupItem2.RightEdge = false;
                groupItem2.Selectable = true;
                groupItem2.Selected = false;
                groupItem2.Size = new System.Drawing.Size(25, 21);
                groupItem2.TabIndex = 4;
                groupItem3.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem3.ImageAlign = ImageAlignment.Left;
                groupItem3.LeftEdge = false;
                groupItem3.Location = new System.Drawing.Point(76, 1);
                groupItem3.RightEdge = false;
                groupItem3.Selectable = true;
                groupItem3.Selected = false;
                groupItem3.Size = new System.Drawing.Size(25, 21);
                groupItem3.TabIndex = 6;
                groupItem4.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem4.ImageAlign = ImageAlignment.Left;
                groupItem4.LeftEdge = false;
                groupItem4.Location = new System.Drawing.Point(101, 1);
                groupItem4.RightEdge = false;
                groupItem4.Selectable = true;
                groupItem4.Selected = false;
                groupItem4.Size = new System.Drawing.Size(25, 21);
                groupItem4.TabIndex = 5;
                groupItem5.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem5.ImageAlign = ImageAlignment.Left;
                groupItem5.LeftEdge = false;
                groupItem5.Location = new System.Drawing.Point(126, 1);
                groupItem5.RightEdge = false;
                groupItem5.Selectable = true;
                groupItem5.Selected = false;
                groupItem5.Size = new System.Drawing.Size(25, 21);
                groupItem5.TabIndex = 1;
                groupItem6.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem6.ImageAlign = ImageAlignment.Left;
                groupItem6.LeftEdge = false;
                groupItem6.Location = new System.Drawing.Point(151, 1);
                groupItem6.RightEdge = true;
                groupItem6.Selectable = true;
                groupItem6.Selected = false;
                groupItem6.Size = new System.Drawing.Size(27, 21);
                groupItem6.TabIndex = 0;
                // Second row, left: four 25-wide items with the same geometry and edge flags as
                // the first group of GroupPanel 13.
                group1.Controls.Add(groupItem7);
                group1.Controls.Add(groupItem8);
                group1.Controls.Add(groupItem9);
                group1.Controls.Add(groupItem10);
                group1.FillLayout = true;
                group1.LayoutType = RibbonLayoutType.Horizontal;
                group1.Location = new System.Drawing.Point(9, 38);
                group1.Size = new System.Drawing.Size(102, 23);
                group1.TabIndex = 2;
                group1.Text = "RibbonButtonGroup1";
                groupItem7.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem7.ImageAlign = ImageAlignment.Left;
                groupItem7.LeftEdge = true;
                groupItem7.Location = new System.Drawing.Point(1, 1);
                groupItem7.RightEdge = false;
                groupItem7.Selectable = true;
                groupItem7.Selected = false;
                groupItem7.Size = new System.Drawing.Size(25, 21);
                groupItem7.TabIndex = 3;
                groupItem8.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem8.ImageAlign = ImageAlignment.Left;
                groupItem8.LeftEdge = false;
                groupItem8.Location = new System.Drawing.Point(26, 1);
                groupItem8.RightEdge = false;
                groupItem8.Selectable = true;
                groupItem8.Selected = false;
                groupItem8.Size = new System.Drawing.Size(25, 21);
                groupItem8.TabIndex = 2;
                groupItem9.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem9.ImageAlign = ImageAlignment.Left;
                groupItem9.LeftEdge = false;
                groupItem9.Location = new System.Drawing.Point(51, 1);
                groupItem9.RightEdge = false;
                groupItem9.Selectable = true;
                groupItem9.Selected = false;
                groupItem9.Size = new System.Drawing.Size(25, 21);
                groupItem9.TabIndex = 1;
                groupItem10.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem10.ImageAlign = ImageAlignment.Left;
                groupItem10.LeftEdge = false;
                groupItem10.Location = new System.Drawing.Point(76, 1);
                groupItem10.RightEdge = true;
                groupItem10.Selectable = true;
                groupItem10.Selected = false;
                groupItem10.Size = new System.Drawing.Size(25, 21);
                groupItem10.TabIndex = 0;
                // Second row, right: three 24-wide items in a group at x = 114, matching the
                // second group of GroupPanel 13.
                group2.Controls.Add(groupItem11);
                group2.Controls.Add(groupItem12);
                group2.Controls.Add(groupItem13);
                group2.FillLayout = true;
                group2.LayoutType = RibbonLayoutType.Horizontal;
                group2.Location = new System.Drawing.Point(114, 38);
                group2.Name = "RibbonButtonGroup4";
                group2.Size = new System.Drawing.Size(74, 23);
                group2.TabIndex = 3;
                group2.Text = "RibbonButtonGroup2";
                groupItem11.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem11.ImageAlign = ImageAlignment.Left;
                groupItem11.LeftEdge = true;
                groupItem11.Location = new System.Drawing.Point(1, 1);
                groupItem11.RightEdge = false;
                groupItem11.Selectable = true;
                groupItem11.Selected = false;
                groupItem11.Size = new System.Drawing.Size(24, 21);
                groupItem11.TabIndex = 3;
                groupItem12.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem12.ImageAlign = ImageAlignment.Left;
                groupItem12.LeftEdge = false;
                groupItem12.Location = new System.Drawing.Point(25, 1);
                groupItem12.RightEdge = false;
                groupItem12.Selectable = true;
                groupItem12.Selected = false;
                groupItem12.Size = new System.Drawing.Size(24, 21);
                groupItem12.TabIndex = 2;
                groupItem13.Image = RibbonClipArt.GetClipArtImageSmall(RibbonClipArtSmallType.AccessFormDatasheet);
                groupItem13.ImageAlign = ImageAlignment.Left;
                groupItem13.LeftEdge = false;
                groupItem13.Location = new System.Drawing.Point(49, 1);
                groupItem13.RightEdge = true;
                groupItem13.Selectable = true;
                groupItem13.Selected = false;
                groupItem13.Size = new System.Drawing.Size(24, 21);
                groupItem13.TabIndex = 1;
                Control.Controls.Add(panel);
                // All three button groups leave init state after the outer panel.
                panel.EndInit();
                group.EndInit();
                group1.EndInit();
                group2.EndInit();
                group.ResumeLayout();
                group1.ResumeLayout();
                group2.ResumeLayout();
                panel.ResumeLayout();
            }
        }

        /// <summary>
        /// Hides the shared gallery popup on any selection change on the design surface, so it does
        /// not stay open after the user clicks elsewhere. Before the gallery verb is first used the
        /// panel does not exist, and nothing happens.
        /// </summary>
        void SelectionService_SelectionChanged(object sender, EventArgs e)
        {
            if (m_panel != null)
            {
                m_panel.Hide();
            }
        }

        /// <summary>
        /// After the base handling, each visible scroll button is set back to ControlState.Default.
        /// GetHitTest lets mouse input reach those buttons, and this step returns them to their
        /// default state once the pointer leaves the tab's design surface.
        /// </summary>
        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();
            if (Tab.m_leftScroll.Visible)
            {
                Tab.m_leftScroll.SetState(ControlState.Default, true);
            }
            if (Tab.m_rightScroll.Visible)
            {
                Tab.m_rightScroll.SetState(ControlState.Default, true);
            }
 
        }

        /// <summary>
        /// Returns the list built in Initialize; before Initialize runs, the field is still null.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                return m_Verbs;
            }
        }
        
        /// <summary>
        /// The designed control cast to RibbonTab. The explicit cast throws InvalidCastException if
        /// the designer is attached to any other control type. GetHitTest and OnMouseLeave read the
        /// scroll buttons through this property.
        /// </summary>
        public RibbonTab Tab
        {
            get
            {
                return (RibbonTab)this.Control;
            }
        }

        /// <summary>
        /// The getter always reports false, so no grid is drawn on the tab. The setter still
        /// forwards to the base, but whatever it stores has no effect on this getter.
        /// </summary>
        protected override bool DrawGrid
        {
            get
            {
                return false;
            }
            set
            {
                base.DrawGrid = value;
            }
        }

        /// <summary>
        /// Only the Visible flag is returned. With no Moveable or sizing flags, the tab gets no
        /// move handle or resize grips on the design surface, although it can still be selected.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                return SelectionRules.Visible;
            }
        }
    }
}
