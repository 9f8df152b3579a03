/*
 * Provides design-time support for a ColorList on a form: it adds an "Edit Items" verb and, inside
 * a ContainerPanel, a lock or unlock verb, applies color and view-mode themes, and shows a small
 * help button over the list. Initialize must run before anything else, because it caches the list,
 * the selection and host services and builds the help button that WndProc later adds to and
 * removes from the list's controls. The designer is also its own IWindowsFormsEditorService, so
 * collection editors opened from OnAddItems show their dialogs through ShowDialog. WndProc passes
 * mouse messages over items and scroll-bar messages to the control itself, so these can be used
 * while designing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists.Design
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class ColorListDesigner:System.Windows.Forms.Design.ControlDesigner,IWindowsFormsEditorService,IServiceProvider,IDesignerStyleManager
	{

		/// <summary>
		/// Cast from Control in Initialize; the themes and the help button act on this list.
		/// </summary>
		private ColorList m_List;
		/// <summary>
		/// Built in Initialize, then put into and taken out of m_List.Controls by WndProc as the
		/// mouse moves and leaves.
		/// </summary>
		private HelpMeButtonCtrl m_HelpMeButtonCtrl;
		/// <summary>
		/// Builds the theme entries of the help menu and applies the theme that ApplyStyle picks.
		/// </summary>
		private ColorListStyleManager m_StyleManager = new ColorListStyleManager();



		/// <summary>
		/// Current selection service used for locking subcontrols.
		/// </summary>
		private ISelectionService m_oSelectionService;

		/// <summary>
		/// Current designer host.
		/// </summary>
		private IDesignerHost m_oDesignerHost;

		/// <summary>
		/// List of verbs used in designer.
		/// </summary>
		private DesignerVerbCollection m_Verbs;

		/// <summary>
		/// Verb for locking and unlocking controls.
		/// </summary>
		private DesignerVerb m_VerbLock;

		/// <summary>
		/// Reference to the container panel.
		/// </summary>
		private ContainerPanel m_ContainerPanel;



		#region WndProc mouse constants

		/// <summary>
		/// Win32 message ids, compared with Message.Msg in WndProc.
		/// </summary>
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_MOUSEENTER = 0x2A1;
		public const int WM_MOUSELEAVE = 0x2A3;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;			

		#endregion WndProc mouse constants



		/// <summary>
		/// Constructor.
		/// </summary>
		public ColorListDesigner()
		{
			#region verbs


			m_Verbs = new DesignerVerbCollection();
			m_Verbs.Add(new DesignerVerb("Edit Items", new EventHandler(this.OnAddItems)));
			#endregion verbs


		}



		#region IWindowsFormsEditorService Members

		public void DropDownControl(Control control)
		{
		}

		public void CloseDropDown()
		{
		}

		/// <summary>
		/// Editors run their dialogs modally here, and the result goes straight back to the editor.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form dialog)
		{
			return dialog.ShowDialog();
		}

		#endregion


		#region IServiceProvider Members

		/// <summary>
		/// Returning this for IWindowsFormsEditorService makes a UITypeEditor given this designer
		/// as provider show its dialogs through ShowDialog above; any other service comes from the
		/// component's site.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType) 
		{
			if (serviceType == typeof(IWindowsFormsEditorService)) {
				return this;
			}
			return this.Component.Site.GetService(serviceType);
		}

		#endregion



		#region Init designer
		
		/// <summary>
		/// Initializes the designer.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize(component);

			m_oSelectionService = (ISelectionService) GetService(typeof(ISelectionService));
			m_oDesignerHost = (IDesignerHost) GetService(typeof(IDesignerHost));

			m_List = (ColorList) Control;


			#region HelpMe
			List<HelpMeItem> items = new List<HelpMeItem>();

			// The two theme groups are added only while RuntimeEngine.EvalEnd is false; the Help
			// and About entries are always added.
			if(!ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
			{
				m_StyleManager.CreateHelpMeMenuCommands(items, "Color Scheme", this, typeof(ColorListColorStyleTheme));
				m_StyleManager.CreateHelpMeMenuCommands(items, "View Mode", this, typeof(ColorListViewModeTheme));
			}

			items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			items.Add(new HelpMeItem("Help", "Request Support", "", null));

			items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("ColorList", items, 170);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
			#endregion // HelpMe
		}

		#endregion // Init designer


		#region Verbs

		/// <summary>
		/// Handles a theme entry of the help menu: ThemeType must equal the full name of one of the
		/// two theme enums, and Tag must hold a member name, which Enum.Parse turns into the value
		/// and which throws on a name it does not know.
		/// </summary>
		public void ApplyStyle(object sender, EventArgs e)
		{
			ObriRex.EntrySet.Design.ActionMenuItem ami = sender as ObriRex.EntrySet.Design.ActionMenuItem;
			if(ami == null)
			{
				return;
			}

			// The changing and changed calls around the edit make the designer record the new
			// style for undo and serialization.
			IComponentChangeService isvc = (IComponentChangeService) GetService(typeof (IComponentChangeService));
			isvc.OnComponentChanging(m_List, null);
				
			if(ami.ThemeType == typeof(ColorListViewModeTheme).ToString())
			{
				m_StyleManager.ApplyStyle(m_List, (ColorListViewModeTheme)Enum.Parse(typeof(ColorListViewModeTheme), ami.Tag.ToString()));
			}
			else if(ami.ThemeType == typeof(ColorListColorStyleTheme).ToString())
			{
				m_StyleManager.ApplyStyle(m_List, (ColorListColorStyleTheme)Enum.Parse(typeof(ColorListColorStyleTheme), ami.Tag.ToString()));
			}
			isvc.OnComponentChanged(m_List, null, null, null);
		}




		private void OnAbout(object sender, EventArgs e)
		{
			ObriRex.EntrySet.Controls.Design.AboutForm f = new ObriRex.EntrySet.Controls.Design.AboutForm();
			f.ShowDialog();
		}

		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService hs = (IHelpService) GetService(typeof(IHelpService));
			hs.ClearContextAttributes();
			hs.ShowHelpFromKeyword(@"ObriRex.EntrySet.Lists.ColorList");
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			
			IHelpService hs = (IHelpService) GetService(typeof(IHelpService));
			hs.ClearContextAttributes();
			hs.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/ColorList.html");

			
		}

		/// <summary>
		/// Opens the Items property's own UITypeEditor inside a designer transaction; if anything
		/// throws before Commit, disposing the transaction cancels it.
		/// </summary>
		private void OnAddItems(object sender, EventArgs e)
		{
			using (DesignerTransaction trans = m_oDesignerHost.CreateTransaction("Adding items"))
			{	
				// Start by getting a pointer to the Items property on your control
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(Component)["Items"];

				// Get the UITypedEditor
				Object editor = propDesc.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
				System.Drawing.Design.UITypeEditor uiTypeEditor
					= (System.Drawing.Design.UITypeEditor) editor;

				// Here is the call to edit your ColorListItems collection.  
				uiTypeEditor.EditValue(
					new TypeDescriptorContextImpl(this,propDesc),
					this, propDesc.GetValue(Component));

				// You are done, the ColorListItems collection is refreshed and the
				// DialogResult is saved.  

					RaiseComponentChanging(TypeDescriptor.GetProperties(m_List)["Items"]);
					// Raising the change after the editor has closed marks Items as modified, so
					// the designer writes out the edited collection.
					RaiseComponentChanged(TypeDescriptor.GetProperties(m_List)["Items"], null,null);
					trans.Commit();
			}
		}

		/// <summary>
		/// m_ContainerPanel is set by the Verbs getter, which also creates this verb, so it is set
		/// before this handler can run.
		/// </summary>
		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

			// Selecting the panel and then this control again changes the selection twice, so the
			// designer reads the new lock state again.
			m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{m_ContainerPanel}, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{Control}, SelectionTypes.Replace);
		}

		/// <summary>
		/// Gets the supported verb collection.
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				// Walks up to the nearest ContainerPanel ancestor; with none, the collection comes
				// back as it is.
				Control c = Control.Parent;
				while (c != null)
				{
					if (c is ContainerPanel)
					{
						m_ContainerPanel = c as ContainerPanel;
						// The old lock verb is replaced each time, so its label always matches the
						// panel's state when the verbs are read.
						if (m_Verbs.Contains(m_VerbLock))
						{
							m_Verbs.Remove(m_VerbLock);
						}

						if (m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(this.OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(this.OnLockUnlockControls));
						}
						
						m_Verbs.Add(m_VerbLock);
						return m_Verbs;
					}
					c = c.Parent;
				}
				return m_Verbs;
			}
		}

		#endregion // Verbs


		#region SelectionRules

		/// <summary>
		/// Gets the selection rules.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				// Unlike Verbs, this checks every ancestor: any locked ContainerPanel above the
				// list makes it only selectable, not movable or resizable.
				Control c = Control.Parent;
				while (c != null)
				{
					if (c == null)
						break;

					if (c is ContainerPanel)
					{
						ContainerPanel cp = c as ContainerPanel;
						if (cp.LockSubcontrols)
						{
							return SelectionRules.Visible;
						}
					}

					c = c.Parent;
				}		

				return base.SelectionRules;
			}
		}


		#endregion // SelectionRules

		#region TypeDescriptorContextImpl

		/// <summary>
		/// Context handed to the Items editor in OnAddItems; it reports the designer's component as
		/// the instance and passes service requests to the designer.
		/// </summary>
		internal class TypeDescriptorContextImpl : ITypeDescriptorContext, IServiceProvider {
			private ColorListDesigner designer;
			private PropertyDescriptor propDescriptor;
			public TypeDescriptorContextImpl(ColorListDesigner designer, PropertyDescriptor propDescriptor) {
				this.designer = designer;
				this.propDescriptor = propDescriptor;
			}
			private IComponentChangeService ComponentChangeService {
				get {
					return (IComponentChangeService) GetService(typeof(IComponentChangeService));
				}
			}
			public object GetService(Type serviceType) {
				return designer.GetService(serviceType);
			}
			IContainer ITypeDescriptorContext.Container {
				get {
					return designer.Component.Site.Container;
				}
			}
			public object Instance {
				get {
					return designer.Component;
				}
			}
			public PropertyDescriptor PropertyDescriptor {
				get {
					return propDescriptor;
				}
			}
			void ITypeDescriptorContext.OnComponentChanged() {
				if (ComponentChangeService != null) {
					ComponentChangeService.OnComponentChanged(Instance, (MemberDescriptor) PropertyDescriptor, null, null);
				}
			}
			/// <summary>
			/// Returns false when source control cancels the checkout, telling the editor not to
			/// change the value; any other checkout error is thrown again.
			/// </summary>
			bool ITypeDescriptorContext.OnComponentChanging() {
				if (ComponentChangeService != null) {
					try {
						ComponentChangeService.OnComponentChanging(Instance, (MemberDescriptor) PropertyDescriptor);
					} catch( CheckoutException coEx ) {
						if( coEx == CheckoutException.Canceled ) {
							return false;
						}
						throw coEx;
					}
				}
				return true;
			}
		}
		#endregion

		/// <summary>
		/// Gets the <see cref="ColorList"/> Object.
		/// </summary>
		private ColorList ColorList
		{
			get
			{
				return ((ColorList)this.Control);
			}
		}



		#region WndProc

		protected override void WndProc(ref Message m)
		{
			// Any exception in this method is caught and discarded.
			try
			{
				// The help button is added on the first mouse move over the list, near its
				// bottom-left corner: with a list height of 100, Top is 84 and the 14-pixel button
				// ends at 98.
				if( m.Msg == WM_MOUSEMOVE )
				{
					if(!m_List.Controls.Contains(m_HelpMeButtonCtrl))
					{
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_List.Height - 16;
						m_List.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}

					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				}
				else if( m.Msg == WM_LBUTTONUP )
				{
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if(m.Msg == WM_MOUSELEAVE)
				{
					// The button is taken out when DoMouseMove returns false for the cursor
					// position as the mouse leaves.
					if(!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
					{
						m_List.Controls.Remove(m_HelpMeButtonCtrl);
					}
				}

				if (m.HWnd == Control.Handle)
				{
					// Mouse-leave on the list itself goes only to the default window procedure,
					// not to the base designer.
					if (m.Msg == WM_MOUSELEAVE)
					{
						DefWndProc(ref m);
						return;
					}

					// For mouse messages the low and high words of LParam carry the client x and y of
					// the cursor.
					Point pointInControl = new Point(unchecked((int)m.LParam.ToInt64()));

					// Mouse messages in this range that land on an item go to the control's own
					// procedure as well as the base designer, so items respond at design time.
					if (m.Msg >= WM_MOUSEMOVE && m.Msg <= 0x0209 && this.ColorList.GetItemAtPoint(pointInControl) != null)
					{
						DefWndProc(ref m);
						base.WndProc(ref m);
						if( m.Msg == WM_LBUTTONUP )
						{
							try
							{
								// After a click on an item, Style is reported as changed so the
								// designer stores the new value; each call has its own try, so a
								// failure in the first does not stop the second.
								RaiseComponentChanging(TypeDescriptor.GetProperties((ColorList)this.Control)["Style"]);
							}
							catch
							{
							}
							try
							{
								RaiseComponentChanged(TypeDescriptor.GetProperties(this.Control)["Style"], null, ((ColorList)this.Control).Style );
							}
							catch
							{
							}
						}
						return;
					}
				}

				// Messages for the list's scroll bar go only to the default procedure, so the bar
				// scrolls at design time.
				Control scrollBar = (Control)(((ColorList)this.Control).ScrollBar);

				if (scrollBar != null)
				{
					if (m.HWnd == scrollBar.Handle)
					{
						DefWndProc(ref m);
						return;
					}
				}

				// All other messages get the standard designer handling.
				base.WndProc(ref m);

			}
			catch
			{
			}
		}

		#endregion WndProc


	}
}
