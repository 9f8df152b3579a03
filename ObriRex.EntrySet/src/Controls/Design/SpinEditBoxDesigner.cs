/*
 * Provides the design-time behavior for SpinEditBox. Initialize takes the control and gets the
 * designer services. It swaps the host's Copy command for its own and builds a help button, which
 * WndProc shows while the mouse is over the box. Dragging a Label or RichLabel onto the box makes
 * the matching control on the form its sticky label, with change notifications raised around the
 * assignment. Style menu entries, a lock verb inside a ContainerPanel, an extra snap line and
 * smart-tag lists complete the designer. Dispose puts back the Copy command saved by Initialize,
 * so the two calls work as a pair.
 */
namespace ObriRex.EntrySet.Controls.Design
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Collections.Generic;


	/// <summary>
	/// Kept out of the toolbox and out of design-time component lists.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class SpinEditBoxDesigner : ControlDesigner
	{
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_MOUSEENTER = 0x02A1;
		private const int WM_MOUSELEAVE = 0x02A3;
		/// <summary>
		/// The designed box, set in Initialize; most members use it without a null test, so they
		/// assume Initialize has already run.
		/// </summary>
		private SpinEditBox m_Combo = null;
		private ISelectionService m_oSelectionService;
		private IDesignerSerializationService m_oDesignerSerializationService;
		/// <summary>
		/// Created in Initialize, added to the box's child controls on the first mouse move in
		/// WndProc, and removed again when the mouse leaves.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl = null; 
		private IDesignerHost m_DesignerHost;
		private bool m_SelectionChanging;
		private IComponentChangeService m_ComponentChangeService;
		private IMenuCommandService m_MenuService;
		/// <summary>
		/// The host's original Copy command; OnCopy forwards to it and Dispose restores it.
		/// </summary>
		private MenuCommand m_OldCmdCopy;
		private MenuCommand m_CopyCmd;
		private DesignerVerb m_VerbLock = null;

		/// <summary>
		/// Nearest ContainerPanel ancestor, cached by the Verbs getter; OnLockUnlockControls reads
		/// it, so it relies on Verbs having been read first.
		/// </summary>
		private ContainerPanel m_ContainerPanel = null;
		/// <summary>
		/// Built on the first read of ActionLists and reused afterwards.
		/// </summary>
		private DesignerActionListCollection actionLists;

		public SpinEditBoxDesigner()
			: base()
		{
		}

		#region override methods

		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);
			// Only a Control root has a Font, so a new box takes the form's font; with any other
			// root the style font is left as it is.
			if (m_DesignerHost.RootComponent is Control)
			{
				m_Combo.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
			}
		}

		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			base.OnPaintAdornments(pe);
			m_Combo.Initialized();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Errors are swallowed so that an unavailable menu service cannot stop the base
				// disposal below.
				try
				{
					m_MenuService.RemoveCommand(m_CopyCmd);
					m_MenuService.AddCommand(m_OldCmdCopy);
				}
				catch {}
			}
			base.Dispose(disposing);
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			//** Get the control
			m_Combo = (SpinEditBox)(Control);
			// DisableControls runs before any service is wired up, and EndInit runs only after the
			// services and the Copy command are in place.
			m_Combo.DisableControls ();
			// Moving or resizing the box triggers a repaint through the two handlers near the end
			// of the class.
			m_Combo.LocationChanged += new EventHandler (m_Combo_LocationChanged);
			m_Combo.SizeChanged += new EventHandler (m_Combo_SizeChanged);
			
			//** Get the designer service
			m_oSelectionService = (ISelectionService)GetService (typeof (ISelectionService));
			// Every service is cast without a null test, and the handlers later use these fields
			// directly.
			m_oDesignerSerializationService = (IDesignerSerializationService) GetService (typeof (IDesignerSerializationService));
			m_DesignerHost = (IDesignerHost)GetService (typeof (IDesignerHost));
			m_ComponentChangeService = (IComponentChangeService)GetService (typeof (IComponentChangeService));

			//** Add Selection changing event
			m_oSelectionService.SelectionChanging += new EventHandler (m_oSelectionService_SelectionChanging);

			//** Add ComponentRemoving event
			m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler (m_ComponentChangeService_ComponentRemoving);

			//** Get and asign Copy command to the control
			m_MenuService = (IMenuCommandService)GetService (typeof (IMenuCommandService));
			// The old command is saved before it is replaced; its removal is wrapped so that a
			// failure there does not stop the new command from being added.
			m_OldCmdCopy = m_MenuService.FindCommand(StandardCommands.Copy);
			m_CopyCmd = new MenuCommand(new EventHandler(OnCopy), StandardCommands.Copy);

			try
			{
				m_MenuService.RemoveCommand(m_OldCmdCopy);
			}
			catch {}
			m_MenuService.AddCommand(m_CopyCmd);

			m_Combo.EndInit ();

			// Allows labels to be dropped on the box; OnDragEnter and OnDragDrop decide what is
			// accepted.
			EnableDragDrop (true);

			//** Design time help		
			List<HelpMeItem> items = new List<HelpMeItem>();
			// The first argument groups the menu entries; entries given a null handler get no
			// click handler from this designer.
			items.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));
			items.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			items.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(OnUsingStickyLabels)));
			items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			items.Add(new HelpMeItem("Help", "Request Support", "", null));
			items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

			// Sized 14 by 14 here; WndProc sets its position later.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("SpinEditBox", items, 190);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		/// <summary>
		/// Runs in place of the host's Copy. The sticky label link is cleared while the original
		/// command runs and then put back, so the copy happens with no label control attached. With
		/// no designed box, the call is simply forwarded.
		/// </summary>
		void OnCopy(Object sender, EventArgs e)
		{
			if (m_Combo == null)
			{
				if (m_OldCmdCopy != null)
					m_OldCmdCopy.Invoke();
				return;
			}

			Control oldControl = m_Combo.StickyLabel.LabelControl;
			m_Combo.StickyLabel.LabelControl = null;
			if (m_OldCmdCopy != null)
				m_OldCmdCopy.Invoke();
			m_Combo.StickyLabel.LabelControl = oldControl;		
		}

		/// <summary>
		/// Each help handler gets IHelpService when it runs and clears context attributes before
		/// showing a fixed page. The cast result is used without a null test.
		/// </summary>
		void OnUsingStickyLabels(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingStickyLabelsHowDoI.html");
		}

		void OnUsingFormTemplates(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
		}

		void OnBasicDoc(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/SpinEditBox.html");
		}

		void OnClassRef(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			// Looks the topic up by the control's full type name rather than by a fixed page.
			oHelp.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.SpinEditBox");

		}

		void OnAddingAndRemovingItems(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/AddingAndRemovingItemsHowDoI.html");
		}

		void OnAccessingSpecificItems(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/AccessingSpecificItemsHowDoI.html");
		}

		void OnDataBinding(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/DataBindingHowDoI.html");
		}

		void OnCreatingLookupTable(object sender, System.EventArgs e)
		{
			IHelpService oHelp = (IHelpService)GetService (typeof (IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/CreatingALookupTableHowDoI.html");
		}

		void OnAbout(object sender, System.EventArgs e)
		{
			// Modal, so the designer waits until the dialog closes.
			ObriRex.EntrySet.Controls.Design.AboutForm form = new ObriRex.EntrySet.Controls.Design.AboutForm();
			form.ShowDialog();
		}

		/// <summary>
		/// Subscribed in Initialize; the bodies are empty, so these events trigger no action.
		/// </summary>
		private void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
		{
		}

		private void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{
		}

		/// <summary>
		/// Accepts two drop sources. One is a designer drag, whose components are read through
		/// reflection from the DragComponents property. The other is serialized component data from
		/// any other data object. Only the first Label or RichLabel counts; the matching control on
		/// the form is found by Name and becomes the sticky label.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs de)
		{
			try
			{
				// The base drop handling runs before any label linking.
				base.OnDragDrop (de);

				Type type = de.Data.GetType();
				if (type.Name == "BehaviorDataObject")
				{
					PropertyInfo pi = type.GetProperty("DragComponents");
					ArrayList components = pi.GetValue(de.Data, null) as ArrayList;
					if (components != null && components.Count > 0)
					{
						object obj = components[0];
						// The type must match exactly, so a subclass of Label is refused on this
						// path; the serialized path below uses "is" and accepts subclasses.
						if (obj.GetType() == typeof(Label))
						{
							Label lb = obj as Label;
							// Found by Name in the form's control tree; olds is null if no control
							// matches, and that null is still assigned as the label control.
							Label olds = GetSameControl(lb) as Label;
							// Selection moves to the box, so the box rather than the dropped label
							// ends up selected.
							m_oSelectionService.SetSelectedComponents(new Control[] {m_Combo}, SelectionTypes.Replace);
							object oldLabelControl = m_Combo.StickyLabel.LabelControl;
							try {
								// Change notifications are raised around setting the value;
								// failures are swallowed so the caption stays attached even when
								// the property cannot be found or the change is refused.
								RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
							}
							catch {}
							// UpdateLabelControl and BringToFront follow the assignment, so the
							// box is drawn above its sibling controls, including the label.
							m_Combo.StickyLabel.LabelControl = olds;
							m_Combo.UpdateLabelControl();
							m_Combo.BringToFront();
							try {
								RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, olds);
							}
							catch {}
							// Returns after the first component; any further dragged components
							// are ignored.
							return;
						}
						else if (obj.GetType() == typeof(RichLabel))
						{
							RichLabel lb = obj as RichLabel;
							RichLabel olds = GetSameControl(lb) as RichLabel;
							m_oSelectionService.SetSelectedComponents(new Control[] {m_Combo}, SelectionTypes.Replace);
							object oldLabelControl = m_Combo.StickyLabel.LabelControl;
							try {
								RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
							}
							catch {}
							m_Combo.StickyLabel.LabelControl = olds;
							m_Combo.UpdateLabelControl();
							m_Combo.BringToFront();
							try {
								RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, olds);
							}
							catch {}
							return;
						}
					}
				}
				else
				{
					// Formats are tried in order. The first format with data is deserialized, and
					// the loop ends after it whether or not a label was found.
					string[] formats = de.Data.GetFormats();
					foreach (string format in formats)
					{
						Object data = de.Data.GetData (format);
						if (data != null) 
						{
							// Deserialization yields new instances, not the controls on the form,
							// so the lookup by Name below is needed.
							ICollection comps = m_oDesignerSerializationService.Deserialize (data);
							try
							{
								foreach (object comp in comps)
								{
									if (comp is Label)
									{
										Label lb = comp as Label;
										Label olds = GetSameControl(lb) as Label;
										m_oSelectionService.SetSelectedComponents(new Control[] {m_Combo}, SelectionTypes.Replace);
										object oldLabelControl = m_Combo.StickyLabel.LabelControl;
										try {
											RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
										}
										catch {}
										m_Combo.StickyLabel.LabelControl = olds;
										m_Combo.UpdateLabelControl();
										m_Combo.BringToFront();
										try {
											RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, olds);
										}
										catch {}
										return;
									}
									else if (comp is RichLabel)
									{
										RichLabel lb = comp as RichLabel;
										RichLabel olds = GetSameControl(lb) as RichLabel;
										m_oSelectionService.SetSelectedComponents(new Control[] {m_Combo}, SelectionTypes.Replace);
										object oldLabelControl = m_Combo.StickyLabel.LabelControl;
										try {
											RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
										}
										catch {}
										m_Combo.StickyLabel.LabelControl = olds;
										m_Combo.UpdateLabelControl();
										m_Combo.BringToFront();
										try {
											RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, olds);
										}
										catch {}
										return;
									}
								}
								break;
							}
							catch (Exception ex)
							{
								// A failed enumeration is written to the console and ends the
								// format loop.
								System.Console.Out.WriteLine(ex.ToString());
								break;
							}
						}
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Climbs from the box to its topmost parent and then searches that tree depth-first for a
		/// control with the same Name. Example: box in panel1 on Form1, dropped label1; the walk
		/// stops at Form1 and returns the first label1 found in child order. The top control itself
		/// is never compared, and if two controls share a Name the first one found wins.
		/// </summary>
		Control GetSameControl(Control control)
		{
			Control topControl = m_Combo;
			while (topControl.Parent != null)
			{
				topControl = topControl.Parent;
			}

			foreach (Control c in topControl.Controls)
			{
				Control resultControl = GetSameControl(control, c);
				if (resultControl != null)
					return resultControl;
			}
			return null;
		}

		/// <summary>
		/// Tests subControl itself, then recurses into its children and stops at the first match;
		/// null means nothing below matched.
		/// </summary>
		Control GetSameControl(Control control, Control subControl)
		{
			if (control.Name == subControl.Name)
				return subControl;
			foreach (Control c in subControl.Controls)
			{
				Control resultControl = GetSameControl(control, c);
				if (resultControl != null)
					return resultControl;
			}
			return null;
		}

		/// <summary>
		/// Repeats OnDragDrop's checks to choose the drag effect: Move when a label would be
		/// accepted, otherwise None.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs de)
		{
			try
			{
				base.OnDragEnter (de);

				Type type = de.Data.GetType();
				if (type.Name == "BehaviorDataObject")
				{
					PropertyInfo pi = type.GetProperty("DragComponents");
					ArrayList components = pi.GetValue(de.Data, null) as ArrayList;
					if (components != null && components.Count > 0)
					{
						object obj = components[0];
						if (obj.GetType() == typeof(Label) || obj.GetType() == typeof(RichLabel))
						{
							de.Effect = DragDropEffects.Move;
							return;
						}
					}
				}
				else
				{
					string[] formats = de.Data.GetFormats();
					foreach (string format in formats)
					{
						Object data = de.Data.GetData (format);
						if (data != null) 
						{
							// Unlike OnDragDrop, this loop tries every format with data, not just
							// the first one.
							ICollection comps = m_oDesignerSerializationService.Deserialize (data) as ICollection;
							try
							{
								foreach (object comp in comps)
								{
									if (comp is Label || comp is RichLabel)
									{
										de.Effect = DragDropEffects.Move;
										return;
									}
								}
							}
							catch {}
						}
					}
				}
			}
			catch {}

			// Reached on every path that did not return Move, including swallowed exceptions, so
			// unknown data is refused.
			de.Effect = DragDropEffects.None;
		}

		#endregion

		#region member methods
		
		/// <summary>
		/// Bound to a help menu entry in Initialize; the four style handlers that follow use the
		/// same pattern with a different setter.
		/// </summary>
		private void OnDefaultStyle (object sender, EventArgs e)
		{
			try {
				// Each predefined style is applied between the Style change notifications; the old
				// value is given as null.
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch {}
			m_Combo.SetDefaultStyle ();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch {}
		}

		private void OnOrangeBoxStyle (object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch {}
			m_Combo.SetOrangeBoxStyle ();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch {}
		}

		private void OnRedAlertStyle (object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch {}
			m_Combo.SetRedAlertStyle ();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch {}
		}

		private void OnLightSkyStyle (object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch {}
			m_Combo.SetLightSkyStyle ();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch {}
		}

		private void OnMoneyBlueStyle (object sender, EventArgs e)
		{
			try {
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch {}
			m_Combo.SetMoneyBlueStyle ();
			try {
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch {}
		}

		#endregion

		/// <summary>
		/// Takes the base snap lines, or a new list when the base returns none, and adds a
		/// high-priority Bottom line at offset m_Combo.BaseLine.
		/// </summary>
		public override IList SnapLines
		{
			get
			{
				IList snapLines = base.SnapLines;
				if (snapLines == null)
				{
					snapLines = new List<SnapLine>();
				}
				snapLines.Add(new SnapLine(SnapLineType.Bottom, m_Combo.BaseLine, SnapLinePriority.High));
				return snapLines;
			}
		}

		/// <summary>
		/// Walks every ancestor. The first ContainerPanel found with LockSubcontrols set makes the
		/// box Visible only, so it can be selected but not moved or sized. Unlocked panels let the
		/// walk go on.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				for (Control parent = Control.Parent; parent != null; parent = parent.Parent)
				{
					if (parent == null)
						break;
					else if (parent is ContainerPanel)
					{
						ContainerPanel holder = parent as ContainerPanel;
						if (holder.LockSubcontrols)
						{
							return SelectionRules.Visible;
						}				
					};
				}
				return base.SelectionRules;
			}
		}

		/// <summary>
		/// Flips the lock on the panel cached by Verbs. Selecting the panel and then the box again
		/// leaves the box selected under the new lock state.
		/// </summary>
		private void OnLockUnlockControls(System.Object sender, System.EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			m_oSelectionService.SetSelectedComponents(new Control[] {m_ContainerPanel}, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] {Control}, SelectionTypes.Replace);
		}

		/// <summary>
		/// Uses only the nearest ContainerPanel ancestor: it is cached for the verb handler, and
		/// one verb is offered whose text matches the panel's current lock state. Outside any panel
		/// the base verbs apply. A new verb is built on every read.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				for (Control parent = Control.Parent; parent != null; parent = parent.Parent)
				{
					if (parent is ContainerPanel)
					{
						m_ContainerPanel = parent as ContainerPanel;
						DesignerVerbCollection verbCollection = new DesignerVerbCollection();
						if (m_ContainerPanel.LockSubcontrols)
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						else
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));					
						verbCollection.Add(m_VerbLock);
						return verbCollection;
					}
				}
				return base.Verbs;
			}
		}

		/// <summary>
		/// Returning false leaves all mouse input to the designer rather than the control; each hit
		/// test also repaints the box.
		/// </summary>
		protected override bool GetHitTest(Point point)
		{
			m_Combo.Refresh();
			return false;
		}

		/// <summary>
		/// Drives the help button by hand. A mouse move adds the button once and passes it the
		/// screen cursor position; a left button up passes a click. On mouse leave, every
		/// HelpMeButtonCtrl child is removed unless DoMouseMove returns true.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_MOUSEMOVE)
			{
				if(!m_Combo.Controls.Contains(m_HelpMeButtonCtrl))
				{
					m_HelpMeButtonCtrl.Left = 2;
					// Placed 16 pixels above the bottom edge, so a box 20 pixels high gives Top 4
					// and leaves 2 pixels under the 14-pixel button.
					m_HelpMeButtonCtrl.Top = m_Combo.Height - 16;
					m_Combo.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}
				m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				m_Combo.Refresh();
			}
			else if (m.Msg == WM_LBUTTONUP)
			{
				m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				m_Combo.Refresh();
			}
			else if (m.Msg == WM_MOUSELEAVE)
			{
				if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
				{
					// The children are collected first because Controls cannot be changed while it
					// is being enumerated.
					ArrayList Items = new ArrayList();
					foreach (Control c in Control.Controls)
					{
						if (c is HelpMeButtonCtrl)
							Items.Add(c);
					}
					foreach (Control i in Items)
					{
						Control.Controls.Remove(i);
					}
				}
				m_Combo.Refresh();
			}
			
			// Every message reaches the base handling afterwards, including the ones handled
			// above.
			base.WndProc (ref m);
		}

		/// <summary>
		/// Subscribed in Initialize; repaints the box after it moves.
		/// </summary>
		private void m_Combo_LocationChanged (object sender, EventArgs e)
		{
			m_Combo.Refresh();
		}

		private void m_Combo_SizeChanged (object sender, EventArgs e)
		{
			m_Combo.Refresh();
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built once: this designer's own list comes first, then the common list for the
				// component.
				if (actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new SpinEditBoxActionList(this));
					this.actionLists.Add (new CommonDesignActionList (Component));
				}
				return this.actionLists;
			}
		}
	}

	/// <summary>
	/// Smart-tag action list for the box; GetSortedActionItems returns an empty collection, so it
	/// adds no entries of its own.
	/// </summary>
	internal class SpinEditBoxActionList : DesignerActionList
	{
		private ControlDesigner _owner;
		DesignerActionUIService uiService;

		public SpinEditBoxActionList(ControlDesigner owner)
			: base(owner.Component)
		{
			this._owner = owner;
			// The cast throws InvalidCastException for any component that is not a SpinEditBox.
			SpinEditBox component = (SpinEditBox)this.Component;
			// Null when the host offers no DesignerActionUIService; RefreshPanelContent checks for
			// this.
			uiService = GetService(typeof(DesignerActionUIService))
				as DesignerActionUIService;
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			return items;
		}

		/// <summary>
		/// Asks the smart-tag UI to redraw the panel for the owner's component; does nothing when
		/// the service is missing.
		/// </summary>
		private void RefreshPanelContent()
		{
			if (uiService != null)
			{
				uiService.Refresh(_owner.Component);
			}
		}
	}

}
