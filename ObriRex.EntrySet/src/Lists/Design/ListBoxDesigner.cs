/*
 * Design-time support for ListBox: an "Edit Items" verb, a small help button placed inside the
 * list, style menus, and message routing that lets items and the scroll bar react to the mouse on
 * the design surface. Initialize must run before WndProc, because it sets m_List and builds
 * m_HelpMeButtonCtrl, which WndProc uses on every mouse move. The designer serves as
 * IWindowsFormsEditorService and IServiceProvider for the Items editor opened by OnAddItems. It
 * passes itself to the style manager as IDesignerStyleManager, and ApplyStyle expects an
 * ActionMenuItem sender. Verbs and SelectionRules inspect ancestor ContainerPanel controls to
 * offer lock/unlock and to pin locked controls.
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
	internal class ListBoxDesigner : ControlDesigner, IWindowsFormsEditorService, IServiceProvider, IDesignerStyleManager
	{
		#region constants

		public const int WM_MOUSEMOVE = 0x200;
		public const int WM_MOUSEENTER = 0x02A1;
		public const int WM_MOUSELEAVE = 0x02A3;
		public const int WM_LBUTTONDOWN = 0x201;
		public const int WM_LBUTTONUP = 0x202;
		#endregion

		#region private variables

		private ListBox m_List;
		HelpMeButtonCtrl m_HelpMeButtonCtrl = null;
		private ListBoxStyleManager m_StyleManager = new ListBoxStyleManager();
		private ISelectionService m_oSelectionService;
		private IDesignerHost m_oDesignerHost;
		private DesignerVerbCollection m_Verbs;
		private DesignerVerb m_VerbLock = null;
		private ContainerPanel m_ContainerPanel;
		#endregion			
			
		
		#region constructors

		public ListBoxDesigner()
		{
			m_Verbs = new DesignerVerbCollection();
			// The lock verb is added later by the Verbs getter, and only when the control sits
			// inside a ContainerPanel.
			m_Verbs.Add(new DesignerVerb("Edit Items", new EventHandler(OnAddItems)));
		}

		#endregion

		#region overridded functions

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

			// Throws InvalidCastException if the control is not a ListBox; ApplyStyle and WndProc
			// rely on m_List being set here.
			m_List = (ListBox)Control;

			List<HelpMeItem> HelpItems = new List<HelpMeItem>();
            
			// The Color Scheme and View Mode menus are built only while RuntimeEngine.EvalEnd is
			// false; the Help and About entries are added in every case.
			if (!RuntimeEngine.EvalEnd)
			{
				m_StyleManager.CreateHelpMeMenuCommands(HelpItems, "Color Scheme", this, typeof(ListBoxColorStyleTheme));
				m_StyleManager.CreateHelpMeMenuCommands(HelpItems, "View Mode", this, typeof(ListBoxViewModeTheme));
			}

			HelpItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			HelpItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			HelpItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			HelpItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			HelpItems.Add(new HelpMeItem("Help", "Request Support", "", null));
			HelpItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			HelpItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("ListBox", HelpItems, 170);
			// At 14 by 14 pixels, the Left = 2 and Top = Height - 16 used in WndProc leave a
			// 2-pixel margin at the bottom-left corner.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		public void ApplyStyle(object sender, EventArgs e)
		{
			ActionMenuItem oItem = sender as ActionMenuItem;
			if (oItem == null)
				return;

			// Passing null as the member reports the change for the whole list rather than for a
			// single property.
			IComponentChangeService oChange = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			oChange.OnComponentChanging(m_List, null);

			// ThemeType is compared with the enum's full type name, and Tag must hold a member
			// name of that enum or Enum.Parse throws; an item of any other theme type changes
			// nothing but still raises both notifications.
			if (oItem.ThemeType == typeof(ListBoxViewModeTheme).ToString())
				m_StyleManager.ApplyStyle(m_List, (ListBoxViewModeTheme)Enum.Parse(typeof(ListBoxViewModeTheme), oItem.Tag.ToString()));
			else if (oItem.ThemeType == typeof(ListBoxColorStyleTheme).ToString())
				m_StyleManager.ApplyStyle(m_List, (ListBoxColorStyleTheme)Enum.Parse(typeof(ListBoxColorStyleTheme), oItem.Tag.ToString()));
			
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
			// Removes any context attributes currently set before asking for help on the class
			// keyword.
			oHelpService.ClearContextAttributes();
			oHelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Lists.ListBox");
		}

		void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));			
			oHelpService.ClearContextAttributes();
			oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/ListBox.html");			
		}

		private void OnAddItems(object sender, EventArgs e)
		{			
			// The transaction groups the edit and its notifications into one undo unit; if
			// anything throws before Commit, disposing the uncommitted transaction cancels it.
			using (DesignerTransaction transaction = m_oDesignerHost.CreateTransaction("Adding items"))
			{
				PropertyDescriptor prop = TypeDescriptor.GetProperties(Component)["Items"];
				Object uiEditor = prop.GetEditor(typeof(UITypeEditor));
				UITypeEditor editor = (UITypeEditor)uiEditor;
				// The designer is passed as the IServiceProvider, so an editor asking for
				// IWindowsFormsEditorService gets this designer, whose ShowDialog opens the
				// editor's form modally; the context wraps the Items descriptor.
				editor.EditValue(new TypeDescriptorContextImpl(this, prop), this, prop.GetValue(Component));

				// Raising changing and changed for Items after the editor returns reports Items as
				// modified, with no old or new value recorded.
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_List)["Items"]);
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_List)["Items"], null, null);

				transaction.Commit();
			}
		}		

		#endregion

		#region public and private properties

		private ListBox ListBox
		{
			get
			{
				return (ListBox)Control;
			}
		}

		#endregion

		#region overridden functions

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Any exception in this method is swallowed, which also skips the base handling for
			// that message.
			try
			{
				if (m.Msg == WM_MOUSEMOVE)
				{
					// The help button is attached on the first mouse move and stays until a
					// mouse-leave removes it. For example, a list 100 pixels high puts it at Top
					// 84, so its 14-pixel height ends 2 pixels above the bottom.
					if (!m_List.Controls.Contains(m_HelpMeButtonCtrl))
					{
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_List.Height - 16;
						m_List.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}

					// Cursor.Position is in screen coordinates and is passed to DoMouseMove and
					// DoMouseClick as it is.
					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				}
				else if (m.Msg == WM_LBUTTONUP)
				{
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if (m.Msg == WM_MOUSELEAVE)
				{
					// When DoMouseMove returns false on leave, the button is detached, and the
					// next mouse move adds it again.
					if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
						m_List.Controls.Remove(m_HelpMeButtonCtrl);
				}

				// Only messages for the list's own window get item handling here; messages for
				// other windows fall through to the scroll bar check.
				if (m.HWnd == Control.Handle)
				{
					// A mouse-leave goes only to the default window procedure and skips the
					// designer's base handling.
					if (m.Msg == WM_MOUSELEAVE)
					{
						DefWndProc(ref m);
						return;
					}

					// For client-area mouse messages LParam packs the client x and y into the low and
					// high words, and Point(int) splits them.
					bool bMouseMessage = m.Msg >= WM_MOUSEMOVE && m.Msg <= 0x0209;
					// For example, an LParam of 0x00320010 gives x 16 and y 50. Other messages get
					// Point.Empty, which the bMouseMessage test keeps from being hit-tested.
					Point oPoint = bMouseMessage ? new Point(unchecked((int)m.LParam.ToInt64())) : Point.Empty;

					// When the pointer is over an item, the message goes to both the list window
					// and the base designer, so the list can react to it at design time; positions
					// off every item take the path below.
					if (bMouseMessage && ListBox.GetItemAtPoint(oPoint) != null)
					{
						DefWndProc(ref m);
						base.WndProc(ref m);

						// On button-up, a changing/changed pair for Style is raised with the
						// current Style as the new value, each in its own try so a failure of the
						// first does not stop the second.
						if (m.Msg == WM_LBUTTONUP)
						{							
							try
							{								
								this.RaiseComponentChanging(TypeDescriptor.GetProperties((ListBox)Control)["Style"]);
							}
							catch { }							

							try
							{
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(Control)["Style"], null, ((ListBox)Control).Style);
							}
							catch { }				
						}

						return;
					}

					
				}

				
				// Messages for the scroll bar's window go only to the default window procedure and
				// bypass the base designer handling.
				Control oScrollBar = (Control)((ListBox)Control).ScrollBar;

				if (oScrollBar != null)
				{
					Control oVerticalScroll = (Control)oScrollBar;
					if (m.HWnd == oVerticalScroll.Handle)
					{
						DefWndProc(ref m);
						return;
					}
				}

				base.WndProc(ref m);
			}
			catch
            {
            }
		}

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
			// Editors given this designer as provider get the designer itself for
			// IWindowsFormsEditorService; every other request goes to the component's site.
			if (serviceType == typeof(IWindowsFormsEditorService))
			{
				return this;
			}
			return Component.Site.GetService(serviceType);
		}

		#endregion

		#region CSubControl extension

		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// m_ContainerPanel is set only by the Verbs getter, which also creates the verb that
			// invokes this handler.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

			// Selecting the panel and then this control replaces the selection twice, so selection
			// listeners see the control selected again under the new lock state.
			m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Only the nearest ContainerPanel ancestor is used. Each read removes the previous
				// lock verb and adds a new one whose label matches the current LockSubcontrols
				// value, so the collection holds at most one lock verb.
				for (Control oParent = Control.Parent; oParent != null; oParent = oParent.Parent)
				{
					if (oParent is ContainerPanel)
					{
						m_ContainerPanel = oParent as ContainerPanel;

						if (m_Verbs.Contains(m_VerbLock))
							m_Verbs.Remove(m_VerbLock);

						if(m_ContainerPanel.LockSubcontrols)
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
				// Unlike Verbs, this checks every ancestor: a list in an unlocked panel nested
				// inside a locked one still gets Visible, so it can be selected but not moved or
				// resized.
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

		#region ITypeDescriptorContext implementation

		/// <summary>
		/// Context passed to the Items editor. It names this designer's component and the Items
		/// descriptor, and it routes change notifications through the component change service.
		/// </summary>
		internal class TypeDescriptorContextImpl : ITypeDescriptorContext
		{
			private ListBoxDesigner designer;
			private PropertyDescriptor propDescriptor;

			public TypeDescriptorContextImpl(ListBoxDesigner designer, PropertyDescriptor propDescriptor)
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
				// Calls the designer's protected GetService, which asks the component's site
				// rather than the explicit IServiceProvider implementation.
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
				// Returns false only for the shared CheckoutException.Canceled instance, which
				// tells the editor to abandon the edit; other checkout failures propagate. With no
				// change service, the edit is allowed.
				if (ComponentChangeService != null)
				{
					try
					{
						ComponentChangeService.OnComponentChanging(Instance, PropertyDescriptor);
					}
					catch (CheckoutException e)
					{
						if(e == CheckoutException.Canceled)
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
