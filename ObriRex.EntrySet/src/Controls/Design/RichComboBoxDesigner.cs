/*
 * Provides the Windows Forms designer behaviour for RichComboBox. Initialize gathers the designer
 * services and replaces the standard Copy command with its own handler, which Dispose undoes. It
 * also builds a small help button whose menu offers style presets and help topics. Dragging a
 * Label or RichLabel onto the combo attaches the label of the same name on the form as its sticky
 * label, inside component-change notifications so the designer records the change. WndProc shows,
 * drives and removes the help button from mouse messages. Verbs, selection rules, snap lines and
 * action lists shape the design surface, partly depending on whether an enclosing ContainerPanel
 * locks its sub-controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Reflection;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class RichComboBoxDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		public RichComboBoxDesigner()
		{
		}

		//InitializeNewComponent
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{

			// InitializeNewComponent runs when the control is newly created on the surface, not
			// when a saved form is reloaded. The base call goes first so the values set below
			// replace its defaults.
			base.InitializeNewComponent(defaultValues);
			// Replaces whatever text the base call assigned, so a freshly dropped combo starts
			// empty.
			m_Combo.Text = string.Empty;

			// The root may be a non-control component, in which case the style font is left
			// unchanged.
			if (m_DesignerHost.RootComponent is Control)
			{
				// Copies the root's font into the combo's Style so a new combo matches its form.
				m_Combo.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
			}
		}

		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			base.OnPaintAdornments(pe);
			// Runs after every adornment paint, so Initialized is called repeatedly at design
			// time, not once.
			m_Combo.Initialized();
		}
		#region --------------- IDesigner Stuff ---------------

		/// <summary>
		/// The designed control, cast once in Initialize; every handler below relies on it being
		/// set.
		/// </summary>
		private RichComboBox m_Combo = null;

		/// <summary>
		/// Verb that opens the formatted-text editor; Verbs always lists it first.
		/// </summary>
		private DesignerVerb m_EditText = null;

		// A reference to ISelectionService
		private ISelectionService m_oSelectionService = null;
		

		private IDesignerSerializationService m_oDesignerSerializationService = null;

		/// <summary>
		/// Created in Initialize but only placed inside the combo by WndProc, on the first mouse
		/// move.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl = null;

		private IDesignerHost m_DesignerHost = null;

		private bool m_SelectionChanging = false;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Swapping the commands back on dispose is best effort; any failure is ignored.
					m_MenuService.RemoveCommand(this.m_CopyCmd);
					// If no Copy command existed before this designer, nothing is re-added.
					if (m_OldCmdCopy != null)
					{
						m_MenuService.AddCommand(m_OldCmdCopy);
					}
				}
				catch
				{

				}

			}

			base.Dispose(disposing);
		}
		private IComponentChangeService m_ComponentChangeService;
		private IMenuCommandService m_MenuService;
		/// <summary>
		/// The Copy command the menu service held before this designer replaced it, or null if
		/// there was none. OnCopy delegates to it and Dispose restores it.
		/// </summary>
		private MenuCommand m_OldCmdCopy = null;
		/// <summary>
		/// This designer's own Copy command, registered under the standard Copy ID.
		/// </summary>
		private MenuCommand m_CopyCmd = null;

		public override void Initialize(IComponent component)
		{
			// Always call the base Initialize method
			base.Initialize(component);

			m_EditText = new DesignerVerb("Edit Formatted Text...", new EventHandler(this.OnEditText));

			// Throws an InvalidCastException if the designed control is not a RichComboBox.
			m_Combo = (RichComboBox)Control;
			m_Combo.DisableControls();
			
			// Both handlers only refresh the combo, so it repaints after being moved or resized.
			m_Combo.LocationChanged += new EventHandler(m_Combo_LocationChanged);
			m_Combo.SizeChanged += new EventHandler(m_Combo_SizeChanged);

			m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
			m_oDesignerSerializationService = (IDesignerSerializationService)this.GetService(typeof(IDesignerSerializationService));
			m_DesignerHost = (IDesignerHost)this.GetService(typeof(IDesignerHost));
			m_ComponentChangeService = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			// The selection and component-change services are used straight away, so the host must
			// provide them.
			m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
			m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

			m_MenuService = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
			// FindCommand returns the registered Copy command or null. It is saved before being
			// replaced.
			m_OldCmdCopy = m_MenuService.FindCommand(StandardCommands.Copy);
			m_CopyCmd = new MenuCommand(new EventHandler(this.OnCopy), StandardCommands.Copy);
			// AddCommand rejects a second command with an ID already present, so the old one is
			// removed first. When there was none, the failing removal is swallowed.
			try
			{
				m_MenuService.RemoveCommand(m_OldCmdCopy);		
			}
			catch
			{
				
			}
			m_MenuService.AddCommand(m_CopyCmd);
			m_Combo.EndInit();
			// Lets the designer receive OnDragEnter and OnDragDrop, which accept dropped labels.
			EnableDragDrop(true);

			// Entries are grouped by their first argument. Four of them, the last three under Help
			// and the first under About, are given no handler.
			List<HelpMeItem> items = new List<HelpMeItem>();
			items.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));

			items.Add(new HelpMeItem("How Do I", "Adding and Removing Items", "", new EventHandler(OnAddingAndRemovingItems)));
			items.Add(new HelpMeItem("How Do I", "Accessing Specific Items", "", new EventHandler(OnAccessingSpecificItems)));
			items.Add(new HelpMeItem("How Do I", "Data Binding", "", new EventHandler(OnDataBinding)));
			items.Add(new HelpMeItem("How Do I", "Creating a Lookup Table", "", new EventHandler(OnCreatingLookupTable)));
			items.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			items.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(OnUsingStickyLabels)));

			items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			items.Add(new HelpMeItem("Help", "Show Online FAQ", ""));
			items.Add(new HelpMeItem("Help", "Discussion Forum", ""));
			items.Add(new HelpMeItem("Help", "Request Support", ""));

			items.Add(new HelpMeItem("About", "Buy Online Now!", ""));
			items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));


			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RichComboBox",items, 195);
			// WndProc places this 14-pixel square at the combo's lower-left corner.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}
		private void OnCopy(object sender, EventArgs e)
		{
			// With no combo, Copy falls through to the previous command unchanged.
			if (this.m_Combo == null)
			{
				if (m_OldCmdCopy != null)
				{
					m_OldCmdCopy.Invoke();
					
				}
				return; 
			}
			// The sticky label is detached while the previous Copy command runs and reattached
			// afterwards. The copy is therefore made while the combo holds no label reference.
			Control label = m_Combo.StickyLabel.LabelControl;
			m_Combo.StickyLabel.LabelControl = null;
			if (m_OldCmdCopy != null)
			{
				m_OldCmdCopy.Invoke();

			}

			m_Combo.StickyLabel.LabelControl = label;

		}
		private void OnUsingStickyLabels(object sender, EventArgs e)
		{
			// Each help handler clears the help context and opens a fixed help address. OnClassRef
			// instead looks up the combo's class name as a keyword.
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingStickyLabelsHowDoI.html");
		}
		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/RichComboBox.html");

		}

		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.RichComboBox");
		}

		private void OnAddingAndRemovingItems(object sender, EventArgs e)
		{
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/AddingAndRemovingItemsHowDoI.html");
		}

		private void OnAccessingSpecificItems(object sender, EventArgs e)
		{
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/AccessingSpecificItemsHowDoI.html");
		}

		private void OnDataBinding(object sender, EventArgs e)
		{
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/DataBindingHowDoI.html");
		}

		private void OnCreatingLookupTable(object sender, EventArgs e)
		{
			IHelpService service = (IHelpService)GetService(typeof(IHelpService));
			service.ClearContextAttributes();
			service.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/CreatingALookupTableHowDoI.html");
		}

		private void OnAbout(object sender, EventArgs e)
		{
			AboutForm form = new AboutForm();
			// Shown modally, so the designer waits until the form closes.
			form.ShowDialog();

		}

		private void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
		{
		}


		//OnDragDrop 
		protected override void OnDragDrop(DragEventArgs de)
		{

			// The whole drop is wrapped in a catch that ignores every failure, so a bad drop just
			// does nothing.
			try
			{
				base.OnDragDrop(de);
				Type type = de.Data.GetType();

				// Drags inside the design surface carry a data object whose type is internal. It
				// is therefore matched by name, and its DragComponents list is read by reflection.
				if (type.Name == "BehaviorDataObject")
				{
					PropertyInfo infoDragObject = type.GetProperty("DragComponents");

					ArrayList objCtrlArray = infoDragObject.GetValue(de.Data, null) as ArrayList;
					if (objCtrlArray != null && objCtrlArray.Count > 0)
					{
						// Only the first dragged component counts. Exact type comparison means a
						// Label subclass other than RichLabel is not accepted.
						object ctrl = objCtrlArray[0];
						if (ctrl.GetType() == typeof(Label))
						{
							Label label = (Label)ctrl;
							// Resolves the dragged label by Name against the form's control tree.
							// A miss or a type mismatch yields null, which then clears the sticky
							// label.
							Label currentLabel = GetSameControl(label) as Label;

							// Selects only the combo, replacing the current selection.
							m_oSelectionService.SetSelectedComponents(new Control[] { m_Combo },SelectionTypes.Replace);
							// Kept as the old value for the ComponentChanged notification.
							object oldLabelControl = m_Combo.StickyLabel.LabelControl;
							try
							{
								// Changing is raised before the assignment and Changed after it. A
								// notification failure is swallowed, so the label is still
								// assigned.
								this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
							}
							catch
							{
							}
							
							m_Combo.StickyLabel.LabelControl = currentLabel;
							m_Combo.UpdateLabelControl();
							// Moves the combo to the front of the z-order among its siblings.
							m_Combo.BringToFront();

							try
							{
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, currentLabel);
							}
							catch
							{
								
							}

							return;
						}
						else if (ctrl.GetType() == typeof(RichLabel))
						{

							RichLabel currentLabel = (RichLabel)ctrl;
							RichLabel currentLabel1 = GetSameControl(currentLabel) as RichLabel;

							m_oSelectionService.SetSelectedComponents(new Control[] { m_Combo }, SelectionTypes.Replace);
							object oldLabelControl = m_Combo.StickyLabel.LabelControl;
							try
							{
								this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
							}
							catch
							{
							}

							m_Combo.StickyLabel.LabelControl = currentLabel1;
							m_Combo.UpdateLabelControl();
							m_Combo.BringToFront();

							try
							{
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, currentLabel1);
							}
							catch
							{

							}
							return;
						}
					}

				}
				else
				{
					// Data from outside the design surface is tried format by format. The first
					// format that yields data is deserialized through the designer serialization
					// service.
					string[] format = de.Data.GetFormats();
					// Get first one which is not null.
					foreach (string fmt in format)
					{
						object data = de.Data.GetData(fmt);
						if (data != null)
						{
							// Deserialize sits outside the inner try, so a failure here reaches
							// the outer catch.
							ICollection components = m_oDesignerSerializationService.Deserialize(data);
							try
							{
								foreach (object obj in components)
								{
									// Unlike the branch above, these are "is" tests, so subclasses
									// match. The Label test runs first.
									if (obj is Label)
									{
										Label label = (Label)obj;
										Label currentLabel = GetSameControl(label) as Label;

										m_oSelectionService.SetSelectedComponents(new Control[] { m_Combo }, SelectionTypes.Replace);
										object oldLabelControl = m_Combo.StickyLabel.LabelControl;
										try
										{
											this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
										}
										catch
										{
										}

										m_Combo.StickyLabel.LabelControl = currentLabel;
										m_Combo.UpdateLabelControl();
										m_Combo.BringToFront();

										try
										{
											this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, currentLabel);
										}
										catch
										{

										}
										return;
									}
									else if (obj is RichLabel)
									{

										RichLabel currentLabel = (RichLabel)obj;
										RichLabel currentLabel1 = GetSameControl(currentLabel) as RichLabel;

										m_oSelectionService.SetSelectedComponents(new Control[] { m_Combo }, SelectionTypes.Replace);
										object oldLabelControl = m_Combo.StickyLabel.LabelControl;
										try
										{
											this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
										}
										catch
										{
										}

										m_Combo.StickyLabel.LabelControl = currentLabel1;
										m_Combo.UpdateLabelControl();
										m_Combo.BringToFront();

										try
										{
											this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, currentLabel1);
										}
										catch
										{

										}
										return;
									}
								}

								// The loop stops after the first non-null format even when it held
								// no label, so later formats are never tried.
								break;
							}
							catch (Exception ex)
							{
								// A failure while walking the components is written to the
								// console, and the drop ends.
								Console.Out.WriteLine(ex.ToString());

								break;
							}
						}
					}
				}
				
			}
			catch
			{
				
			}
		}

		/// <summary>
		/// Climbs from the combo to its topmost parent, then searches that parent's descendants
		/// depth-first by Name. The root itself is never compared. Example: root &gt; panel1 &gt;
		/// label1 checks panel1, then label1.
		/// </summary>
		private Control GetSameControl(Control control)
		{
			Control c = control;
			Control parent = m_Combo;
			while (parent.Parent != null)
			{
				parent = parent.Parent;
			}
			Control root = parent;
			foreach (Control con in root.Controls)
			{
				 Control ret = GetSameControl(c, con);
				 if (ret != null)
				 {
					 return ret;
				 }
			}
			return null;

		}
		private Control GetSameControl(Control control, Control subControl)
		{
			// Names are compared exactly and case-sensitively. With duplicate names, the first
			// match in depth-first order wins.
			if (control.Name == subControl.Name)
			{
				return subControl;
			}
			foreach (Control con in subControl.Controls)
			{
				Control ret = GetSameControl(control, con);
				if (ret != null)
				{
					return ret;
				}
			}
			return null;

		}

		//OnDragEnter
		protected override void OnDragEnter(DragEventArgs de)
		{

			// Applies the same label tests as OnDragDrop but only sets the effect. Any other data,
			// or any exception, ends at None.
			try
			{
				base.OnDragEnter(de);
				Type type = de.Data.GetType();
				if (type.Name == "BehaviorDataObject")
				{

					PropertyInfo infoDragObject = type.GetProperty("DragComponents");

					ArrayList objCtrlArray = infoDragObject.GetValue(de.Data, null) as ArrayList;
					if (objCtrlArray != null && objCtrlArray.Count > 0)
					{
						object ctrl = objCtrlArray[0];
						// Exact type tests, as in OnDragDrop, so the cursor effect matches what a
						// drop will accept.
						if (ctrl.GetType() == typeof(Label) || ctrl.GetType() == typeof(RichLabel))
						{
							de.Effect = DragDropEffects.Move;
							return;
						}
					}
				}
				else
				{
					string[] format = de.Data.GetFormats();
					// Unlike OnDragDrop, this loop does not stop at the first non-null format. It
					// keeps trying formats until one yields a label.
					foreach (string fmt in format)
					{
						object data = de.Data.GetData(fmt);
						if (data != null)
						{
							ICollection components = m_oDesignerSerializationService.Deserialize(data);
							try
							{
								foreach (object obj in components)
								{
									if ((obj is Label) || obj is RichLabel)
									{
										de.Effect = DragDropEffects.Move;
										return;
									}
								}

							}
							catch
							{
							}
						}
					}
				}

			}
			catch
			{
				
			}
			// Reached only when no label was found, so the drag is refused.
			de.Effect = DragDropEffects.None;
		}

		public override IList SnapLines
		{
			get
			{
				// The base may return null, so a new list is created before adding.
				IList snapLines = base.SnapLines;

				if (snapLines == null)
					snapLines = new List<SnapLine>();

				// Adds a high-priority Bottom snap line at the offset the combo reports as
				// BaseLine.
				snapLines.Add(new SnapLine(SnapLineType.Bottom, m_Combo.BaseLine, SnapLinePriority.High));

				return snapLines;
			}
		}
		public override SelectionRules SelectionRules
		{
			get
			{
				Control control = Control.Parent;
				// Checks every ancestor ContainerPanel, not just the nearest. Any locked one
				// reduces the rules to Visible, so the combo can be neither moved nor resized.
				while (control != null)
				{
					if (control == null)
					{
						break;
					}
					if (control is ContainerPanel)
					{
						ContainerPanel panel = control as ContainerPanel;
						if (panel.LockSubcontrols)
						{
							return SelectionRules.Visible;
						}
					}
					control = control.Parent;
				}
				return base.SelectionRules;
			}
		}

		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// m_ContainerPanel is set by the Verbs getter, which created the verb that calls this
			// handler.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Selecting the panel and then the control changes the selection twice, so the combo
			// ends up selected again after the toggle.
			m_oSelectionService.SetSelectedComponents(new Control[] { this.m_ContainerPanel }, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);

		}
		private DesignerVerb m_VerbLock;
		private ContainerPanel m_ContainerPanel;

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// A new collection is built on each read, so the lock verb's text always reflects
				// the current state.
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.Add(this.m_EditText);

				Control control = this.Control.Parent;
				// Unlike SelectionRules, only the nearest ContainerPanel ancestor is used. Its
				// LockSubcontrols value picks "Unlock" when true and "Lock" when false.
				while (control != null)
				{
					if (control is ContainerPanel)
					{
						this.m_ContainerPanel = control as ContainerPanel;
						if (m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls",new EventHandler(this.OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(this.OnLockUnlockControls));

						}
						verbs.Add(m_VerbLock);
						return verbs;
					}
					
					control = control.Parent;
				}
				return verbs;
				
			}
		}

		void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{

		}
		private DesignerActionListCollection actionLists;
		private void OnEditText(object sender, EventArgs e)
		{
			// The editor is seeded with the combo's style and current text. Any result other than
			// OK leaves the combo untouched.
			FormattedStringUIEditorForm form = new FormattedStringUIEditorForm(m_Combo.Style);
			
			form.m_fse.FormattedString = m_Combo.Text;
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Changing is raised before the property is assigned and Changed after it, with the
			// old and new text.
			string oldText = m_Combo.Text;
			this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Text"]);
			m_Combo.Text = form.m_fse.FormattedString;
			this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Text"], oldText, form.m_fse.FormattedString);
		}
		/// <summary>
		/// Each style handler reports Style as changing, applies the style and then reports it as
		/// changed with a null old value. Any failure while notifying is ignored.
		/// </summary>
		private void OnDefaultStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch
			{
			}
			m_Combo.SetDefaultStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch
			{

			}

		}
		private void OnOrangeBoxStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch
			{
			}
			m_Combo.SetOrangeBoxStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch
			{

			}

		}
		private void OnRedAlertStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch
			{
			}
			m_Combo.SetRedAlertStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch
			{

			}

		}
		private void OnLightSkyStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch
			{
			}
			m_Combo.SetLightSkyStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch
			{

			}

		}
		private void OnMoneyBlueStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch
			{
			}
			m_Combo.SetMoneyBlueStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch
			{

			}

		}
		#endregion

		protected override bool GetHitTest(Point point)
		{
			// Returning false means the designer, not the control, handles the mouse at every
			// point. The refresh repaints the combo on each hit test.
			m_Combo.Refresh();
			return false;
		}

		// These constants are used for intercepting Windows Messages in WndProc below
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_MOUSEENTER = 0x02A1;
		private const int WM_MOUSELEAVE = 0x02A3;
		// We need to intercept the Window's Message commands to allow for different UI effects
		// to take place, when the MouseClick and MouseMove events are called.
		// During Design-time you are not allowed to add events to the m_Combo, and I wanted
		// to highlight the m_HelpMeButtonCtrl.

		protected override void WndProc(ref Message m)
		{

			if (m.Msg == WM_MOUSEMOVE)
			{
				// The button is added only once. The Contains check stops repeated mouse moves
				// from adding it again.
				if (!m_Combo.Controls.Contains(m_HelpMeButtonCtrl))
				{
					// Example: with a combo 21 pixels high, Top is 5, so the 14-pixel button spans
					// rows 5 to 18.
					m_HelpMeButtonCtrl.Left = 2;
					m_HelpMeButtonCtrl.Top = m_Combo.Height - 16;

					m_Combo.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}

				// Redraw the HelpMeButtonCtrl first, and determine if we are inside the control
				// otherwise, the Form will be drawn last, if we post this.m_Combo.Refresh()
				m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				m_Combo.Refresh();
			}
			else if (m.Msg == WM_LBUTTONUP)
			{
				// Passes the cursor's screen position, not the message's coordinates.
				m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				m_Combo.Refresh();
			}
			else if (m.Msg == WM_MOUSELEAVE)
			{
				// When DoMouseMove returns false, every HelpMeButtonCtrl child is removed. They
				// are collected first because removing items while enumerating Controls would
				// change the collection mid-loop.
				if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
				{
					ArrayList al = new ArrayList() ;
					foreach(Control c in this.Control.Controls)
					{
						if ( c is HelpMeButtonCtrl )
						{
							al.Add(c);
						}
					}
					foreach(Control c in al)
					{
						this.Control.Controls.Remove(c);
					}
				}
				m_Combo.Refresh();
			}
			// The base WndProc always runs afterwards, so the designer's normal mouse handling
			// still takes place.
			base.WndProc(ref m);


		}

		private void m_Combo_LocationChanged(object sender, EventArgs e)
		{
			m_Combo.Refresh();

		}

		private void m_Combo_SizeChanged(object sender, EventArgs e)
		{
			m_Combo.Refresh();
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built on first read and then cached: the combo's own action list, followed by
				// the shared one.
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();

					this.actionLists.Add(new RichComboBoxActionList(this));

					this.actionLists.Add(new CommonDesignActionList(this.Component));
				}

				return this.actionLists;
			}
		}
	}
}
