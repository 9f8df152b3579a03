/*
 * Design-time support for ListBoxDropDown, layered on DropDownControlDesigner. Its Initialize and
 * WndProc call the base versions, so the drop-down designer's pop-up hiding and click forwarding
 * still apply. This class adds an "Edit Items" verb, an in-list help button, style menus, and
 * ContainerPanel lock handling. Initialize must run before WndProc, because it sets m_List and
 * m_HelpMeButtonCtrl. The designer acts as IWindowsFormsEditorService for the Items editor started
 * by OnAddItems and passes itself to the style manager as IDesignerStyleManager, with ApplyStyle
 * expecting an ActionMenuItem sender.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Lists.Design
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class ListBoxDropDownDesigner : DropDownControlDesigner, IWindowsFormsEditorService, IServiceProvider, IDesignerStyleManager
	{
		#region constants

		public const int WM_MOUSEMOVE = 0x200;
		public const int WM_MOUSEENTER = 0x02A1;
		public const int WM_MOUSELEAVE = 0x02A3;
		public const int WM_LBUTTONDOWN = 0x201;
		public const int WM_LBUTTONUP = 0x202;
		#endregion

		#region private variables

		private ListBoxDropDown m_List;
		HelpMeButtonCtrl m_HelpMeButtonCtrl = null;
		private ListBoxDropDownStyleManager m_StyleManager = new ListBoxDropDownStyleManager();
		/// <summary>
		/// These service fields belong to this class and are separate from the base designer's
		/// private fields.
		/// </summary>
		private ISelectionService m_oSelectionService;
		private IDesignerHost m_oDesignerHost;
		private DesignerVerbCollection m_Verbs;
        private DesignerVerb m_VerbLock = null;
        private ContainerPanel m_ContainerPanel;
		#endregion			
			
		
		#region constructors

		public ListBoxDropDownDesigner()
		{
			m_Verbs = new DesignerVerbCollection();
			m_Verbs.Add(new DesignerVerb("Edit Items", new EventHandler(OnAddItems)));
		}

		#endregion

		#region overridded functions

		public override void Initialize(IComponent component)
		{
			// Runs DropDownControlDesigner.Initialize first, which marks the control as in design
			// mode and hooks pop-up hiding only when the component is a DropDownControl.
			base.Initialize(component);
			
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

			// Throws InvalidCastException for any other control; later members use m_List without
			// a null check.
			m_List = (ListBoxDropDown)Control;

			List<HelpMeItem> HelpItems = new List<HelpMeItem>();

			// The style menus exist only while RuntimeEngine.EvalEnd is false; the Help and About
			// entries are always added.
			if (!RuntimeEngine.EvalEnd)
			{
				m_StyleManager.CreateHelpMeMenuCommands(HelpItems, "Color Scheme", this, typeof(ListBoxDropDownColorStyleTheme));
				m_StyleManager.CreateHelpMeMenuCommands(HelpItems, "View Mode", this, typeof(ListBoxDropDownViewModeTheme));
			}
			HelpItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			HelpItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			HelpItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			HelpItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			HelpItems.Add(new HelpMeItem("Help", "Request Support", "", null));
			HelpItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			HelpItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("ListBoxDropDown", HelpItems, 170);
			// The 14-pixel size matches the Top = Height - 16 placement in WndProc, leaving a
			// 2-pixel margin below the button.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		public void ApplyStyle(object sender, EventArgs e)
		{
			ActionMenuItem oItem = sender as ActionMenuItem;
			if (oItem == null)
				return;

			IComponentChangeService oChange = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			// A null member reports the change for the whole control rather than for one property.
			oChange.OnComponentChanging(m_List, null);

			// ThemeType must equal the enum's full type name, and Tag must name a member of that
			// enum or Enum.Parse throws; any other theme type changes nothing but still raises
			// both notifications.
			if (oItem.ThemeType == typeof(ListBoxDropDownViewModeTheme).ToString())
				m_StyleManager.ApplyStyle(m_List, (ListBoxDropDownViewModeTheme)Enum.Parse(typeof(ListBoxDropDownViewModeTheme), oItem.Tag.ToString()));
			else if (oItem.ThemeType == typeof(ListBoxDropDownColorStyleTheme).ToString())
				m_StyleManager.ApplyStyle(m_List, (ListBoxDropDownColorStyleTheme)Enum.Parse(typeof(ListBoxDropDownColorStyleTheme), oItem.Tag.ToString()));
			
			oChange.OnComponentChanged(m_List, null, null, null);
		}

		void OnAbout(object sender, EventArgs e)
		{
			AboutForm oAbout = new AboutForm();
			oAbout.ShowDialog();
		}

		void OnClassRef(object sender, EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
			// Removes any context attributes currently set before the keyword lookup.
			oHelpService.ClearContextAttributes();
			oHelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Lists.ListBoxDropDown");
		}

		void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));			
			oHelpService.ClearContextAttributes();
			oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/ListBoxDropDown.html");			
		}

		private void OnAddItems(object sender, EventArgs e)
		{			
			// The edit and its notifications form one undo unit; an exception before Commit leaves
			// the transaction uncommitted, and disposing it cancels it.
			using (DesignerTransaction transaction = m_oDesignerHost.CreateTransaction("Adding items"))
			{
				PropertyDescriptor prop = TypeDescriptor.GetProperties(Component)["Items"];
				Object uiEditor = prop.GetEditor(typeof(UITypeEditor));
				UITypeEditor editor = (UITypeEditor)uiEditor;
				// With the designer as provider, the editor's request for
				// IWindowsFormsEditorService returns this designer, and its dialogs open through
				// ShowDialog.
				editor.EditValue(new TypeDescriptorContextImpl(this, prop), this, prop.GetValue(Component));

				// After the editor returns, Items is reported as changed, with no old or new value
				// recorded.
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_List)["Items"]);
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_List)["Items"], null, null);

				transaction.Commit();
			}
		}		

		#endregion

		#region public and private properties

		private ListBoxDropDown ListBoxDropDown
		{
			get
			{
				return (ListBoxDropDown)Control;
			}
		}
		#endregion

		#region overridden functions

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				if (m.Msg == WM_MOUSEMOVE)
				{
					// The button is attached on the first mouse move. For example, a control 150
					// pixels high puts it at Top 134, so it ends at 148.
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
					// A button-up reaches the help button here and then base.WndProc, where
					// DropDownControlDesigner calls the control's InvokeOnClick.
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if (m.Msg == WM_MOUSELEAVE)
				{
					// If DoMouseMove returns false on leave, the button is detached until the next
					// mouse move.
					if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
						m_List.Controls.Remove(m_HelpMeButtonCtrl);
				}

                // Every message reaches the base designer unless the help-button handling throws;
                // the catch then skips the base call for that message.
                base.WndProc(ref m);
			}
			catch
            {
            }
		}

        #endregion

        #region CSubControl extension

        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            // m_ContainerPanel is set only by the Verbs getter, which also creates the verb bound
            // to this handler.
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

            // Replacing the selection with the panel and then with this control makes selection
            // listeners see the control selected again under the new lock state.
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // Only the nearest ContainerPanel ancestor counts. The old lock verb is replaced
                // on each read, so its label always matches the current LockSubcontrols value.
                for (Control oParent = Control.Parent; oParent != null; oParent = oParent.Parent)
                {
                    if (oParent is ContainerPanel)
                    {
                        m_ContainerPanel = oParent as ContainerPanel;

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

        public override SelectionRules SelectionRules
        {
            get
            {
                // Every ancestor is checked here, so any locked ContainerPanel above the control
                // restricts it to Visible, with no move or resize.
                Control oParent = Control.Parent;

                for (; ; )
                {
                    if (oParent == null)
                        break;

                    if (oParent is ContainerPanel)
                    {
                        ContainerPanel oCaller = oParent as ContainerPanel;
                        if (oCaller.LockSubcontrols)
                            return SelectionRules.Visible;
                    }

                    oParent = oParent.Parent;
                }

                return base.SelectionRules;
            }
        }

        #endregion

		#region IServiceProvider implementation

		public void DropDownControl(Control control)
		{
		}

		public void CloseDropDown()
		{
		}

		public DialogResult ShowDialog(Form dialog)
		{
			return dialog.ShowDialog();
		}

		object IServiceProvider.GetService(Type serviceType)
		{
			// The designer answers requests for IWindowsFormsEditorService itself; all other
			// service types come from the component's site.
			if (serviceType == typeof(IWindowsFormsEditorService))
			{
				return this;
			}
			return Component.Site.GetService(serviceType);
		}
		#endregion

		#region ITypeDescriptorContext implementation

		/// <summary>
		/// Context for the Items editor that exposes this designer's component and the Items
		/// descriptor and sends change notifications to the change service.
		/// </summary>
		internal class TypeDescriptorContextImpl : ITypeDescriptorContext
		{
			private ListBoxDropDownDesigner designer;
			private PropertyDescriptor propDescriptor;

			public TypeDescriptorContextImpl(ListBoxDropDownDesigner designer, PropertyDescriptor propDescriptor)
			{
				this.designer = designer;
				this.propDescriptor = propDescriptor;
			}

			private IComponentChangeService ComponentChangeService
			{
				get
				{
					return (IComponentChangeService)GetService(typeof(IComponentChangeService));
				}
			}

			public object GetService(Type serviceType)
			{
				// Resolves through the designer's protected GetService, that is, the component's
				// site, not the explicit IServiceProvider implementation.
				return designer.GetService(serviceType);
			}

			IContainer ITypeDescriptorContext.Container
			{
				get
				{
					return designer.Component.Site.Container;
				}
			}

			public object Instance
			{
				get
				{
					return designer.Component;
				}
			}

			public PropertyDescriptor PropertyDescriptor
			{
				get
				{
					return propDescriptor;
				}
			}

			void ITypeDescriptorContext.OnComponentChanged()
			{
				if (ComponentChangeService != null)
				{
					ComponentChangeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
				}
			}

			bool ITypeDescriptorContext.OnComponentChanging()
			{
				// A Canceled checkout makes this return false so the editor drops the change;
				// other checkout exceptions are rethrown, and with no change service the edit
				// proceeds.
				if (ComponentChangeService != null)
				{
					try
					{
						ComponentChangeService.OnComponentChanging(Instance, PropertyDescriptor);
					}
					catch (CheckoutException e)
					{
						if (e == CheckoutException.Canceled)
							return false;

						throw e;
					}
				}

				return true;
			}

		}
		#endregion
	}
}
