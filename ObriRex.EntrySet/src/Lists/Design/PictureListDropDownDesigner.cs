/*
 * Design-time support for PictureListDropDown. It offers an "Edit Items" verb that opens the Items
 * property's type editor inside a designer transaction. On mouse movement it shows a small help
 * button at the control's bottom-left; unless RuntimeEngine.EvalEnd is set, that button's menu
 * also carries color-scheme and view-mode commands routed through ApplyStyle to
 * PictureListDropDownStyleManager. The designer serves as its own IWindowsFormsEditorService, and
 * a nested ITypeDescriptorContext gives the item editor access to the component. When the control
 * sits inside a ContainerPanel, that panel's lock flag drives the lock/unlock verb and the allowed
 * selection rules. Initialize must run before WndProc or ApplyStyle, since it sets the list and
 * button fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Reflection;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists.Design
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class PictureListDropDownDesigner : DropDownControlDesigner, System.Windows.Forms.Design.IWindowsFormsEditorService, System.IServiceProvider, IDesignerStyleManager
	{
        /// <summary>
        /// Standard Win32 message numbers that WndProc compares against Message.Msg.
        /// </summary>
        public const int WM_MOUSEMOVE = 0x200;
        public const int WM_MOUSEENTER = 0x2A1;
        public const int WM_MOUSELEAVE = 0x2A3;
        public const int WM_LBUTTONDOWN = 0x201;
        public const int WM_LBUTTONUP= 0x202;

        private PictureListDropDown m_List;
        private HelpMeButtonCtrl m_HelpMeButtonCtrl;
        private PictureListDropDownStyleManager m_StyleManager = new PictureListDropDownStyleManager();
		private System.ComponentModel.Design.ISelectionService m_oSelectionService;
		private System.ComponentModel.Design.IDesignerHost m_oDesignerHost = null;
        private DesignerVerbCollection m_Verbs;
        private DesignerVerb m_VerbLock;
        /// <summary>
        /// Set by the Verbs getter to the nearest enclosing ContainerPanel; OnLockUnlockControls
        /// reads it, so the verb must have been built before it can be invoked.
        /// </summary>
        private ContainerPanel m_ContainerPanel = null;

		public PictureListDropDownDesigner()
        {
            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add(new DesignerVerb("Edit Items", new EventHandler(OnAddItems)));
		}

         /// <summary>
         /// Caches the selection and host services and the list control, then builds the help
         /// button's menu. The theme commands are created with this designer as the target, so
         /// picking one calls back into ApplyStyle.
         /// </summary>
         public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));	
            m_List = (PictureListDropDown)this.Control;

            List<HelpMeItem> allCommands = new System.Collections.Generic.List<HelpMeItem>();
            if (!ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
            {
                m_StyleManager.CreateHelpMeMenuCommands(allCommands, "Color Scheme", this, typeof(PictureListDropDownColorStyleTheme));
                m_StyleManager.CreateHelpMeMenuCommands(allCommands, "View Mode", this, typeof(PictureListDropDownViewModeTheme));
            }

            allCommands.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            allCommands.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            allCommands.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            allCommands.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            allCommands.Add(new HelpMeItem("Help", "Request Support", "", null));
            allCommands.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            allCommands.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));  


            // The button is created here but added to the list only on the first mouse move in
            // WndProc.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("PictureListDropDown", allCommands, 170);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }
        
        /// <summary>
        /// Menu handler for the theme commands. The item's ThemeType holds the full name of the
        /// theme enum type and its Tag holds the member name that Enum.Parse turns back into a
        /// value; a Tag that names no member makes Enum.Parse throw.
        /// </summary>
        public void ApplyStyle(object sender, EventArgs e)
        {
            ObriRex.EntrySet.Design.ActionMenuItem item = sender as ObriRex.EntrySet.Design.ActionMenuItem;
            if (item == null)
            {
                return;
            }
            IComponentChangeService oCS = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
            // Bracketing the style change with Changing/Changed notifications lets the designer
            // record the new property values and offer undo.
            oCS.OnComponentChanging(this.m_List, null); 
            if (item.ThemeType == typeof(PictureListDropDownViewModeTheme).ToString())
            {
                m_StyleManager.ApplyStyle(this.m_List,(PictureListDropDownViewModeTheme)Enum.Parse(typeof(PictureListDropDownViewModeTheme), item.Tag.ToString ()) );
            }
            else if (item.ThemeType == typeof(PictureListDropDownColorStyleTheme).ToString())
            {
                m_StyleManager.ApplyStyle(this.m_List, (PictureListDropDownColorStyleTheme)Enum.Parse(typeof(PictureListDropDownColorStyleTheme), item.Tag.ToString()));            
            }
            oCS.OnComponentChanged(this.m_List, null, null, null);
        }

        private void OnAbout(object sender, EventArgs e)
        {
            ObriRex.EntrySet.Controls.Design.AboutForm oAboutForm = new ObriRex.EntrySet.Controls.Design.AboutForm();
            oAboutForm.ShowDialog();
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService oService = (IHelpService)GetService(typeof(IHelpService));
            oService.ClearContextAttributes();
            oService.ShowHelpFromKeyword("ObriRex.EntrySet.Lists.PictureListDropDown");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService oService = (IHelpService)GetService(typeof(IHelpService));
            oService.ClearContextAttributes();
            oService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/PictureListDropDown.html");

        }

        private void OnAddItems(object sender, EventArgs e)
        {
            // The transaction groups the whole item edit into one designer undo unit; disposing it
            // without Commit, as happens when an exception leaves the using block, cancels it.
            using (DesignerTransaction t = m_oDesignerHost.CreateTransaction("Adding items"))
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(this.Component)["Items"];	
                object uiTypeEditorObj = prop.GetEditor(typeof(UITypeEditor));
                UITypeEditor uiTypeEditor = (UITypeEditor)uiTypeEditorObj;
                // Passing this as the provider means the editor's request for
                // IWindowsFormsEditorService reaches the explicit IServiceProvider.GetService
                // below, which returns this designer.
                uiTypeEditor.EditValue(new TypeDescriptorContextImpl(this, prop), this, prop.GetValue(this.Component));
                // Raised after the editor returns so the designer records the Items change inside
                // the open transaction.
                RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_List)["Items"]);
                RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_List)["Items"], null, null);
                t.Commit();
            }
        }

        private PictureListDropDown PictureListDropDown
        {
            get
            {
                return (PictureListDropDown)Control;
            }
        }

        /// <summary>
        /// Intercepts mouse messages on the designed control to drive the help button; every
        /// message is still passed to base.WndProc. Any exception, including one from base.WndProc,
        /// is discarded.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WM_MOUSEMOVE)
                {
                    if (!m_List.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        // Placed 2 px from the left and 16 px above the bottom. With a 14 px tall
                        // button this leaves a 2 px margin: a list 100 px high puts the button at
                        // top 84, bottom 98.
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
                    // The button is removed only when DoMouseMove returns false for the current
                    // cursor position.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
                    {
                        m_List.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                }
                base.WndProc(ref m); 
            }
            catch{}
        }

        /// <summary>
        /// Toggles the panel's lock, then selects the panel and reselects this control. The
        /// selection thus changes and returns, so anything reading the selection sees the control
        /// again under the new lock state.
        /// </summary>
        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);
        }

        /// <summary>
        /// Rebuilds the lock verb on each read so its label reflects the current lock state. Only
        /// the nearest ContainerPanel ancestor is used, and the old verb is removed first so the
        /// collection never holds two.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                for (Control p = this.Control.Parent; p != null; p = p.Parent)
                {
                    if (p is ContainerPanel)
                    {
                        m_ContainerPanel = p as ContainerPanel ;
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

        /// <summary>
        /// Any locked ContainerPanel ancestor limits the control to Visible, so it cannot be moved
        /// or resized. Unlike Verbs, the walk continues past unlocked panels to outer ones.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                for (Control p = this.Control.Parent; p != null; p = p.Parent)
                {
                    if (p is ContainerPanel)
                    {
                        ContainerPanel c = p as ContainerPanel;
                        if (c.LockSubcontrols)
                            return SelectionRules.Visible;
                    }
                }
                return base.SelectionRules;
            }
        }

		/// <summary>
		/// The drop-down members of the editor service have empty bodies, so of this service only
		/// ShowDialog has any effect.
		/// </summary>
		public void DropDownControl(Control control)
		{
			
		}

		public void CloseDropDown()
		{
			
		}

		public DialogResult ShowDialog(Form dialog)
		{
			// Shows the dialog modally with no owner window.
			return dialog.ShowDialog();		
		}

		/// <summary>
		/// Answers editor-service requests with this designer; every other request goes to the
		/// component's site, so it needs Component.Site to be set.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType)
		{
			if (serviceType == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService))
			{
				return this;
			}
			return Component.Site.GetService(serviceType);
		}

		#region Private Nested Structure
		
        /// <summary>
        /// Context handed to the Items type editor, exposing the designed component as Instance and
        /// the Items descriptor as PropertyDescriptor.
        /// </summary>
        internal class TypeDescriptorContextImpl : System.ComponentModel.ITypeDescriptorContext
		{
            private PictureListDropDownDesigner designer;
			private PropertyDescriptor propDescriptor;

			public TypeDescriptorContextImpl(PictureListDropDownDesigner designer, PropertyDescriptor propDescriptor)
            {
				this.designer = designer;
				this.propDescriptor = propDescriptor;
			}			

			private IComponentChangeService ComponentChangeService
			{
				 get{
					return (IComponentChangeService)GetService(typeof(IComponentChangeService)); 
				 }
			} 

			public object GetService(Type serviceType)
			{		
				// This calls the designer's inherited GetService, not its explicit
				// IServiceProvider implementation, so requests made through the context are
				// answered by the site's services.
				return designer.GetService(serviceType);
			}

			System.ComponentModel.IContainer System.ComponentModel.ITypeDescriptorContext.Container
			{
				get{ return designer.Component.Site.Container; }
			}

			public object Instance {
				get { return designer.Component; }
			}

			public PropertyDescriptor PropertyDescriptor {
				get { return  propDescriptor; }
			}		

			void System.ComponentModel.ITypeDescriptorContext.OnComponentChanged()
			{
				if (ComponentChangeService != null) {
					ComponentChangeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
				}
			}		
			
			/// <summary>
			/// Returns false only when the change service reports a canceled checkout, which tells
			/// the editor not to proceed; any other checkout failure is rethrown.
			/// </summary>
			bool System.ComponentModel.ITypeDescriptorContext.OnComponentChanging()
			{
				if (ComponentChangeService != null) {
					try {
						ComponentChangeService.OnComponentChanging(Instance, PropertyDescriptor);
					} catch (CheckoutException coEx) {
						if (coEx == CheckoutException.Canceled) {
							return false;
						}
						throw coEx;
					}
				}
				return true;
			}
		}
		#endregion
    }
		
}
