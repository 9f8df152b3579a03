using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design.Behavior;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using ObriRex.EntrySet.Controls.Design;


namespace ObriRex.EntrySet.Lists.Design
{
    # region MultiListDropDownDesigner Class
    /// <summary>
    /// Defines the <see cref="MultiListDropDown"/>'s designer class.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class MultiListDropDownDesigner : DropDownControlDesigner, IWindowsFormsEditorService, IServiceProvider, IDesignerStyleManager
    {
        #region Private members
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_MOUSEENTER = 0x02A1;
        public const int WM_MOUSELEAVE = 0x02A3;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;

        private MultiListDropDown m_List;
        //Used to generate transparent button
        private HelpMeButtonCtrl m_HelpMeButtonCtrl;    

        //Contains the design time verbs
        private DesignerVerbCollection m_Verbs;

        //Style manager instance
        MultiListDropDownStyleManager m_StyleManager = new MultiListDropDownStyleManager();

        //internal used to accessing the various service needed at design
        //time(i.e. selection and other services
        private ISelectionService m_oSelectionService;
        private IDesignerHost m_oDesignerHost;

        DesignerVerb m_VerbLock;

        ContainerPanel m_ContainerPanel;
        #endregion

        /// <summary>
        /// Instantiate <see cref="MultiListDropDownDesigner"/>.
        /// </summary>
        public MultiListDropDownDesigner()
        {
            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add( new DesignerVerb("Edit Items", new EventHandler(OnAddItems) ));
        }

        # region Overridden Methods

        /// <summary>
        /// Overridden. See <see cref="ControlDesigner"/>.
        /// </summary>
        /// <param name="component">IComponent.</param>
        public override void Initialize(IComponent component)
        {
            //Call the base
            base.Initialize(component);

            // Get the selection service.
            m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));

            // Get the designer host service
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

            m_List = (MultiListDropDown)Control;


            List<HelpMeItem> Commands = new List<HelpMeItem>();
            if (!RuntimeEngine.EvalEnd)
            {
                m_StyleManager.CreateHelpMeMenuCommands(Commands, "Color Scheme", this, typeof(MultiListDropDownColorStyleTheme));
                m_StyleManager.CreateHelpMeMenuCommands(Commands, "View Mode", this, typeof(MultiListDropDownViewModeTheme));
               
            }

            Commands.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            Commands.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            Commands.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            Commands.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            Commands.Add(new HelpMeItem("Help", "Request Support", "", null));
            Commands.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            Commands.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));


            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("MultiListDropDown", Commands, 170);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
           

        }


        /// <summary>
        /// See <see cref="IDesignerStyleManager"/>.
        /// </summary>
        /// <param name="sender">Sending <see cref="ActionMenuItem"/>.</param>
        /// <param name="e">Event args.</param>
        
        public void ApplyStyle(object sender, EventArgs e)
        {
            ActionMenuItem objMenu = sender as ActionMenuItem;
            if (objMenu == null)
                return;

            IComponentChangeService objService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            objService.OnComponentChanging(m_List, null);

            if (objMenu.ThemeType == typeof(MultiListDropDownViewModeTheme).ToString()) 
                m_StyleManager.ApplyStyle(m_List, (MultiListDropDownViewModeTheme)Enum.Parse(typeof(MultiListDropDownViewModeTheme), objMenu.Tag.ToString()));

            if (objMenu.ThemeType == typeof(MultiListDropDownColorStyleTheme).ToString()) 
                m_StyleManager.ApplyStyle(m_List, (MultiListDropDownColorStyleTheme)Enum.Parse(typeof(MultiListDropDownColorStyleTheme), objMenu.Tag.ToString()));

            objService.OnComponentChanged(m_List, null, null, null);
        }


        /// <summary>
        /// Displays the <b>About</b> window.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">Event args.</param>

        private void OnAbout(object sender, EventArgs e)
        {
            AboutForm objAbout = new AboutForm();
            objAbout.ShowDialog();
        }

        /// <summary>
        /// Shows the class reference help.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">Event args.</param>

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService objHelp = (IHelpService)this.GetService(typeof(IHelpService));
            objHelp.ClearContextAttributes();
            objHelp.ShowHelpFromKeyword("ObriRex.EntrySet.Lists.MultiListDropDown");
            return;
        }

        /// <summary>
        /// Shows the basic documentation.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">Event args.</param>
        
        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService objHelp = (IHelpService)this.GetService(typeof(IHelpService));
            objHelp.ClearContextAttributes();
            objHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/MultiListDropDown.html");
            return;
        }


        /// <summary>
        /// Activates the "Edit" collection button, allowing the user to add the desired items.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">Event args.</param>
        
        private void OnAddItems(object sender, EventArgs e)
        {
            // Start the drop-down editor
            using (DesignerTransaction tx = m_oDesignerHost.CreateTransaction("Adding items"))
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(Component)["Items"];
                object editor = pd.GetEditor(typeof(UITypeEditor));
                UITypeEditor uiTypeEditor = (UITypeEditor)editor;
                uiTypeEditor.EditValue(new TypeDescriptorContextImpl(this, pd), this, pd.GetValue(Component));
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_List)["Items"]);
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_List)["Items"], null, null);
                tx.Commit();
            }
        }


        /// <summary>
        /// Gets the designed <see cref="MultiListDropDown"/>.
        /// </summary>
        
        private MultiListDropDown MultiListDropDown
        {
            get
            {
                return (MultiListDropDown)Control;
            }
        }


        /// <summary>
        /// Overridden , catches the OnMouseMove and other OnMouse methods 
        /// from framework to create an associated windows message.
        /// </summary>
        /// <param name="m">Message.</param>
        
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WM_MOUSEMOVE)
                {
                    if (!m_List.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_List.Height - 16;
                        m_List.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();

                    }
                    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
                }
                else if (m.Msg == WM_LBUTTONUP)
                {
                    m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
                }
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
                    {
                        m_List.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                }
                base.WndProc(ref m);
            }
            catch
            {
            }
        }

        

        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);
        }
                                                               
        public override DesignerVerbCollection Verbs
        {
            get
            {
                for (Control p = this.Control.Parent; p != null; p = p.Parent)
                {
                    if (p is ContainerPanel)
                    {
                        m_ContainerPanel = p as ContainerPanel;
                        if (m_Verbs.Contains(m_VerbLock))
                            m_Verbs.Remove(m_VerbLock);

                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));

                        m_Verbs.Add(m_VerbLock);
                        return m_Verbs;
                    }
                }
                return m_Verbs;
            }
        }

        #endregion


        public override SelectionRules SelectionRules
        {
            get
            {
                for (Control p = this.Control.Parent; p != null; p = p.Parent)
                {
                    if (p == null)
                        break;

                    if (p is ContainerPanel)
                    {
                        ContainerPanel objPanel = p as ContainerPanel;
                        if (objPanel.LockSubcontrols)
                            return SelectionRules.Visible;
                    }
                }
                return base.SelectionRules;
            }
        }


        # region IWindowsFormsEditorService Method overrides

        /// <summary>
        /// See <see cref="IWindowsFormsEditorService"/>.
        /// </summary>
        /// <param name="control">Control to drop down.</param>
        public void DropDownControl(Control control)
        {
        }

        /// <summary>
        /// See <see cref="IWindowsFormsEditorService"/>.
        /// </summary>
        public void CloseDropDown()
        {
        }

        /// <summary>
        /// See <see cref="IWindowsFormsEditorService"/>.
        /// </summary>
        /// <param name="dialog">Dialog to show.</param>
        /// <returns>Result of the dialog.</returns>
        
        public DialogResult ShowDialog(Form dialog)
        {
            return dialog.ShowDialog();
        }

        # endregion These methods allow us to use a dialog when a drop down is requested


        #region IServiceProvider Members

        /// <summary>
        /// See <see cref="IServiceProvider"/>.
        /// </summary>
        /// <param name="serviceType">Service type.</param>
        /// <returns>Requested service.</returns>
        
        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(IWindowsFormsEditorService))
            {
                return this;
            }

            return this.Component.Site.GetService(serviceType);
        }

        # endregion Provides access to the service, as it is requested by some UI


        #region TypeDescriptorContextImp Class
        
        /// <summary>
        /// Provides the context info as requested by UITypeEditor's
        /// Context Parameter. See [http://support.microsoft.com/kb/555253]
        /// </summary>
        
        internal class TypeDescriptorContextImpl : ITypeDescriptorContext, IServiceProvider
        {
            /// <summary>
            /// Provides a facility to raise the event when a component is changing,
            /// changed etc. Using the same semantics as that of
            /// a WinForm Panel control in the Forms designer.
            /// </summary>
            
            private MultiListDropDownDesigner designer;

            /// <summary>
            /// The Property for which we need to provide the UIEditor.
            /// </summary>

            private PropertyDescriptor propDescriptor;

            /// <summary>
            /// Default Constructor.
            /// </summary>
            /// <param name="designer">Designer instance.</param>
            /// <param name="propDescriptor">Property descriptor instanc.</param>
            
            public TypeDescriptorContextImpl(MultiListDropDownDesigner designer, PropertyDescriptor propDescriptor)
            {
                this.designer = designer;
                this.propDescriptor = propDescriptor;
            }

            /// <summary>
            /// Provides a way to access the ComponentChangeService.
            /// Using the same semantics as that of
            /// a WinForm Panel control in the Forms designer.
            /// </summary>

            private IComponentChangeService ComponentChangeService
            {
                get
                {
                    return (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
                }
            }

            #region ITypeDescriptorContext Members
            
            /// <summary>
            /// Overridden. Tells the compilerfor the requisite services.
            /// </summary>
            /// <param name="serviceType">Service type.</param>
            /// <returns>Type of service.</returns>
            
            public object GetService(Type serviceType)
            {
                return designer.GetService(serviceType);
            }

            /// <summary>
            /// Overridden. Compiler requisite, as defined in ITypeDescriptorContext.
            /// </summary>
            
            IContainer ITypeDescriptorContext.Container
            {
                get
                {
                    return this.designer.Component.Site.Container;
                }
            }

            
            /// <summary>
            /// Overridden. Compiler requisite, as defined in ITypeDescriptorContext.
            /// The Component for which we will show the editor.
            /// </summary>
            
            public object Instance
            {
                get
                {
                    return this.designer.Component;
                }
            }

            /// <summary>
            /// Overridden. Compiler requisite, as defined in ITypeDescriptorContext.
            /// Provides the property descriptor describing the Property
            /// for which we will show the editor.
            /// </summary>
            
            public PropertyDescriptor PropertyDescriptor
            {
                get
                {
                    return this.propDescriptor;
                }
            }

            
            /// <summary>
            /// Overridden. Compiler requisite, as defined in ITypeDescriptorContext.
            /// Called when the component has changed.
            /// </summary>
            
            void ITypeDescriptorContext.OnComponentChanged()
            {
                if (this.ComponentChangeService != null)
                {
                    this.ComponentChangeService.OnComponentChanged(this.Instance, this.PropertyDescriptor, null, null);
                }
            }

            /// <summary>
            /// Overridden. Compiler requisite, as defined in ITypeDescriptorContext.
            /// Called before the component changes.
            /// </summary>
            
            bool ITypeDescriptorContext.OnComponentChanging()
            {
                if (this.ComponentChangeService != null)
                {
                    try
                    {
                        this.ComponentChangeService.OnComponentChanging(this.Instance, this.PropertyDescriptor);
                    }
                    catch (CheckoutException coEx)
                    {
                        if (coEx == CheckoutException.Canceled)
                            return false;
                        throw coEx;
                    }
                }
                return true;
            }
            
            #endregion
        }

        #endregion
    }
    #endregion
}
