/*
 * Design-time designer for the EntrySet Label, which adds a small in-place help button, a set of
 * style presets, and lock handling inside a ContainerPanel. Initialize caches the label and the
 * host services and builds the help button's menu items; most of those items lead to the style
 * handlers or the help handlers. WndProc shows, drives and removes the button as the mouse moves
 * over the label. The Verbs and SelectionRules getters walk up the parent chain, so a
 * ContainerPanel's lock state decides what the user can do with the label.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	[DesignTimeVisible(false), ToolboxItem(false)]
		internal class LabelDesigner : System.Windows.Forms.Design.ControlDesigner 
	{
		/// <summary>
		/// Set only in Initialize, and only when the designed component is a Label.
		/// </summary>
		Label m_Label;
		
		/// <summary>
		/// Created in Initialize but added to the label's Controls only on the first mouse move,
		/// and removed again on mouse leave.
		/// </summary>
		HelpMeButtonCtrl m_HelpMeButtonCtrl;
		ISelectionService m_oSelectionService;
		IDesignerHost m_DesignerHost;
		DesignerVerb m_VerbLock;
		/// <summary>
		/// Cached by the Verbs getter and read by OnLockUnlockControls, so the lock verb acts on
		/// the panel that was found when the verbs were built.
		/// </summary>
		ContainerPanel m_ContainerPanel;

		public LabelDesigner()
		{
		}

		/// <summary>
		/// When the root component is a Control, such as the form, its font is copied into the
		/// label's Style, so a new label starts with the form's font.
		/// </summary>
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults ();
			if (m_DesignerHost.RootComponent is Control)
				m_Label.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			// For any other component, the fields stay null and the rest of the designer has
			// nothing to work with.
			if (!(component is Label))
				return;

			m_Label = component as Label;

			m_Label.Refresh ();

			m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
			m_DesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

			// Items are grouped by their first string into menu sections; an item with a null
			// handler is added with no action attached.
			ArrayList helpMeItems = new ArrayList();
			helpMeItems.Add(new HelpMeItem("Predefined Styles","Default", "", new EventHandler(OnDefaultStyle)));
			helpMeItems.Add(new HelpMeItem("Predefined Styles","Gray", "", new EventHandler(OnGrayStyle)));
			helpMeItems.Add(new HelpMeItem("Predefined Styles","Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
			helpMeItems.Add(new HelpMeItem("Predefined Styles","Outlook Blue", "", new EventHandler(OnOutlookBlueStyle)));
			helpMeItems.Add(new HelpMeItem("Predefined Styles","Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			helpMeItems.Add(new HelpMeItem("Predefined Styles","Light Sky", "", new EventHandler(OnLightSkyStyle)));


			helpMeItems.Add(new HelpMeItem("How Do I", "Hover and Focus Style for Sticky Label", "", new EventHandler(OnHoverFocusSticky)));
			helpMeItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));

			helpMeItems.Add(new HelpMeItem("Help","Basic Documentation", "", new EventHandler(OnBasicDoc)));
			helpMeItems.Add(new HelpMeItem("Help","Class Reference", "", new EventHandler(OnClassRef)));
			helpMeItems.Add(new HelpMeItem("Help","Show Online FAQ", "", null));
			helpMeItems.Add(new HelpMeItem("Help","Discussion Forum", "", null));
			helpMeItems.Add(new HelpMeItem("Help","Request Support", "", null));

			helpMeItems.Add(new HelpMeItem("About","Buy Online Now!", "", null));
			helpMeItems.Add(new HelpMeItem("About","About EntrySet Controls", "", new EventHandler(OnAbout)));

			// The button is created once and sized to 14 by 14 pixels, which the placement in
			// WndProc relies on.
			this.m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Label", helpMeItems, 215);
			this.m_HelpMeButtonCtrl.Width = 14;
			this.m_HelpMeButtonCtrl.Height = 14;

			this.m_Label.EndInit();

		}

		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			// Each help handler clears any context attributes on the help service before it shows
			// its topic.
			IHelpService helpService = GetService(typeof(IHelpService)) as IHelpService;

			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");

		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			// Use the IHelpService interface to request help
			IHelpService helpService = GetService(typeof(IHelpService)) as IHelpService;

			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/Label.htm");

		}
		private void OnClassRef(object sender, EventArgs e)
		{

			// Use the IHelpService interface to request help
			IHelpService helpService = GetService(typeof(IHelpService)) as IHelpService;

			helpService.ClearContextAttributes();
			helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.Label");

		}
		private void OnHoverFocusSticky(object sender, EventArgs e)
		{
			IHelpService helpService = GetService(typeof(IHelpService)) as IHelpService;

			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_11.htm");
			return;
		}

		private void OnAbout(object sender, EventArgs e)
		{
			AboutForm form = new AboutForm();
			form.ShowDialog();
		}

		/// <summary>
		/// Left empty, so a double-click on the label does not run the base designer's default
		/// action.
		/// </summary>
		public override void DoDefaultAction()
		{
		}

		private void OnLightSkyStyle(object sender, EventArgs e)
		{ 
			try
			{
				// Each notification is wrapped on its own, so a host that throws on the changing
				// notification still gets the changed one; the Style value set is kept
				// either way.
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Label)["Style"]);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
			this.m_Label.SetLightSkyStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Label) ["Style"],
					null, this.m_Label.Style);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
		}
		/// <summary>
		/// Same pattern as the other presets: notify changing, apply the preset, then notify
		/// changed with a null old value and the new Style.
		/// </summary>
		private void OnMoneyBlueStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Label)["Style"]);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
			this.m_Label.SetMoneyBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Label) ["Style"],
					null, this.m_Label.Style);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
		}
		private void OnOutlookBlueStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Label)["Style"]);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
			this.m_Label.SetOutlookBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Label) ["Style"],
					null, this.m_Label.Style);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
		}
		private void OnRoyalBlueStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Label)["Style"]);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
			this.m_Label.SetRoyalBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Label) ["Style"],
					null, this.m_Label.Style);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
		}
		private void OnGrayStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Label)["Style"]);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
			this.m_Label.SetGrayStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Label) ["Style"],
					null, this.m_Label.Style);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
		}
		private void OnDefaultStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Label)["Style"]);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
			this.m_Label.SetDefaultStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Label) ["Style"],
					null, this.m_Label.Style);
			}
			catch
			{
				//SharpDevelop has a problem.
			}
		}

		/// <summary>
		/// Flips the panel's lock, then moves the selection to the panel and back to this label, so
		/// the host sees a selection change and can read SelectionRules and Verbs again for the new
		/// lock state.
		/// </summary>
		private void OnLockUnlockControls(object sender, EventArgs e)
		{ 
			this.m_ContainerPanel.LockSubcontrols = !this.m_ContainerPanel.LockSubcontrols;		
			this.m_oSelectionService.SetSelectedComponents(new Control[]{this.m_ContainerPanel}, SelectionTypes.Replace);
			this.m_oSelectionService.SetSelectedComponents(new Control[]{this.Control}, SelectionTypes.Replace);
		}

		// Define VerbCollection.
		public override DesignerVerbCollection Verbs
		{
			get 
			{
				// The first ContainerPanel found among the ancestors supplies the single verb,
				// whose caption shows the action the next click will take.
				for (Control parentControl = this.Control.Parent; parentControl != null; parentControl = parentControl.Parent)
				{
					if (parentControl is ContainerPanel)
					{
						m_ContainerPanel = parentControl as ContainerPanel;
						DesignerVerbCollection verbs = new DesignerVerbCollection();
						if (m_ContainerPanel.LockSubcontrols)
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						else
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));

						verbs.Add(m_VerbLock);
						return verbs;
					}
				}
				// No ContainerPanel ancestor was found, so the base verbs are used.
				return base.Verbs;
			}
		}

		// Set new custom selection rules.
		public override SelectionRules SelectionRules
		{
			get
			{

				// Unlike Verbs, this loop checks every ancestor, so a locked ContainerPanel at any
				// level limits the label to Visible and it can be neither moved nor resized.
				for (Control parentControl = this.Control.Parent; parentControl != null; parentControl = parentControl.Parent)
				{
					if(parentControl == null)
						break;
					if(parentControl is ContainerPanel)
					{
						ContainerPanel containerPanel = parentControl as ContainerPanel;
						if(containerPanel.LockSubcontrols)
							return SelectionRules.Visible;
					}
				}

				// A label held by the StickyLabelManager can be moved but not resized; any other
				// label keeps the base rules.
				if(StickyLabelManager.Instance.GetHolder(m_Label) != null)
					return SelectionRules.Moveable | SelectionRules.Visible;
				else
					return base.SelectionRules;

			}
		}


		/// <summary>
		/// Any exception inside, including one from base.WndProc, is caught and dropped, so a
		/// single message can never raise an error in the designer.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			try
			{
				const int WM_MOUSEMOVE = 0x200;
				const int WM_LBUTTONUP = 514;
				const int WM_DESIGNER_MOUSELEAVE = 675; //0x00000293  

				if(m.Msg == WM_MOUSEMOVE )
				{
					// The button is added lazily and only once; later moves just forward the
					// cursor position.
					if(!m_Label.Controls.Contains(this.m_HelpMeButtonCtrl))
					{
						m_HelpMeButtonCtrl.Left = 2;
						// Bottom-left placement: for a label 40 pixels high, Top is 24 and the
						// 14-pixel button ends at 38, which leaves the same 2-pixel margin as
						// Left.
						m_HelpMeButtonCtrl.Top = this.m_Label.Height - 16;

						Control holder = StickyLabelManager.Instance.GetHolder(this.m_Label);
						if(holder != null && holder is IStickyLabelControl)
						{
							StickyLabel stickyLabel = ((IStickyLabelControl)holder).StickyLabel;
							// A sticky label aligned to any top position moves the button to the
							// top edge instead.
							if(stickyLabel.Alignment == ContentAlignment.TopCenter || stickyLabel.Alignment == ContentAlignment.TopLeft || 
								stickyLabel.Alignment == ContentAlignment.TopRight)
								m_HelpMeButtonCtrl.Top = 2;

						}
						
						m_Label.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}

					// Cursor.Position is in screen coordinates, and HelpMeButtonCtrl takes it in
					// that form for both move and click.
					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				}
				else if(m.Msg == WM_LBUTTONUP)
				{
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if(m.Msg == WM_DESIGNER_MOUSELEAVE)
				{
					// When DoMouseMove returns false, every HelpMeButtonCtrl child is removed, so
					// the next mouse move places it again.
					if(!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
					{
						// The matches are collected first because removing controls while
						// enumerating the same Controls collection would change it mid-loop.
						ArrayList children = new ArrayList();
						foreach(Control control in this.Control.Controls)
						{
							if(control is HelpMeButtonCtrl)
								children.Add(control);
						}
						foreach(Control control in children)
						{
							this.Control.Controls.Remove(control);
						}
					}
				}

				base.WndProc (ref m);
			}
			catch
			{
			}
		}
	}
}
