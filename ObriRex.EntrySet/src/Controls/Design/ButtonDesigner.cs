/*
 * Adds design-time behaviour for Button. It hides several appearance properties and adds a
 * baseline snap line. It offers a smart tag for the theme, a small help button shown over the
 * control while the mouse is on it, and menu actions that apply predefined styles with change
 * notifications. Initialize must run first because it stores the button and the designer services
 * that the other members use. When the button sits inside a ContainerPanel, Verbs and
 * SelectionRules follow the panel's LockSubcontrols flag. The panel found by Verbs is the one the
 * lock verb toggles.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing.Drawing2D;


namespace ObriRex.EntrySet.Controls.Design
{
	#region class ControlDesigner
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	class ButtonDesigner : ControlDesigner
	{
		/// <summary>
		/// Window message numbers compared against m.Msg in WndProc.
		/// </summary>
		private const int WM_MOUSEENTER = 0x2A1;
		private const int WM_MOUSELEAVE = 0x2A3;
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_LBUTTONUP = 0x202;

		#region Instance Variables
		/// <summary>
		/// Small help control that WndProc adds to the button on mouse move and removes on mouse
		/// leave; it is created in Initialize with the help menu items.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
		private Button m_Button;
		private IComponentChangeService m_oComponentChangeService;
		private ISelectionService m_oSelectionService;
		private IDesignerHost m_oDesignerHost;
		private DesignerVerb m_VerbLock;
		/// <summary>
		/// Set by the Verbs getter to the nearest ContainerPanel ancestor and read by
		/// OnLockUnlockControls, so the lock verb only works after Verbs has found a panel.
		/// </summary>
		private ContainerPanel m_ContainerPanel;
		#endregion
		#region Constructors and Destructors
		public ButtonDesigner()
		{
		}
		#endregion

		#region ControlDesigner Overrides
		/// <summary>
		/// Relies on Initialize having already stored m_oDesignerHost and m_Button; gives a newly
		/// dropped button the font of the root control.
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);


			if (m_oDesignerHost.RootComponent is Control)
			{
				m_Button.Style.Font = ((Control)m_oDesignerHost.RootComponent).Font;
			}
		}
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// For any other component the designer fields stay null.
			if (!(component is Button)) return;

			m_Button = component as Button;
			m_Button.IsInDesignMode = true;

			m_oComponentChangeService = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
			m_oDesignerHost = (IDesignerHost)this.GetService(typeof(IDesignerHost));

			// Applies the current theme once the button is in design mode.
			m_Button.InvokeOnSetTheme();

			// Each item gives a group, a caption and a click handler; items with a null handler do
			// nothing when clicked.
			List<HelpMeItem> HelpMeItems = new List<HelpMeItem>();

			HelpMeItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
			HelpMeItems.Add(new HelpMeItem("Predefined Styles", "Standard", "", new EventHandler(OnStandardStyle)));
			HelpMeItems.Add(new HelpMeItem("Predefined Styles", "Flat", "", new EventHandler(OnFlatStyle)));
			HelpMeItems.Add(new HelpMeItem("Predefined Styles", "Rounded Small", "", new EventHandler(OnRoundedSmallStyle)));
			HelpMeItems.Add(new HelpMeItem("Predefined Styles", "Rounded", "", new EventHandler(OnRoundedStyle)));
			HelpMeItems.Add(new HelpMeItem("How Do I", "Button as the Accept Button", "", new EventHandler(OnButtonAsAcceptButton)));
			HelpMeItems.Add(new HelpMeItem("How Do I", "Button as the Cancel Button", "", new EventHandler(OnButtonAsCancelButton)));
			HelpMeItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			HelpMeItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			HelpMeItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			HelpMeItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			HelpMeItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			HelpMeItems.Add(new HelpMeItem("Help", "Request Support", "", null));
			HelpMeItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			HelpMeItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

			// Made 14×14 so WndProc can place it 2 pixels in from the button's left and bottom
			// edges.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Button", HelpMeItems, 170);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}
		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			// Each help handler clears the help context attributes before opening its page or
			// keyword.
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
		}
		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/Button.html");
		}
		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.Button");
		}
		private void OnButtonAsAcceptButton(object sender, EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/ButtonAsTheAcceptButtonHowDoI.html");
		}
		private void OnButtonAsCancelButton(object sender, EventArgs e)
		{
			IHelpService h = (IHelpService)this.GetService(typeof(IHelpService));
			h.ClearContextAttributes();
			h.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/ButtonAsTheCancelButtonHowDoI.html");
		}
		private void OnAbout(object sender, EventArgs e)
		{
			ObriRex.EntrySet.Controls.Design.AboutForm frm = new ObriRex.EntrySet.Controls.Design.AboutForm();
			frm.ShowDialog();
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);

			// These appearance properties are removed from the property grid.
			properties.Remove("BackColor");
			properties.Remove("BackgroundImage");
			properties.Remove("Font");
			properties.Remove("FlatStyle");
			properties.Remove("ForeColor");
			properties.Remove("RightToLeft");
		}
		public override IList SnapLines
		{
			get
			{
				// The base list can be null, so a new list is made to hold the extra line.
				IList snapLines = base.SnapLines;
				if (snapLines == null)
					snapLines = new List<SnapLine>();
				// Adds a high-priority line at the button's BaseLine so other controls can align
				// to it.
				snapLines.Add(new SnapLine(SnapLineType.Bottom, m_Button.BaseLine, SnapLinePriority.High));
				return snapLines;
			}
		}

		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// Toggles the lock on the panel that Verbs last found.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Selecting the panel and then this control again replaces the selection twice, so the
			// selection changes even though this control ends up selected.
			m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Walks up the parents and stops at the nearest ContainerPanel; when one is found,
				// its single lock or unlock verb replaces the base verbs, and the label shows the
				// action that the click will perform.
				for (Control ctrl = this.Control.Parent; ctrl != null; ctrl = ctrl.Parent)
				{
					if (ctrl is ContainerPanel)
					{
						m_ContainerPanel = ctrl as ContainerPanel;
						DesignerVerbCollection allverbs = new DesignerVerbCollection();
						if (m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						allverbs.Add(m_VerbLock);
						return allverbs;
					}
				}
				return base.Verbs;
			}
		}
		public override SelectionRules SelectionRules
		{
			get
			{

				// Checks every ancestor, not only the nearest; if any ContainerPanel has
				// LockSubcontrols set, the control can't be moved or resized, only shown as
				// selected.
				for (Control ctrl = this.Control.Parent; ctrl != null; ctrl = ctrl.Parent)
				{
					if (ctrl == null) break;
					if (ctrl is ContainerPanel)
					{
						ContainerPanel cp = ctrl as ContainerPanel;
						if (cp.LockSubcontrols) return SelectionRules.Visible;
					}
				}
				return base.SelectionRules;
			}
		}

		#region Rounded Style
		/// <summary>
		/// Each style handler follows the same order: raise changing on Style, apply the style,
		/// refresh the theme, then raise changed. Exceptions from the notifications are swallowed,
		/// so the style is applied even if notifying fails.
		/// </summary>
		private void OnRoundedStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
			}
			catch { }
			m_Button.SetRoundedStyle();
			m_Button.OnSetTheme();
			try
			{
				// The old value is passed as null because the replaced style is not kept.
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
			}
			catch { }
		}
		#endregion
		#region Rounded Small Style
		private void OnRoundedSmallStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
			}
			catch { }
			m_Button.SetRoundedSmallStyle();
			m_Button.OnSetTheme();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
			}
			catch { }
		}
		#endregion
		#region Flat Style
		private void OnFlatStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
			}
			catch { }
			m_Button.SetFlatStyle();
			m_Button.OnSetTheme();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
			}
			catch { }
		}
		#endregion
		#region Standard Style
		private void OnStandardStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
			}
			catch { }
			m_Button.SetStandardStyle();
			m_Button.OnSetTheme();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
			}
			catch { }
		}
		#endregion
		#region Default Style
		private void OnDefaultStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Button)["Style"]);
			}
			catch { }
			m_Button.SetDefaultStyle();
			m_Button.OnSetTheme();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style);
			}
			catch { }
		}
		#endregion
		/// <summary>
		/// WndProc is the main Windows message processing hub
		/// </summary>
		/// <param name="m">Windows Message</param>
		protected override void WndProc(ref Message m)
		{
			try
			{
				// Mouse enter and leave are forwarded to the button so its hover look also shows
				// on the design surface.
				if (m.Msg == WM_MOUSEENTER)
				{
					m_Button.InvokeOnMouseEnter();
				}
				else if (m.Msg == WM_MOUSEMOVE)
				{
					// Added on the first move after it was removed, placed 2 pixels from the left
					// and bottom, and brought in front of the button's other children.
					if (!m_Button.Controls.Contains(m_HelpMeButtonCtrl))
					{
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_Button.Height - 16;
						m_Button.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}
					// Forwards the screen cursor position so the help control can track the
					// pointer.
					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				}
				else if (m.Msg == WM_LBUTTONUP)
				{
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if (m.Msg == WM_MOUSELEAVE)
				{
					m_Button.InvokeOnMouseLeave();

					// The help control stays attached when DoMouseMove returns true; either way
					// the leave message is not passed to the base designer.
					if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
					{
						m_Button.Controls.Remove(m_HelpMeButtonCtrl);
					}
					return;
				}
			}
			catch { }
			base.WndProc(ref m);
		}
		#endregion	
		#region ActionLists
		private DesignerActionListCollection actionLists;
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built once and cached; by the next line the field is already set, so reading the
				// ActionLists property returns this same new collection.
				if (actionLists == null)
				{
					actionLists = new DesignerActionListCollection();

					// The button's own theme list comes first, followed by the common design
					// actions for the component.
					ActionLists.Add(new ButtonActionList(this));
					actionLists.Add(new CommonDesignActionList(Component));
				}
				return actionLists;
			}
		}
		#endregion
	}
	#endregion
	#region class CardButtonActionList
	/// <summary>
	/// Smart-tag list that exposes only the button's Theme, read from and written to its Style.
	/// </summary>
	class ButtonActionList : DesignerActionList
	{
		private ControlDesigner _owner;
		private DesignerActionUIService uiService;

		#region class constructor
		public ButtonActionList(ControlDesigner owner)
			: base(owner.Component)
		{
			_owner = owner;

			uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
		}
		#endregion
		#region class GetSortedActionItems override
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			// Create a new collection with our action items.
			DesignerActionItemCollection items = new DesignerActionItemCollection();

			// "Theme" must match the name of the Theme property below, which the panel reads and
			// writes.
			items.Add(new DesignerActionPropertyItem("Theme", "Button Theme"));

			return items;
		}
		#endregion
		#region class CardButtonTheme
		public ButtonTheme Theme
		{
			get
			{
				return ((Button)_owner.Control).Style.Theme;
			}
			// Assigned with change notifications on Style, so the designer marks the form as
			// modified.
			set
			{
				Button btn = (Button)_owner.Control;
				PropertyDescriptor pd = TypeDescriptor.GetProperties(btn)["Style"];
				IComponentChangeService ccs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				// Each notification is skipped when the change service is missing; the old value
				// is passed as null and the new one as the whole Style.
				if (ccs != null) ccs.OnComponentChanging(btn, pd);
				btn.Style.Theme = value;
				if (ccs != null) ccs.OnComponentChanged(btn, pd, null, btn.Style);
			}
		}
		#endregion
	}
	#endregion
}
