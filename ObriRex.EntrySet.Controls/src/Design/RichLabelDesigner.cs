/*
 * Provides design-time support for RichLabel. It offers an "Edit Formatted Text" verb, a
 * lock/unlock verb when the label sits inside a ContainerPanel, and a small help button that
 * appears inside the label while the mouse is over it. Initialize must run first, because it
 * caches the label, the selection and host services, and the help button that WndProc and the
 * handlers use later. Text and style changes are wrapped in RaiseComponentChanging and
 * RaiseComponentChanged so the host records them. Verbs and SelectionRules both walk the label's
 * parent chain looking for a ContainerPanel, and Verbs stores the panel it finds for the lock
 * toggle handler.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Summary description for RichLabelDesigner.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class RichLabelDesigner:System.Windows.Forms.Design.ControlDesigner
	{
		#region RichLabelDesigner instance members
			/// <summary>
			/// Created once in Initialize and added to the collection on every Verbs query.
			/// </summary>
			DesignerVerb m_EditText;
			RichLabel m_Label;
			HelpMeButtonCtrl m_HelpMeButtonCtrl;
			System.ComponentModel.Design.ISelectionService m_oSelectionService;
			System.ComponentModel.Design.IDesignerHost m_DesignerHost;
			/// <summary>
			/// Rebuilt on every Verbs query, so its caption always matches the panel's current lock
			/// state.
			/// </summary>
			DesignerVerb m_VerbLock;
			/// <summary>
			/// The nearest ContainerPanel ancestor as found by the last Verbs query.
			/// OnLockUnlockControls toggles whichever panel is stored here.
			/// </summary>
			ContainerPanel m_ContainerPanel;
		#endregion

		#region RichLabelDesigner Constructor

		public RichLabelDesigner()
		{
		}

		#endregion
		#region Designer Override

		/// <summary>
		/// Copies the root component's font into the label style so a newly created label starts in
		/// the same font. It relies on m_DesignerHost having been set in Initialize.
		/// </summary>
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults();
			if(this.m_DesignerHost.RootComponent is Control)
			{
				m_Label.Style.Font = ((Control)this.m_DesignerHost.RootComponent).Font;
			}
		}

		#endregion
		#region Initialize
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize (component);
			m_EditText = new System.ComponentModel.Design.DesignerVerb("Edit Formatted Text...",new System.EventHandler(OnEditText));
			// The cast throws if the component is not a RichLabel. Every handler and WndProc works
			// through m_Label.
			m_Label = (RichLabel)Control;
			m_oSelectionService = (System.ComponentModel.Design.ISelectionService)this.GetService(typeof(System.ComponentModel.Design.ISelectionService));
			m_DesignerHost = (System.ComponentModel.Design.IDesignerHost) this.GetService(typeof(System.ComponentModel.Design.IDesignerHost));
			// Each item pairs a heading string and a caption with a click handler. The "Predefined
			// Styles" entries route to the On...Style handlers below.
			System.Collections.ArrayList coll = new System.Collections.ArrayList();
			coll.Add(new HelpMeItem("Predefined Styles","Default","",new System.EventHandler(OnDefaultStyle)));
			coll.Add(new HelpMeItem("Predefined Styles","Gray","",new System.EventHandler(OnGrayStyle)));
			coll.Add(new HelpMeItem("Predefined Styles","Royal Blue","",new System.EventHandler(OnRoyalBlueStyle)));
			coll.Add(new HelpMeItem("Predefined Styles","Outlook Blue","",new System.EventHandler(OnOutlookBlueStyle)));
			coll.Add(new HelpMeItem("Predefined Styles","Money Blue","",new System.EventHandler(OnMoneyBlueStyle)));
			coll.Add(new HelpMeItem("Predefined Styles","Light Sky","",new System.EventHandler(OnLightSkyStyle)));
			coll.Add(new HelpMeItem("How Do I","Using Form Templates","",new System.EventHandler(OnUsingFormTemplates)));
			coll.Add(new HelpMeItem("Help","Basic Documentation","",new System.EventHandler(OnBasicDoc)));
			coll.Add(new HelpMeItem("Help","Class Reference","",new System.EventHandler(OnClassRef)));
			coll.Add(new HelpMeItem("Help","Show Online FAQ","",null));
			coll.Add(new HelpMeItem("Help","Discussion Forum","",null));
			coll.Add(new HelpMeItem("Help","Request Support","",null));
			coll.Add(new HelpMeItem("About","Buy Online Now!","",null));
			coll.Add(new HelpMeItem("About","About EntrySet Controls","",new System.EventHandler(OnAbout)));
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Rich Label",coll,160);
			// This 14-pixel size matches the 14 that WndProc subtracts when it places the button
			// against the label's bottom edge.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}
		#endregion
		#region context menu handlers
		void OnUsingFormTemplates(object sender, System.EventArgs e)
		{
            // The help service is looked up on every click rather than cached in Initialize.
            System.ComponentModel.Design.IHelpService h = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            h.ClearContextAttributes();
            h.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
        }

		void OnBasicDoc(object sender, System.EventArgs e)
		{
			// Any exception from getting the service or showing the topic is caught, so the click
			// then simply has no effect.
			try 
			{
				System.ComponentModel.Design.IHelpService h = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
				h.ClearContextAttributes();
				h.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/RichLabel.htm");
			}
			catch(Exception)
			{
			}
		}
		void OnClassRef(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService h = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            h.ClearContextAttributes();
            // Looks the topic up by the control's full type name instead of by URL.
            h.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.RichLabel");
        }

		void OnAbout(object sender, System.EventArgs e)
		{
			AboutForm f = new AboutForm();
			// Shown modally, so the handler returns only after the dialog closes.
			f.ShowDialog();
		}
		#endregion
		#region DoDefaultAction
		/// <summary>
		/// The empty override stops the base behaviour, which on double-click creates or opens the
		/// default event handler.
		/// </summary>
		public override void DoDefaultAction()
		{
		}
		#endregion
		#region OnEditText
		private void OnEditText(object sender, System.EventArgs e)
		{
			// The dialog is seeded with the label's style and current text. Its formatted string
			// is read back only on OK, so Cancel leaves both the label and the undo history
			// untouched.
			FormattedStringUIEditorForm f = new FormattedStringUIEditorForm(m_Label.Style);
			f.m_fse.FormattedString = m_Label.Text;
			if(f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Changing is raised before the property is set, so undo captures the old text.
				// Changed is raised after the assignment with the old and new values.
				string oldText = m_Label.Text;
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Text"]);
				m_Label.Text = f.m_fse.FormattedString;
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Text"],oldText,f.m_fse.FormattedString);
			}
		}
		#endregion
		#region OnLightSkyStyle
		private void OnLightSkyStyle(object sender, System.EventArgs e)
		{
			// The style is changed after RaiseComponentChanging, so undo captures the earlier
			// style. Changed is raised with a null old value.
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
			}catch{}
			m_Label.SetLightSkyStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"],null,m_Label.Style);
			}catch{}
			
		}
		#endregion
		#region OnMoneyBlueStyle  
		/// <summary>
		/// Follows the same Changing, apply, Changed order as the Light Sky handler. A failing
		/// notification is caught, so the preset is still applied to the label.
		/// </summary>
		private void OnMoneyBlueStyle(object sender, System.EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
			}catch{}
			m_Label.SetMoneyBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"],null,m_Label.Style);
			}catch{}
		}
		#endregion
		#region OnOutlookBlueStyle
		private void OnOutlookBlueStyle(object sender, System.EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
			}catch{}
			m_Label.SetOutlookBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"],null,m_Label.Style);
			}catch{}
		}
		#endregion
		#region OnRoyalBlueStyle
		private void OnRoyalBlueStyle(object sender, System.EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
			}catch{}
			m_Label.SetRoyalBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"],null,m_Label.Style);
			}catch{}
			
		}
		#endregion
		#region OnGrayStyle
		private void OnGrayStyle(object sender, System.EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
			}catch{}
			m_Label.SetGrayStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"],null,m_Label.Style);
			}catch{}
		}
		#endregion
		#region OnDefaultStyle
		/// <summary>
		/// Resets to the default preset through the same notification sequence, so the host records
		/// it like the other presets.
		/// </summary>
		private void OnDefaultStyle(object sender, System.EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);
			}catch{}
			m_Label.SetDefaultStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"],null,m_Label.Style);
			}catch{}
		}
		#endregion
		#region SelectionRules

		/// <summary>
		/// Visible alone lets the label be selected but not moved or resized. Visible with Moveable
		/// allows dragging but shows no resize grips.
		/// </summary>
		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			get
			{
				// Every ancestor is checked, so any locked ContainerPanel up the chain freezes the
				// label, even when a nearer panel is unlocked.
				for(Control c = Control.Parent;c!=null;c=c.Parent)
				{
					if(c==null)
						break;
					if(c is ContainerPanel)
					{
						ContainerPanel p = c as ContainerPanel;
						if(p.LockSubcontrols)
						{
							return SelectionRules.Visible;
						}
					}
				}
				// A label that has a holder registered in StickyLabelManager can be dragged but
				// not resized.
				if(StickyLabelManager.Instance.GetHolder(m_Label) != null)
				{
					return SelectionRules.Visible|SelectionRules.Moveable;
				}
				else
				{
					return base.SelectionRules;
				}
				
			}
		}
		#endregion
		#region OnLockUnlockControls
		private void OnLockUnlockControls(object sender, System.EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Selecting the panel and then the label again makes the designer re-read
			// SelectionRules and Verbs, so the grips and the verb caption follow the new lock
			// state.
			m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel},SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[]{Control},SelectionTypes.Replace);
		}
		#endregion
		#region Verbs

		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection c = new DesignerVerbCollection();
				c.Add(m_EditText);
				// Unlike SelectionRules, only the nearest ContainerPanel ancestor counts. When
				// there is none, only the edit verb is offered.
				for(Control cont = Control.Parent;cont!=null;cont=cont.Parent)
				{
					if(cont is ContainerPanel)
					{
						m_ContainerPanel = cont as ContainerPanel;
						
						if(m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls",new System.EventHandler(this.OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls",new System.EventHandler(this.OnLockUnlockControls));
						}
						c.Add(m_VerbLock);
						return c;
					}
				}
				return c;
			}
		}
		#endregion
		#region WndProc
		/// <summary>
		/// Mouse messages sent to the label drive the help button, which is added as a child of the
		/// label only while the pointer is over it.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == 0x0200) // MouseMove
			{
				if(!this.m_Label.Controls.Contains((Control)m_HelpMeButtonCtrl))
				{
					m_HelpMeButtonCtrl.Left = 2;
					// For example, a label 30 pixels high gives Top = 30 - 14 - 2 = 14, which
					// leaves a 2-pixel gap under the 14-pixel button.
					m_HelpMeButtonCtrl.Top  = m_Label.Height- 14 - 2;

					// StickyLabel adjustments
					Control ctrl = StickyLabelManager.Instance.GetHolder(m_Label);
					if(ctrl != null && ctrl is IStickyLabelControl)
					{
						StickyLabel sl = ((IStickyLabelControl)ctrl).StickyLabel;
						// For top-aligned sticky labels the button moves to the top edge instead.
						if(sl.Alignment == ContentAlignment.TopCenter || sl.Alignment == ContentAlignment.TopLeft || sl.Alignment == ContentAlignment.TopRight)
						{
							m_HelpMeButtonCtrl.Top  = 2;
						}
					}

					m_Label.Controls.Add(m_HelpMeButtonCtrl);
					// BringToFront keeps the button above the label's other child controls.
					m_HelpMeButtonCtrl.BringToFront();
				}
				// Runs on every move, whether or not the button was just added, and passes the
				// screen coordinates from Cursor.Position.
				m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
			}
			else if (m.Msg == 0x0202) // MouseUp
			{
				// 0x0202 is the Win32 left-button-up message. The click is reported at the current
				// cursor position.
				m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
			}
			else if (m.Msg == 0x02A3) // MouseLeave
			{
				if(!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
				{
					// this means mouse has left the HelpMeButton
					ArrayList a = new ArrayList();
					// Buttons are collected into a separate list first, because removing controls
					// while enumerating Control.Controls would change that collection mid-loop.
					foreach(Control c in Control.Controls)
					{
						if(c is HelpMeButtonCtrl)
						{
							a.Add(c);
						}
					}
					foreach(Control c in a)
					{
						this.Control.Controls.Remove(c);
					}
				}
			}
			// Every message still reaches the base designer, whether or not it was handled above,
			// so normal selection and dragging keep working.
			base.WndProc (ref m);
		}
		#endregion
	}
}
