/*
 * Provides design-time support for the picture list control. Initialize captures the designer
 * services and the hosted control and builds a help button. WndProc then routes mouse messages to
 * that button, to the control itself when the pointer is over an item, or to the standard designer
 * handling. A gallery of preset styles, filled in the constructor, writes the chosen style back to
 * the control. The Edit Items verb opens the Items property's type editor inside a designer
 * transaction, using the nested context class and this designer as the editor service. Verbs and
 * SelectionRules walk the parent chain for a ContainerPanel, so a locked panel restricts the
 * control and exposes a lock/unlock verb.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Represents the PectureList designer that is used at design time
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class PictureListDesigner :
        System.Windows.Forms.Design.ControlDesigner,
        System.Windows.Forms.Design.IWindowsFormsEditorService,
        System.IServiceProvider,
        IDesignerStyleManager
    {

        #region Constructors (1) 

        /// <summary>
        /// Builds five preset styles for the gallery: the default; a small variant with 16-pixel
        /// borders, 24 by 24 images and a 48-pixel text height; a variant without image borders;
        /// and two with yellow selection, one of them also borderless. The selection handler reads
        /// the chosen item's Tag as a PictureListStyle.
        /// </summary>
        public PictureListDesigner()
        {

            m_PictureListGallery = new PictureListPopup();

            PictureListStyle oItemStyle1 = new PictureListStyle();

            PictureListStyle oItemStyle2 = new PictureListStyle();
            oItemStyle2.ListStyle.SelectionBackColor = System.Drawing.Color.Yellow;
            oItemStyle2.ListStyle.SelectionBorderColor = System.Drawing.Color.Yellow;

            PictureListStyle oItemStyle4 = new PictureListStyle();
            oItemStyle4.ListStyle.SelectionBackColor = System.Drawing.Color.Yellow;
            oItemStyle4.ListStyle.SelectionBorderColor = System.Drawing.Color.Yellow;
            oItemStyle4.ListStyle.ImageBorderStyle = BorderStyle.None;

            PictureListStyle oItemStyle3 = new PictureListStyle();
            oItemStyle3.ListStyle.ImageBorderStyle = BorderStyle.None;

            PictureListStyle oItemStyle5 = new PictureListStyle();
            oItemStyle5.ListStyle.ItemSize.Border.X = 16;
            oItemStyle5.ListStyle.ItemSize.Border.Y = 16;
            oItemStyle5.ListStyle.ItemSize.ImageHeight = 24;
            oItemStyle5.ListStyle.ItemSize.ImageWidth = 24;
            oItemStyle5.ListStyle.ItemSize.TextHeight = 48;

            oItemStyle5.ListStyle.ImageBorderStyle = BorderStyle.None;

            m_PictureListGallery.Items.Add(new PictureListItem("Default", null, true, oItemStyle1));
            m_PictureListGallery.Items.Add(new PictureListItem("Default Small", null, true, oItemStyle5));
            m_PictureListGallery.Items.Add(new PictureListItem("Default Simple", null, true, oItemStyle3));
            m_PictureListGallery.Items.Add(new PictureListItem("Yellow", null, true, oItemStyle2));
            m_PictureListGallery.Items.Add(new PictureListItem("Yellow Simple", null, true, oItemStyle4));

            m_PictureListGallery.SelectionChanged += new System.EventHandler(OnPictureListGallerySelectionChanged);

            m_PictureListGallery.ShowHeader = true;
            m_PictureListGallery.HeaderText = "Select style for PictureList";
            // The verb collection is created here so that it exists before Verbs is first read;
            // the Verbs getter later adds or swaps the lock verb on this same collection.
            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add(new DesignerVerb("Edit Items", new EventHandler(OnAddItems)));

        }

        #endregion Constructors 

        #region Methods 

        /// <summary>
        /// Handles the theme menu commands built in Initialize and ignores any sender that is not
        /// an ActionMenuItem. ThemeType selects which enum to parse, and Tag must hold the name of
        /// a member of that enum, or Enum.Parse throws. The change is bracketed by
        /// OnComponentChanging and OnComponentChanged on the list so the host registers it. If
        /// ThemeType matches neither enum, only the two notifications are raised.
        /// </summary>
        public void ApplyStyle(object sender, EventArgs e)
        {
            ObriRex.EntrySet.Design.ActionMenuItem oMenuItem = sender as
                ObriRex.EntrySet.Design.ActionMenuItem;
            if (oMenuItem == null)
                return;

            IComponentChangeService oChangeSvc = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            oChangeSvc.OnComponentChanging(m_List, null);

            if (oMenuItem.ThemeType == typeof(PictureListViewModeTheme).ToString())
            {
                m_StyleManager.ApplyStyle(m_List, (PictureListViewModeTheme)Enum.Parse(typeof(PictureListViewModeTheme), oMenuItem.Tag.ToString()));
            }
            else if (oMenuItem.ThemeType == typeof(PictureListColorStyleTheme).ToString())
            {
                m_StyleManager.ApplyStyle(m_List, (PictureListColorStyleTheme)Enum.Parse(typeof(PictureListColorStyleTheme), oMenuItem.Tag.ToString()));
            }

            oChangeSvc.OnComponentChanged(m_List, null, null, null);
        }

        /// <summary>
        /// Captures the selection service, the designer host and the hosted PictureList, which the
        /// message handling and verbs depend on, so those fields stay null until this runs. Theme
        /// commands are added only while RuntimeEngine.EvalEnd is false, while the help and about
        /// entries are always added. The help button is created here but is attached to the list
        /// only on a mouse move.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            m_List = (PictureList)Control;

            System.Collections.Generic.List<HelpMeItem> list = new System.Collections.Generic.List<HelpMeItem>();

            if (!RuntimeEngine.EvalEnd)
            {
                m_StyleManager.CreateHelpMeMenuCommands(list, "Color Scheme", this, typeof(PictureListColorStyleTheme));
                m_StyleManager.CreateHelpMeMenuCommands(list, "View Mode", this, typeof(PictureListViewModeTheme));
            }

            list.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            list.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            list.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            list.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            list.Add(new HelpMeItem("Help", "Request Support", "", null));
            list.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            list.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("PictureList", list, 170);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        /// <summary>
        /// Routes messages in three stages. First, the help button sees mouse moves, left-button
        /// releases and mouse leaves. Next, mouse messages for the list's own window that fall on
        /// an item go to the control as they would at run time. Finally, scroll bar messages bypass
        /// the designer and everything else goes to the base designer. Any exception is swallowed
        /// so it does not propagate out of this method.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                if (m.Msg == WM_MOUSEMOVE)
                {
                    // The button is attached at the list's bottom-left corner, 16 pixels above its
                    // lower edge, and is re-attached whenever an earlier mouse leave has removed
                    // it.
                    if (!m_List.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_List.Height - 16;
                        m_List.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }

                    m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
                }


                else if (m.Msg == WM_LBUTTONUP)
                    m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    // On mouse leave the button is detached only when DoMouseMove returns false
                    // for the current cursor position.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position))
                        m_List.Controls.Remove(m_HelpMeButtonCtrl);
                }

                if (m.HWnd == this.Control.Handle)
                {
                    // Mouse leave on the list itself gets default window processing and is never
                    // passed to the base designer.
                    if (m.Msg == WM_MOUSELEAVE)
                    {
                        this.DefWndProc(ref m);
                        return;
                    }

                    // For client-area mouse messages LParam holds the client coordinates, low word x
                    // and high word y, which the Point(int) constructor splits.
                    System.Drawing.Point point = new System.Drawing.Point(unchecked((int)m.LParam.ToInt64()));

                    // it the location is on an item, forward the messages to the
                    // target picturlist otherwise fall back to the base method
                    if (m.Msg >= WM_MOUSEMOVE && m.Msg <= 0x0209 && this.PictureList.GetItemAtPoint(point) != null)
                    {
                        // For mouse messages from WM_MOUSEMOVE up to 0x0209 that fall on an item,
                        // the control's default processing runs first and then the base
                        // designer's, so the item reacts on the design surface.
                        this.DefWndProc(ref m);
                        base.WndProc(ref m);

                        // After a left-button release, the Style property is reported as changing
                        // and then as changed, with the control's current style as the new value;
                        // a failure in either call is ignored on its own.
                        if (m.Msg == WM_LBUTTONUP)
                        {
                            try
                            {
                                this.RaiseComponentChanging(TypeDescriptor.GetProperties(Control)["Style"]);
                            }
                            catch
                            { }

                            try
                            {
                                this.RaiseComponentChanged(TypeDescriptor.GetProperties(Control)["Style"], null, this.PictureList.Style);
                            }
                            catch { }
                        }

                        return;
                    }
                }

                // The scroll bar is a child window; its messages get default processing only, so
                // it can be operated directly on the design surface.
                System.Windows.Forms.Control scrollbar = m_List.ScrollBar;
                if (scrollbar != null)
                {
                    if (m.HWnd == scrollbar.Handle)
                    {
                        // do not forward messages to the controldesigner even if the target is a child
                        this.DefWndProc(ref m);
                        return;
                    }
                }

                base.WndProc(ref m);
            }
            catch { }

        }

        /// <summary>
        /// Both drop-down members do nothing, so an editor that uses the drop-down path shows
        /// nothing, while ShowDialog simply shows the form modally.
        /// </summary>
        public void DropDownControl(System.Windows.Forms.Control control)
        {
        }

        public void CloseDropDown()
        {
        }

        public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form dialog)
        {
            return dialog.ShowDialog();
        }

        /// <summary>
        /// Answers IWindowsFormsEditorService with this designer, which is how the Items editor
        /// opened in OnAddItems obtains its dialog service; every other service comes from the
        /// component's site.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(IWindowsFormsEditorService))
                return this;
            return Component.Site.GetService(serviceType);
        }

        /// <summary>
        /// Context handed to the Items type editor: it exposes the designed component as Instance,
        /// the Items property descriptor and the site's container, and forwards service lookups and
        /// change notifications to the designer.
        /// </summary>
        internal class TypeDescriptorContextImpl : ITypeDescriptorContext, System.IServiceProvider
        {
            private IComponentChangeService ComponentChangeService
            {
                get { return (IComponentChangeService)GetService(typeof(IComponentChangeService)); }
            }

            #region Fields (2) 

            private PictureListDesigner designer;
            private PropertyDescriptor propDescriptor;

            #endregion Fields 

            #region Constructors (1) 

            public TypeDescriptorContextImpl(PictureListDesigner designer, PropertyDescriptor propDescriptor)
            {
                this.designer = designer;
                this.propDescriptor = propDescriptor;
            }

            #endregion Constructors 

            #region Properties (3) 

            // Public Properties (3) 

            public object GetService(Type serviceType)
            {
                // This calls the designer's protected GetService, which is reachable here because
                // the class is nested.
                return designer.GetService(serviceType);
            }

            IContainer ITypeDescriptorContext.Container
            {
                get { return designer.Component.Site.Container; }
            }

            public object Instance
            {
                get { return designer.Component; }
            }

            public PropertyDescriptor PropertyDescriptor
            {
                get { return propDescriptor; }
            }

            #endregion Properties 

            #region Methods (2) 

            // Explicit Interface Methods (2) 

            void ITypeDescriptorContext.OnComponentChanged()
            {
                if (ComponentChangeService != null)
                    ComponentChangeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
            }

            /// <summary>
            /// Returns false when the change service rejects the change with a canceled checkout,
            /// which tells the caller not to make the change; any other checkout exception is
            /// rethrown. It returns true when no change service is available.
            /// </summary>
            bool ITypeDescriptorContext.OnComponentChanging()
            {
                if (ComponentChangeService != null)
                {
                    try
                    {
                        ComponentChangeService.OnComponentChanging(Instance, PropertyDescriptor);
                    }
                    catch (CheckoutException checkoutException)
                    {
                        if (checkoutException == CheckoutException.Canceled)
                        {
                            return false;
                        }

                        throw checkoutException;
                    }
                }

                return true;
            }

            #endregion Methods 
        }

        #region Fields (15) 

        /// <summary>
        /// Win32 message identifiers compared against Message.Msg in WndProc.
        /// </summary>
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_MOUSEENTER = 0x02A1;
        public const int WM_MOUSELEAVE = 0x02A3;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        private PictureList m_List;
        private HelpMeButtonCtrl m_HelpMeButtonCtrl;
        private ISelectionService m_oSelectionService;
        private PictureListPopup m_PictureListGallery;
        private PictureListStyleManager m_StyleManager = new PictureListStyleManager();
        private PictureListStyle m_CurrentStyle;
        private IDesignerHost m_oDesignerHost;
        private DesignerVerbCollection m_Verbs;
        /// <summary>
        /// The lock verb currently held in m_Verbs; it is replaced on each Verbs read so its
        /// caption follows the panel's lock state.
        /// </summary>
        private DesignerVerb m_VerbLock;
        /// <summary>
        /// The nearest ContainerPanel ancestor found by the latest Verbs read, and the panel that
        /// OnLockUnlockControls toggles.
        /// </summary>
        private ContainerPanel m_ContainerPanel;

        #endregion Fields 

        /// <summary>
        /// Remembers the control's current style and opens the gallery just below the control. The
        /// location is converted from parent to screen coordinates, then moved down by the
        /// control's height plus 2. Example: a control at (10, 20), 100 pixels high, whose parent
        /// client origin is at screen (300, 200), gets the gallery at (310, 322).
        /// </summary>
        private void OnGalleryStyle(object sender, EventArgs e)
        {
            m_CurrentStyle = ((PictureList)Control).Style;
            System.Drawing.Point oLocation = Control.Location;
            oLocation = Control.Parent.PointToScreen(oLocation);
            oLocation.Y += Control.Height + 2;
            m_PictureListGallery.ShowUp(oLocation, true);
        }

        private void GalleryMouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Assigns the selected preset directly to the control; a Tag that is not a
        /// PictureListStyle yields null through the as cast, and null is assigned.
        /// </summary>
        private void OnPictureListGallerySelectionChanged(object sender, System.EventArgs e)
        {
            if (m_PictureListGallery.SelectedItem != null)
            {
                ((PictureList)Control).Style = m_PictureListGallery.SelectedItem.Tag as PictureListStyle;
            }

        }

        private void OnAbout(object sender, EventArgs e)
        {
            ObriRex.EntrySet.Controls.Design.AboutForm oForm = new ObriRex.EntrySet.Controls.Design.AboutForm();
            oForm.ShowDialog();
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            // Both help handlers clear the help service's context attributes before showing a
            // topic; this one looks the topic up by the control's full type name as keyword.
            System.ComponentModel.Design.IHelpService service = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));

            service.ClearContextAttributes();
            service.ShowHelpFromKeyword("ObriRex.EntrySet.Lists.PictureList");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            System.ComponentModel.Design.IHelpService service = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));

            service.ClearContextAttributes();
            service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/PictureList.html");
        }

        /// <summary>
        /// Opens the UITypeEditor attached to the Items property, passing this designer as the
        /// service provider so the editor reaches IWindowsFormsEditorService through the explicit
        /// GetService. The Items property is then reported as changing and changed. Commit makes
        /// the whole edit one transaction, and disposing the transaction without committing would
        /// cancel it.
        /// </summary>
        private void OnAddItems(object sender, EventArgs e)
        {

            PropertyDescriptor prop = TypeDescriptor.GetProperties(base.Component)["Items"];
            ITypeDescriptorContext context = new TypeDescriptorContextImpl(this, prop);

            using (DesignerTransaction tran = m_oDesignerHost.CreateTransaction("Adding items"))
            {
                object editor = prop.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
                System.Drawing.Design.UITypeEditor uieditor = (System.Drawing.Design.UITypeEditor)editor;
                uieditor.EditValue(context, this, prop.GetValue(base.Component));

                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_List)["Items"]);
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_List)["Items"], null, null);

                tran.Commit();
            }


        }

        /// <summary>
        /// Flips the panel's lock flag, then selects the panel and reselects this control so that
        /// selection-dependent designer UI is refreshed with the new lock state.
        /// </summary>
        private void OnLockUnlockControls(object sender, System.EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

            m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { m_ContainerPanel }, System.ComponentModel.Design.SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { this.Control }, System.ComponentModel.Design.SelectionTypes.Replace);
        }

        /// <summary>
        /// Walks up the parent chain and stops at the first ContainerPanel. The lock verb is
        /// rebuilt on every read and replaces the previous one, so the collection holds at most
        /// one. Its caption offers the opposite of the panel's current state.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                for (System.Windows.Forms.Control parent = Control.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is ContainerPanel)
                    {
                        m_ContainerPanel = parent as ContainerPanel;

                        if (m_Verbs.Contains(m_VerbLock))
                        {
                            m_Verbs.Remove(m_VerbLock);
                        }

                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls",
                                           new EventHandler(OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls",
                                           new EventHandler(OnLockUnlockControls));

                        m_Verbs.Add(m_VerbLock);

                        return m_Verbs;
                    }
                }

                return m_Verbs;
            }
        }
        /// <summary>
        /// Any ContainerPanel ancestor with LockSubcontrols set, not just the nearest one, limits
        /// the control to Visible, so it can be selected but not moved or resized; otherwise the
        /// base rules apply.
        /// </summary>
        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                for (System.Windows.Forms.Control parent = Control.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent == null)
                        break;

                    if (parent is ContainerPanel)
                    {
                        ContainerPanel ctnPanel = parent as ContainerPanel;
                        if (ctnPanel.LockSubcontrols)
                            return System.Windows.Forms.Design.SelectionRules.Visible;
                    }
                }

                return base.SelectionRules;
            }
        }

        // Private Properties (1) 

        private PictureList PictureList
        {
            get { return (PictureList)Control; }
        }

        #endregion Methods 
    }
}
