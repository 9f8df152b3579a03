/*
 * Design-time support for ContainerPanel that lets it host child controls and adds a small help
 * button with a menu of preset styles, help topics and an about box. Initialize builds the menu
 * entries and the button. WndProc adds the button to the panel on mouse movement, passes cursor
 * positions to it, keeps clicks on it away from the designer, and removes it when the mouse
 * leaves. The preset handlers wrap the panel's preset methods in component-change notifications so
 * the designer sees the Style edit. SelectionRules locks the panel under an ancestor with
 * LockSubcontrols set, and OnPaintAdornments outlines a panel that has no visible border.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Collections;
using System.Reflection;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// ContainerPanelDesigner
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal sealed class ContainerPanelDesigner : ParentControlDesigner
	{
		#region Private Fields
		/// <summary>
		/// Set in Initialize from the designed control. Every other member assumes Initialize has
		/// already run.
		/// </summary>
		ContainerPanel m_ContainerPanel;
		/// <summary>
		/// Created once in Initialize. It is added to and removed from the panel's Controls
		/// repeatedly by WndProc rather than recreated.
		/// </summary>
		HelpMeButtonCtrl m_HelpMeButtonCtrl;

		#endregion	

		#region Constructor & Initialization
		public ContainerPanelDesigner() : base()
		{
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);					
			// The designed component is a ContainerPanel because this designer is attached to that
			// class through its Designer attribute.
			m_ContainerPanel = (ContainerPanel) Control;			
			ArrayList helpItems = new ArrayList();
			// Each preset entry's handler applies one of the panel's Set…Style methods inside
			// change notifications.
			helpItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Outlook White", "", new EventHandler(OnOutlookWhiteStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "", new EventHandler(OnOutlookBlueStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
			helpItems.Add(new HelpMeItem("How Do I", "Collapsible Panel", "", new EventHandler(OnCollapsiblePanel)));
			helpItems.Add(new HelpMeItem("How Do I", "Panel with Header and Status Bar", "", new EventHandler(OnPanelWithHeader)));
			helpItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			helpItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			helpItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			helpItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			helpItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			helpItems.Add(new HelpMeItem("Help", "Request Support", "", null));
			helpItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			helpItems.Add(new HelpMeItem("About", "About EntrySet Controls", "", new EventHandler(OnAbout)));
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Container Panel", helpItems, 190);
			// A 14-pixel button placed at Top = Height-16 in WndProc ends two pixels above the
			// bottom edge, matching its Left of 2. For Height 96 it covers rows 80 to 93.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			// Opens a fixed help topic through the design host's IHelpService after clearing its
			// context attributes.
			System.ComponentModel.Design.IHelpService helpService = (System.ComponentModel.Design.IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");		
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			System.ComponentModel.Design.IHelpService helpService = (System.ComponentModel.Design.IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/ContainerPanel.htm");
		}

		private void OnClassRef(object sender, EventArgs e)
		{
			System.ComponentModel.Design.IHelpService helpService = (System.ComponentModel.Design.IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			helpService.ClearContextAttributes();
			// This entry opens help by keyword, using the panel's full type name, instead of a
			// topic address.
			helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.ContainerPanel");			
		}

		private void OnCollapsiblePanel(object sender, EventArgs e)
		{
			System.ComponentModel.Design.IHelpService helpService = (System.ComponentModel.Design.IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_09.htm");
		}

		private void OnPanelWithHeader(object sender, EventArgs e)
		{
			System.ComponentModel.Design.IHelpService helpService = (System.ComponentModel.Design.IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_10.htm");
		}

		private void OnAbout(object sender, EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			// Shown modally, so the designer waits until the dialog is closed.
			aboutForm.ShowDialog();
		}
		#endregion

		#region Overridables
		/// <summary>
		/// OnPaintAdornments
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaintAdornments(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaintAdornments (pe);
			// Drawn only at design time. When the panel's own border is transparent or switched
			// off, this dashed outline shows where the panel is. Only m_ContainerPanel.Style is
			// checked, not an attached FormManagerStyle.
			if (m_ContainerPanel.Style.BorderColor == Color.Transparent || m_ContainerPanel.Style.BorderStyle == BorderStyle.None)
			{
				Pen dotPen = new Pen(Color.DarkGray, 1);
				dotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				// Width-1 and Height-1 keep the right and bottom edges of the outline inside the
				// control's pixels.
				pe.Graphics.DrawRectangle(dotPen,0,0,m_ContainerPanel.Width-1,m_ContainerPanel.Height-1);
				dotPen.Dispose();
				dotPen = null;
			}
		}


		/// <summary>
		/// An empty override, so double-clicking the panel in the designer does nothing instead of
		/// the base default action.
		/// </summary>
		public override void DoDefaultAction()
		{
		}

		/// <summary>
		/// SetLightSkyStyle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLightSkyStyle(object sender, System.EventArgs e)
		{
			// The Changing and Changed notifications bracket the preset so the designer's change
			// service records the Style edit. Exceptions from either notification are swallowed,
			// so the preset is applied either way.
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);}catch{}
			m_ContainerPanel.SetLightSkyStyle();
			// The old value is passed as null and the new value is the style object the preset
			// just installed.
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);}catch{}
		}

		/// <summary>
		/// SetRoyalBlueStyle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRoyalBlueStyle(object sender, System.EventArgs e)
		{
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);}catch{}
			m_ContainerPanel.SetRoyalBlueStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);}catch{}
		}

		/// <summary>
		/// SetMoneyBlueStyle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMoneyBlueStyle(object sender, System.EventArgs e)
		{
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);}catch{}
			m_ContainerPanel.SetMoneyBlueStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);}catch{}
		}

		/// <summary>
		/// OnOutlookBlueStyle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOutlookBlueStyle(object sender, System.EventArgs e)
		{
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);}catch{}
			m_ContainerPanel.SetOutlookBlueStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);}catch{}
		}

		/// <summary>
		/// OnOutlookWhiteStyle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOutlookWhiteStyle(object sender, System.EventArgs e)
		{
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);}catch{}
			m_ContainerPanel.SetOutlookWhiteStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);}catch{}
		}

		/// <summary>
		/// OnDefaultStyle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDefaultStyle(object sender, System.EventArgs e)
		{
			// Resets to a fresh ContainerPanelStyle under the same change-notification wrapping as
			// the other presets.
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);}catch{}
			m_ContainerPanel.SetDefaultStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);}catch{}
		}
		#endregion

		#region SelectionRules
		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			get
			{
				// Walks up the parent chain and stops at the first ContainerPanel ancestor or at
				// the top. For example, a panel inside a GroupBox inside a ContainerPanel with
				// LockSubcontrols true is locked. Only the nearest ContainerPanel ancestor is
				// consulted.
				Control parent = Control.Parent;
				while(!(parent is ContainerPanel) || parent!=null)
				{
					if (parent==null || parent is ContainerPanel)break;
					parent = parent.Parent;
				}
				if (parent !=null && parent is ContainerPanel)
				{
					ContainerPanel containerPanel = parent as ContainerPanel;
					if(containerPanel.LockSubcontrols)
						return SelectionRules.Locked;
				}
				return base.SelectionRules;
			}
		}
		#endregion

		#region WndProc
		protected override void WndProc(ref Message m)
		{
			try
			{
				// On mouse move, normal designer handling runs first. The help button is then
				// inserted if it is missing, and the cursor's screen position is passed to it.
				if (m.Msg == WinMsgs.WM_MOUSEMOVE) 
				{					
					base.WndProc(ref m);
					if (!m_ContainerPanel.Controls.Contains(m_HelpMeButtonCtrl)) 
					{
						// The position is set only when the button is inserted, from the panel's
						// height at that moment.
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_ContainerPanel.Height - 16;
						m_ContainerPanel.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}

					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
					return;
				}
				else if (m.Msg == WinMsgs.WM_LBUTTONUP) 
				{					
					// When the help button handles the release, the message goes to the control's
					// default window procedure and bypasses the designer's own handling. Otherwise
					// it falls through to base.WndProc at the end.
					if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position)) 
					{
						base.DefWndProc(ref m);
						return;
					}
				}
				else if (m.Msg == WinMsgs.WM_LBUTTONDOWN) 
				{					
					// The button's bounds are converted to screen coordinates to compare with
					// Cursor.Position. A press on the button is kept from the designer so it does
					// not start a selection or drag.
					Rectangle rect = new Rectangle(m_HelpMeButtonCtrl.Parent.PointToScreen(m_HelpMeButtonCtrl.Location), m_HelpMeButtonCtrl.Size);
					if (rect.Contains(Cursor.Position)) 
					{
						base.DefWndProc(ref m);
						return;
					}
				}
				else if (m.Msg == WinMsgs.WM_MOUSELEAVE) 
				{					
					// When DoMouseMove returns false, every HelpMeButtonCtrl child is removed and
					// the message is not passed on. They are gathered into a list first because
					// removing items from Controls while enumerating it would break the
					// enumeration.
					if (!(m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))) 
					{
						ArrayList arr = new ArrayList();
						foreach(Control c in this.Control.Controls) 
						{
							if (c is HelpMeButtonCtrl) 
							{
								arr.Add(c);
							}
						}
						foreach(Control c1 in arr) 
						{
							this.Control.Controls.Remove(c1);
						}
						return;		
					}
				}
			} 
			catch
			{
				// Any exception in the custom handling above falls back to normal designer
				// processing of the message.
				base.WndProc(ref m);
				return;
			}
			base.WndProc(ref m);		
		}
		#endregion WndProc
	}
}
