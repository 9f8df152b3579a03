/*
 * Design-time support for the group box. The designer overlays a small help button in the
 * control's lower-left corner, and its drop-down items apply predefined color styles, open help
 * topics or show an about box. Initialize builds the button and its items once. WndProc adds the
 * button to the group box on the first mouse move, routes clicks to it ahead of normal designer
 * handling, and removes it when the mouse leaves. Each style item wraps its change in
 * component-changing and component-changed notifications. When the group box sits inside a
 * ContainerPanel, the designer offers a lock verb and reports locked selection rules while a panel
 * locks its subcontrols.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;


namespace ObriRex.EntrySet.Controls.Design
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class GroupBoxDesigner : ParentControlDesigner
	{
		#region Member Variables
		/// <summary>
		/// The designed group box, cached from Control in Initialize; every style handler and
		/// WndProc read it.
		/// </summary>
		private GroupBox m_GrpBox;
		private HelpMeButtonCtrl m_HelpMeButtonCtrl;
		private ISelectionService m_oSelectionService;
		private DesignerVerb m_VerbLock;
		/// <summary>
		/// Set only by the Verbs getter to the nearest ContainerPanel ancestor.
		/// OnLockUnlockControls toggles this panel, so that handler depends on Verbs having been
		/// read first, which has happened by the time the verb it runs exists.
		/// </summary>
		private ContainerPanel m_ContainerPanel = null;
		#endregion

		/// <summary>
		/// Initializes the designer.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			// The base call must come first, because it sets Control, which the cast below reads.
			base.Initialize (component);
			m_GrpBox = (GroupBox)this.Control;
			m_oSelectionService = (ISelectionService) GetService(typeof(ISelectionService));
			
			// Each item pairs a first string shared by related entries with its label and the
			// handler to run when it is chosen.
			ArrayList arItems = new ArrayList();
			arItems.Add(new HelpMeItem("Predefined Styles", "Default","",new EventHandler(OnDefaultStyle)));
			arItems.Add(new HelpMeItem("Predefined Styles", "Outlook White","",new EventHandler(OnOutlookWhiteStyle)));
			arItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue","",new EventHandler(OnOutlookBlueStyle)));
			arItems.Add(new HelpMeItem("Predefined Styles", "Money Blue","",new EventHandler(OnMoneyBlueStyle)));
			arItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue","",new EventHandler(OnRoyalBlueStyle)));
			arItems.Add(new HelpMeItem("Predefined Styles", "Light Sky","",new EventHandler(OnLightSkyStyle)));
			arItems.Add(new HelpMeItem("How Do I", "Using Form Templates","",new EventHandler(OnUsingFormTemplates)));
			arItems.Add(new HelpMeItem("Help", "Basic Documentation","",new EventHandler(OnBasicDoc)));
			arItems.Add(new HelpMeItem("Help", "Class Reference","",new EventHandler(OnClassRef)));
			arItems.Add(new HelpMeItem("Help", "Show Online FAQ","",null));
			arItems.Add(new HelpMeItem("Help", "Discussion Forum","",null));
			arItems.Add(new HelpMeItem("Help", "Request Support","",null));
			arItems.Add(new HelpMeItem("About", "Buy Online Now!","",null));
			arItems.Add(new HelpMeItem("About", "About EntrySet Controls","",new EventHandler(OnAbout)));
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("GroupBox", arItems, 160);
			// The 14-pixel height matters to WndProc, which places the button at Height - 16 and
			// so leaves a 2-pixel margin below it.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		/// <summary>
		/// Each help handler fetches IHelpService on every call and clears its context attributes
		/// before showing a topic, either by address or by keyword.
		/// </summary>
		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			IHelpService oIHelpSvc = (IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			oIHelpSvc.ClearContextAttributes();

			oIHelpSvc.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}
		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService oIHelpSvc = (IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			oIHelpSvc.ClearContextAttributes();
			oIHelpSvc.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/GroupBox.htm");
		}
		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService oIHelpSvc = (IHelpService) GetService(typeof(System.ComponentModel.Design.IHelpService));
			oIHelpSvc.ClearContextAttributes();
			oIHelpSvc.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.GroupBox");
		}
		private void OnAbout(object sender, EventArgs e)
		{
			// Shown modally, so the designer waits until the box is closed.
			AboutForm form = new AboutForm();
			form.ShowDialog ();
		}
		/// <summary>
		/// Defines a default embedded action for the designer. 
		/// </summary>
		public override void DoDefaultAction()
		{
			//Don't really want this to get picked up
		}

		private void OnLightSkyStyle(object sender, EventArgs e)
		{
			// The style is applied between the change notifications, so the designer sees it as
			// changed with a null old value.
			try
			{
				// Each notification sits in its own empty catch, so a failure to report the change
				// is ignored and the style is still applied. The changing call lets the host
				// record undo state and mark the document modified before the Set call alters the
				// control.
				RaiseComponentChanging (TypeDescriptor.GetProperties (m_GrpBox)["Style"]);
			}
			catch{}
			m_GrpBox.SetLightSkyStyle ();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], null, m_GrpBox.Style);
			}
			catch{}
		}

		private void OnRoyalBlueStyle(object sender, EventArgs e)
		{
			try
			{
				// Same changing, apply and changed sequence as the Light Sky handler; only the Set
				// call differs.
				RaiseComponentChanging (TypeDescriptor.GetProperties (m_GrpBox)["Style"]);
			}
			catch{}
			m_GrpBox.SetRoyalBlueStyle ();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], null, m_GrpBox.Style);
			}
			catch{}
		}

		private void OnMoneyBlueStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging (TypeDescriptor.GetProperties (m_GrpBox)["Style"]);
			}
			catch{}
			m_GrpBox.SetMoneyBlueStyle ();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], null, m_GrpBox.Style);
			}
			catch{}
		}

		private void OnOutlookBlueStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging (TypeDescriptor.GetProperties (m_GrpBox)["Style"]);
			}
			catch{}
			m_GrpBox.SetOutlookBlueStyle ();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], null, m_GrpBox.Style);
			}
			catch{}
		}

		private void OnOutlookWhiteStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging (TypeDescriptor.GetProperties (m_GrpBox)["Style"]);
			}
			catch{}
			m_GrpBox.SetOutlookWhiteStyle ();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], null, m_GrpBox.Style);
			}
			catch{}
		}

		private void OnDefaultStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging (TypeDescriptor.GetProperties (m_GrpBox)["Style"]);
			}
			catch{}
			m_GrpBox.SetDefaultStyle ();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], null, m_GrpBox.Style);
			}
			catch{}
		}

		public override SelectionRules SelectionRules
		{
			get
			{
				// Walks every ancestor, not only the nearest ContainerPanel, so any locking panel
				// up the chain freezes this group box. For example, a group box in an unlocked
				// panel that sits inside a locked panel is still Locked.
				Control parent = this.Control.Parent;

				while(parent != null)
				{ 
					if (parent == null)
					{
						break;
					}
					if (parent is ContainerPanel)
					{
						ContainerPanel cp = parent as ContainerPanel;
						if (cp.LockSubcontrols)
						{
							return SelectionRules.Locked;
						}
					}
					parent = parent.Parent;
				}
				return base.SelectionRules;
			}
		}

		/// <summary>
		/// OnLockUnlockControls 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// Toggles the lock on the panel that Verbs found.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

			// Selecting the panel and then this control makes the selection actually change, so
			// the designer re-reads Verbs and SelectionRules and the verb label and lock state
			// refresh.
			m_oSelectionService.SetSelectedComponents(new Control[] {m_ContainerPanel}, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] {this.Control}, SelectionTypes.Replace);
		}

		/// <summary>
		/// Gets the designer verbs collection. 
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				// Builds a fresh collection on each read, so the verb text always matches the
				// current lock state. Only the nearest ContainerPanel is used, and without one the
				// base verbs are returned.
				Control parent = Control.Parent;
				while(parent != null)
				{
					if (parent is ContainerPanel)
					{
						m_ContainerPanel = parent as ContainerPanel;
						DesignerVerbCollection col = new DesignerVerbCollection();
						if (m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb ("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb ("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
						}

						col.Add (m_VerbLock);
						return col;
					}
					parent = parent.Parent;
				}
				return base.Verbs;
			}
		}

		/// <summary>
		/// WndProc
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			const int WM_MOUSEMOVE = 0x0200;
			const int WM_LBUTTONDOWN = 0x0201;
			const int WM_LBUTTONUP = 0x0202;
			const int WM_MOUSELEAVE = 0x02A3;
			
			// On the first mouse move the button is added at (2, Height - 16) and brought to the
			// front so sibling controls do not cover it. For example, a 100-pixel-high box puts it
			// at top 84. Later moves only pass the screen cursor position on.
			if (m.Msg == WM_MOUSEMOVE)
			{
				if (m_GrpBox.Controls.Contains (m_HelpMeButtonCtrl) == false)
				{
					m_HelpMeButtonCtrl.Left = 2;
					m_HelpMeButtonCtrl.Top = m_GrpBox.Height - 16;
					m_GrpBox.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}
				m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
			}
			else if (m.Msg == WM_LBUTTONUP)
			{
				// When the button reports that it handled the click, DefWndProc skips the
				// designer's own mouse-up processing.
				if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position))
				{
					DefWndProc (ref m);
					return;
				}
			}
			else if (m.Msg == WM_LBUTTONDOWN)
			{
				if (m_HelpMeButtonCtrl != null && m_HelpMeButtonCtrl.Parent != null)
				{
					// The button location is relative to its parent, so it is converted to screen
					// coordinates before comparing with Cursor.Position. A press inside the button
					// bypasses the designer so that no selection or drag starts, while a press
					// elsewhere falls through to base.WndProc below.
					Rectangle r = new Rectangle (m_HelpMeButtonCtrl.Parent.PointToScreen (m_HelpMeButtonCtrl.Location), m_HelpMeButtonCtrl.Size);
					if (r.Contains (Cursor.Position))
					{
						DefWndProc (ref m);
						return;
					}
				}
				else
				{
					// Before the button has been added there is nothing to hit-test, so the
					// message goes straight to the designer.
					base.WndProc (ref m);
					return;
				}
			}
			else if (m.Msg == WM_MOUSELEAVE)
			{
				if (m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position) == false)
				{
					// Buttons are collected first and removed afterwards, because removing from
					// Controls while enumerating it would change the collection mid-loop. Every
					// HelpMeButtonCtrl child is removed, and the next mouse move adds one back.
					ArrayList alDel = new ArrayList();
					foreach (Control ctrl in this.Control.Controls)
					{
						if (ctrl is HelpMeButtonCtrl)
						{
							alDel.Add (ctrl);
						}
					}
					foreach (Control ctrl in alDel)
					{
						this.Control.Controls.Remove(ctrl);
					}
				}
			}
			
			
			// Every message not returned above reaches the designer's normal handling.
			base.WndProc (ref m);
		}
		
		#region Methods

		public GroupBoxDesigner()
		{
		}

		#endregion //Methods
	}//end of class

}//end of namespace
