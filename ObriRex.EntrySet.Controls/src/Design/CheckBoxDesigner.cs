/*
 * Gives the library's check box its design-time behaviour in the form designer. Initialize builds
 * a small help button whose menu offers predefined styles, help topics and an about box, and
 * WndProc puts that button into the check box when the mouse moves over it and takes it out when
 * the mouse leaves. When the check box sits anywhere inside a ContainerPanel, Verbs offers a
 * single lock or unlock verb, and SelectionRules stops moving and resizing while that panel is
 * locked. Verbs stores the panel it finds and OnLockUnlockControls acts on that stored panel, so
 * the verb handler depends on Verbs having been read first.
 */
using System; 
using System.Collections; 
using System.Collections.Generic;
using System.ComponentModel; 
using System.ComponentModel.Design; 
using System.ComponentModel.Design.Serialization; 
using System.Drawing.Design; 
using System.Drawing.Drawing2D; 
using System.Drawing.Text; 
using System.Windows.Forms; 
using System.Windows.Forms.Design; 

namespace ObriRex.EntrySet.Controls.Design {
	[ToolboxItem(false), DesignTimeVisible(false)]internal class CheckBoxDesigner : ControlDesigner {

		const int WM_MOUSELEAVE = 675;
		
		/// <summary>
		/// Created once in Initialize and reused; WndProc adds it to the check box's own Controls
		/// on mouse move and removes it again on mouse leave.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
		
		CheckBox m_CheckBox;
		ISelectionService m_oSelectionService;
		
		DesignerVerb m_VerbLock;
		/// <summary>
		/// Set by the Verbs getter to the nearest ContainerPanel ancestor; OnLockUnlockControls
		/// toggles the lock on this stored panel.
		/// </summary>
		ContainerPanel m_ContainerPanel;
		
		public override void Initialize(IComponent component) {
			
			base.Initialize(component);
			
			// Later members use m_CheckBox without a null check, so this designer has to be
			// attached to this CheckBox type, for which the as cast succeeds.
			m_CheckBox = component as CheckBox;
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
			
			// Each HelpMeItem gets a group heading, a caption, an empty third text and a handler;
			// entries given null get no handler here.
			ArrayList arr = new ArrayList();
			
			arr.Add(new HelpMeItem("Predefined Styles", "Default", string.Empty, new EventHandler(OnDefaultStyle)));
			arr.Add(new HelpMeItem("Predefined Styles", "Flat", string.Empty, new EventHandler(OnFlatStyle)));
			arr.Add(new HelpMeItem("Predefined Styles", "Blue", string.Empty, new EventHandler(OnBlueStyle)));
			arr.Add(new HelpMeItem("Predefined Styles", "Bold", string.Empty, new EventHandler(OnBoldStyle)));
			
			arr.Add(new HelpMeItem("Predefined Styles", "Royal Blue Shape", string.Empty, new EventHandler(OnRoyalBlueShapeStyle)));
			arr.Add(new HelpMeItem("Predefined Styles", "Outlook Blue Shape", string.Empty, new EventHandler(OnOutlookBlueShapeStyle)));
			arr.Add(new HelpMeItem("Predefined Styles", "Money Blue Shape", string.Empty, new EventHandler(OnMoneyBlueShapeStyle)));
			arr.Add(new HelpMeItem("Predefined Styles", "Light Sky Shape", string.Empty, new EventHandler(OnLightSkyShapeStyle)));
			
			arr.Add(new HelpMeItem("How Do I", "Using Form Templates", string.Empty, new EventHandler(OnUsingFormTemplates)));
			
			arr.Add(new HelpMeItem("Help", "Basic Documentation", string.Empty, new EventHandler(OnBasicDoc)));
			arr.Add(new HelpMeItem("Help", "Class Reference", string.Empty, new EventHandler(OnClassRef)));
			arr.Add(new HelpMeItem("Help", "Show Online FAQ", string.Empty, null));
			arr.Add(new HelpMeItem("Help", "Discussion Forum", string.Empty, null));
			arr.Add(new HelpMeItem("Help", "Request Support", string.Empty, null));
			
			arr.Add(new HelpMeItem("About", "Buy Online Now!", string.Empty, null));
			arr.Add(new HelpMeItem("About", "About EntrySet Controls", string.Empty, new EventHandler(OnAbout)));
			
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("CheckBox", arr, 170);
			// Only the size is set here; WndProc sets the position each time it adds the button,
			// from the check box's height at that moment.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
			}
		void OnUsingFormTemplates(object sender, EventArgs e) {
			IHelpService helpSrv = ((IHelpService)GetService(typeof(IHelpService)));
			helpSrv.ClearContextAttributes();
			helpSrv.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
			}
		void OnBasicDoc(object sender, EventArgs e) {
			IHelpService helpSrv = ((IHelpService)GetService(typeof(IHelpService)));
			helpSrv.ClearContextAttributes();
			helpSrv.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/CheckBox.htm");
			}
		void OnClassRef(object sender, EventArgs e) {
			IHelpService helpSrv = ((IHelpService)GetService(typeof(IHelpService)));
			helpSrv.ClearContextAttributes();
			helpSrv.ShowHelpFromKeyword(typeof(CheckBox).FullName);
			}
		void OnAbout(object sender, EventArgs e) {
			AboutForm frm = new AboutForm();
			frm.ShowDialog();
			}
		/// <summary>
		/// Selecting the panel before reselecting this control makes the second call a real change
		/// of selection rather than a repeat of the current one.
		/// </summary>
		void OnLockUnlockControls(object sender, EventArgs e) {
			this.m_ContainerPanel.LockSubcontrols = !this.m_ContainerPanel.LockSubcontrols;
			this.m_oSelectionService.SetSelectedComponents(new Control[]{this.m_ContainerPanel}, SelectionTypes.Replace);
			//Force the properties window to update
			this.m_oSelectionService.SetSelectedComponents(new Control[]{this.Control}, SelectionTypes.Replace);
			}
		
		public override DesignerVerbCollection Verbs {
			
			get {
				
				// The nearest ContainerPanel ancestor wins, and the result then holds only the
				// lock verb, without the base designer's verbs. A new verb is built on every read,
				// so its caption follows the panel's current state: a locked panel yields Unlock
				// Sub Controls.
				for(Control c = Control.Parent; c != null; c = c.Parent) {
					
					if(c is ContainerPanel) {
						
						m_ContainerPanel = c as ContainerPanel;
						DesignerVerbCollection verbs = new DesignerVerbCollection();
						if(m_ContainerPanel.LockSubcontrols) {
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
							}
						else {
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
							}
						verbs.Add(m_VerbLock);
						return verbs;
						}
					}
				
				return base.Verbs;
				}
			}
		
		public override SelectionRules SelectionRules {
			
			get {
				// Unlike Verbs, this checks every ancestor: any locked ContainerPanel in the
				// chain, not only the nearest, limits selection to Visible, so the control can be
				// neither moved nor resized.
				for(Control c = Control.Parent; c != null; c = c.Parent) {
					if(c == null)
						break;
					if(c is ContainerPanel) {
						ContainerPanel cp = c as ContainerPanel;
						if(cp.LockSubcontrols)
							return SelectionRules.Visible;
						}
					}
				
				// With AutoSize set, moving is allowed but no sizing handles are offered.
				if(m_CheckBox.AutoSize) {
					
					return SelectionRules.Visible|SelectionRules.Moveable;
					}
				
				return SelectionRules.Visible|SelectionRules.Moveable|SelectionRules.AllSizeable;
				}
			}
		
		protected override void OnPaintAdornments(PaintEventArgs pe) {
			base.OnPaintAdornments(pe);
			}
		
		protected override void WndProc(ref Message m) {
			
			// Exceptions from the help button are swallowed and the message still falls through to
			// base.WndProc; an exception in the leave branch skips its return, so the base
			// designer sees that leave message too.
			try {
				if (m.Msg == 0x200) {
					if(!this.m_CheckBox.Controls.Contains(m_HelpMeButtonCtrl)) {
						this.m_HelpMeButtonCtrl.Left = 2;
						// Top is the height minus 16, so the 14-pixel button ends 2 pixels above
						// the bottom edge: a check box 24 high places it at Top 8, ending at 22.
						this.m_HelpMeButtonCtrl.Top = this.m_CheckBox.Height - 16;
						this.m_CheckBox.Controls.Add(this.m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
						}
					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
					}
				else if(m.Msg == 0x202) {
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
					}
				else if(m.Msg == WM_MOUSELEAVE) {
					// The button is removed only when DoMouseMove returns false for the current
					// cursor position; returning here keeps the leave message from the base
					// designer.
					if(!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position)) {
						this.m_CheckBox.Controls.Remove(this.m_HelpMeButtonCtrl);
						}
					return;
					}
				}
			catch {}
			
			base.WndProc(ref m);
			}
		
		void OnBoldStyle(object sender, EventArgs e)
		{
			// The style is changed between these notifications, and null is passed as the old
			// value. Failures are ignored so the style stays applied.
			try {
				// The notifications let the designer host record the change and mark the form as
				// modified; the Style descriptor is looked up by name on each call.
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetBoldStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
		}
		
		/// <summary>
		/// Same changing, set and changed sequence as OnBoldStyle; only the setter differs, as in
		/// each style handler below.
		/// </summary>
		void OnBlueStyle(object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetBlueStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
		}
		
		void OnFlatStyle(object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetFlatStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
		}
		
		void OnDefaultStyle(object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetDefaultStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
		}
		
		void OnLightSkyShapeStyle(object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetLightSkyShapeStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
			}
		
		void OnMoneyBlueShapeStyle(object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetMoneyBlueShapeStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
			}
		
		void OnOutlookBlueShapeStyle(object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetOutlookBlueShapeStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
			}
		
		void OnRoyalBlueShapeStyle(object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"]);
			}
			catch {}
			this.m_CheckBox.SetRoyalBlueShapeStyle();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_CheckBox)["Style"], null, this.m_CheckBox.Style);
			}
			catch {}
			
			}
		}
	}
