/*
 * Designer for DropDownControl that calls the control's PopUpContainerHide whenever the selection
 * changes, the designer host is deactivated, a component is being removed, or the designer is
 * disposed, and that passes left-button releases to the control's InvokeOnClick. Initialize must
 * run first: it marks the control as in design mode, stores the selection, host and change
 * services, hooks their events, and gives the control a back-reference through its designer field.
 * UpdateCode writes DropDownAreaSize between change notifications so the designer records the
 * edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Pure = ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Lists.Design
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]	
	internal class DropDownControlDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		#region constants

		private const int WM_LBUTTONUP = 0x202;

		#endregion constants

		#region private variables

		DropDownControl m_Button = null;
		System.ComponentModel.Design.IComponentChangeService m_oComponentChangeService;
		System.ComponentModel.Design.ISelectionService m_oSelectionService;
		System.ComponentModel.Design.IDesignerHost m_oDesignerHost;

		#endregion private variables

		#region constructors

		public DropDownControlDesigner()
		{
		}

		#endregion constructors

		#region functions		

		public void UpdateCode(object o, string propertyName, Size oldPropertyValue, Size newPropertyValue)
		{
			// The descriptor is looked up by propertyName, but the value assigned is
			// DropDownAreaSize whatever name is passed; the changing/changed pair around the
			// assignment gives the change service the old and new sizes.
			PropertyDescriptor prop = TypeDescriptor.GetProperties(Component)[propertyName];
			RaiseComponentChanging(prop);
			m_Button.DropDownAreaSize = newPropertyValue;
			RaiseComponentChanged(prop, oldPropertyValue, newPropertyValue);

		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// A component of any other type leaves every field null and hooks no events.
			if (!(component is Pure.DropDownControl))
				return;
			
			m_Button = component as Pure.DropDownControl;
			
			m_Button.IsInDesignMode = true;				

			m_oSelectionService = (System.ComponentModel.Design.ISelectionService)GetService(typeof(System.ComponentModel.Design.ISelectionService));
			m_oDesignerHost = (System.ComponentModel.Design.IDesignerHost)GetService(typeof(System.ComponentModel.Design.IDesignerHost));
			m_oComponentChangeService = (System.ComponentModel.Design.IComponentChangeService)GetService(typeof(System.ComponentModel.Design.IComponentChangeService));

			m_oSelectionService.SelectionChanged += new EventHandler(m_oSelectionService_SelectionChanged);
			m_oDesignerHost.Deactivated += new EventHandler(m_oDesignerHost_Deactivated);
			
			// The control keeps this reference to its designer, so it can reach members such as
			// UpdateCode.
			m_Button.designer = this;

			m_oComponentChangeService.ComponentRemoving += new System.ComponentModel.Design.ComponentEventHandler(m_oComponentChangeService_ComponentRemoving);			
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing with a newly built delegate works because delegates compare equal by
				// target and method, so these lines undo the subscriptions made in Initialize.
				m_oSelectionService.SelectionChanged -= new EventHandler(m_oSelectionService_SelectionChanged);
				m_oDesignerHost.Deactivated -= new EventHandler(m_oDesignerHost_Deactivated);
				m_oComponentChangeService.ComponentRemoving -= new System.ComponentModel.Design.ComponentEventHandler(m_oComponentChangeService_ComponentRemoving);
				m_Button.PopUpContainerHide();
			}

			base.Dispose(disposing);
		}

		protected override void WndProc(ref Message m)
		{
			try
			{
				// Exceptions from InvokeOnClick are swallowed, so base.WndProc still receives
				// every message, including this button-up.
				if (m.Msg == WM_LBUTTONUP)
					m_Button.InvokeOnClick();
			}
			catch
            {
            }

			base.WndProc(ref m);
		}

		#endregion functions

		#region event handlers

		void m_oSelectionService_SelectionChanged(object sender, EventArgs e)
		{
			m_Button.PopUpContainerHide();			
		}		
		
		void m_oDesignerHost_Deactivated(object sender, EventArgs e)
		{
			m_Button.PopUpContainerHide();			
		}

		private void m_oComponentChangeService_ComponentRemoving(object sender, System.ComponentModel.Design.ComponentEventArgs e)
		{
			m_Button.PopUpContainerHide();			
		}

		#endregion event handlers
	}
}
