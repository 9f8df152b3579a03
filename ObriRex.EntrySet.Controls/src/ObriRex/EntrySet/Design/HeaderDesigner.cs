/*
 * Gives the Header control its design-time behaviour in the Windows Forms designer. Initialize
 * keeps the header, takes the selection service and builds a small help button whose menu lists
 * style presets, help topics and an about box. WndProc places that button on the header when the
 * mouse first moves over it, passes moves and clicks on to it, and removes it when the mouse
 * leaves. Each style handler applies a preset on the header between change notifications for its
 * Style property. Verbs and SelectionRules both look at ContainerPanel ancestors, and the lock
 * verb toggles the nearest panel's LockSubcontrols flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;

using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// Designer for the Header control.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class HeaderDesigner : ControlDesigner
	{
		private const int WM_LBUTTONUP = 0x0202;

		public HeaderDesigner()
		{
			m_Verbs = new DesignerVerbCollection();
		}
    
		
    /// <summary>
    /// The fields are filled only when the component is a Header, and the other members read
    /// m_Header and m_HelpMeButtonCtrl as set here.
    /// </summary>
    public override void Initialize(IComponent component)
    {
      base.Initialize(component);
      if (component is Header)
      {
				m_Header = component as Header;

				m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));

				// Each item has a group caption, an item caption, an empty third argument and a
				// handler; items built with a null handler get no action from this designer.
				ArrayList oHelpMeItems = new ArrayList();
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Outlook Big", "", new EventHandler(OnOutlookBigStyle)));
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Outlook Small", "", new EventHandler(OnOutlookSmallStyle)));
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
				oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));
				oHelpMeItems.Add(new HelpMeItem("How Do I", "Panel with Header and Status Bar", "", new EventHandler(OnPanelWithHeader)));
				oHelpMeItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
				oHelpMeItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
				oHelpMeItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
				oHelpMeItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
				oHelpMeItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
				oHelpMeItems.Add(new HelpMeItem("Help", "Request Support", "", null));
				oHelpMeItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
				oHelpMeItems.Add(new HelpMeItem("About", "About EntrySet Controls", "", new EventHandler(OnAbout)));

				// The button is sized 14 by 14 pixels here but is not added to the header until
				// the first mouse move reaches WndProc.
				m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Header", oHelpMeItems, 180);
				m_HelpMeButtonCtrl.Width = 14;
				m_HelpMeButtonCtrl.Height = 14;
			}
    }

		/// <summary>
		/// Each help handler gets the host's IHelpService and clears its context attributes, then
		/// opens a fixed topic by URL or, in OnClassRef, by keyword.
		/// </summary>
		private void OnUsingFormTemplates(object sender, System.EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}

		private void OnBasicDoc(object sender, System.EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/Header.htm");
		}

		private void OnClassRef(object sender, System.EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromKeyword(@"ObriRex.EntrySet.Controls.Header");
		}

		private void OnPanelWithHeader(object sender, System.EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_10.htm");
		}

		/// <summary>
		/// The about box is shown modally, so the designer waits until it is closed.
		/// </summary>
		private void OnAbout(object sender, EventArgs e)
		{
			AboutForm oAboutForm = new AboutForm();
			oAboutForm.ShowDialog();
		}

		/// <summary>
		/// The empty body makes the designer's default action, which runs on double-click, do
		/// nothing for the header.
		/// </summary>
		public override void DoDefaultAction()
		{
		}

		private void OnOrangeBoxStyle(object sender, System.EventArgs e)
		{
			// The style is applied between the change notifications. The designer then serialises
			// Style and marks the document dirty; the old value is passed as null.
			// Each notification is guarded separately, so a failure in one does not stop the other
			// or break the menu command.
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetOrangeBoxStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		/// <summary>
		/// Uses the same sequence as OnOrangeBoxStyle (changing, apply preset, changed) with the
		/// Red Alert preset; the remaining style handlers differ only in the setter they call.
		/// </summary>
		private void OnRedAlertStyle(object sender, System.EventArgs e)
		{
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetRedAlertStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		private void OnLightSkyStyle(object sender, System.EventArgs e)
		{
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetLightSkyStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		private void OnRoyalBlueStyle(object sender, System.EventArgs e)
		{
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetRoyalBlueStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		private void OnMoneyBlueStyle(object sender, System.EventArgs e)
		{
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetMoneyBlueStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		private void OnOutlookSmallStyle(object sender, System.EventArgs e)
		{
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetOutlookSmallStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		private void OnOutlookBigStyle(object sender, System.EventArgs e)
		{
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetOutlookBigStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		private void OnDefaultStyle(object sender, System.EventArgs e)
		{
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanging(boundsProperty);
			} catch {}
			m_Header.SetDefaultStyle();
			try
			{
				PropertyDescriptor boundsProperty = TypeDescriptor.GetProperties(m_Header)["Style"];
				RaiseComponentChanged(boundsProperty, null, m_Header.Style);
			} catch {}
		}

		/// <summary>
		/// m_ContainerPanel is the nearest ContainerPanel found by the last read of Verbs, and the
		/// lock verb exists only when such a panel was found.
		/// </summary>
		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Selecting the panel and then the header again changes the selection twice, so the
			// header ends up selected as it was before.
			m_oSelectionService.SetSelectedComponents(new Control[] {m_ContainerPanel}, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] {Control}, SelectionTypes.Replace);
		}

		/// <summary>
		/// The collection is built anew on each read. The loop stops at the nearest ContainerPanel,
		/// and the verb caption shows the panel's current lock state: a header inside a locked
		/// panel gets one verb, "Unlock Sub Controls". With no such ancestor the collection is
		/// empty.
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection dvc = new DesignerVerbCollection();
				for (Control c=Control.Parent; c != null; c=c.Parent)
				{
					if (c is ContainerPanel)
					{
						m_ContainerPanel = c as ContainerPanel;
						if (m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(this.OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(this.OnLockUnlockControls));
						}
						dvc.Add(m_VerbLock);
						break;
					}
				}
				return dvc;
			}
		}


		/// <summary>
		/// Unlike Verbs, this loop checks every ancestor, not only the nearest one. A header in an
		/// unlocked panel that sits inside a locked panel is still Locked, so it cannot be moved or
		/// resized. Otherwise the base rules apply.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				for (Control c=Control.Parent; c != null; c=c.Parent)
				{
					if (c is ContainerPanel)
					{
						ContainerPanel cp = c as ContainerPanel;
						if (cp.LockSubcontrols)
						{
							return SelectionRules.Locked;
						}
					}
				}
				return base.SelectionRules;
			}
		}

    /// <summary>
    /// The help button exists only while the mouse is over the header: it is added on mouse move,
    /// fed moves and clicks, and removed again on mouse leave.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == Common.Win32.WM_MOUSEMOVE)
			{
				if (!m_Header.Controls.Contains(m_HelpMeButtonCtrl))
				{
					// The position is set only when the button is added. Top is Height - 16, so
					// for a header 30 pixels high Top is 14, and the 14-pixel button ends at 28,
					// leaving 2 pixels at the bottom to match the 2-pixel left margin.
					m_HelpMeButtonCtrl.Left = 2;
					m_HelpMeButtonCtrl.Top = m_Header.Height - 16;
					m_Header.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}
				// Cursor.Position is in screen coordinates, so the button gets the pointer
				// position in screen terms, not header-relative.
				m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);

			}
			else if (m.Msg == WM_LBUTTONUP)
			{
				// Every left-button release on the header is forwarded, wherever it happens on the
				// control.
				m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
			}
			else if (m.Msg == Common.Win32.WM_MOUSELEAVE)
			{
				// A false result from DoMouseMove on leave removes every HelpMeButtonCtrl among
				// the header's children. They are first collected into a list because removing
				// them while enumerating Controls would change the collection being iterated.
				if (!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position))
				{
					ArrayList oHelpMeButtonItems = new ArrayList();
					foreach(Control c in Control.Controls)
					{
						if (c is ObriRex.EntrySet.Controls.Design.HelpMeButtonCtrl)
						{
							oHelpMeButtonItems.Add(c);
						}
					}
					foreach(Control c in oHelpMeButtonItems)
					{
						Control.Controls.Remove(c);
					}
				}
			}
      // The base handler runs for every message, including those handled above, so the designer's
      // own mouse handling still takes place.
      base.WndProc(ref m);
    }

		private System.ComponentModel.Design.DesignerVerbCollection m_Verbs;
		/// <summary>
		/// Created once in Initialize and reused; it is added to and removed from the header's
		/// Controls many times as the mouse enters and leaves.
		/// </summary>
		private HelpMeButtonCtrl m_HelpMeButtonCtrl;
		private Header m_Header = null;
		private ISelectionService m_oSelectionService;
		/// <summary>
		/// Replaced on each read of Verbs so that its caption matches the panel's current lock
		/// state.
		/// </summary>
		private DesignerVerb m_VerbLock;
		/// <summary>
		/// Set by the Verbs getter and read by OnLockUnlockControls, so the verb always toggles the
		/// panel it was built for.
		/// </summary>
		private ContainerPanel m_ContainerPanel;
	}
}
