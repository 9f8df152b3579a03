/*
 * Windows Forms designer for the project's ComboBox. Initialize reads the designer services, turns
 * off the combo's inner controls and swaps the host's Copy command for one that unlinks the sticky
 * label while copying; Dispose puts the original command back. A Label or RichLabel that is
 * dragged or pasted onto the combo becomes its sticky label, and change notifications are raised
 * around the link so undo and serialization record it. A small help button, added on mouse move,
 * offers predefined styles and help topics. A lock verb, selection rules and an extra snap line
 * follow the enclosing ContainerPanel and the combo's BaseLine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design.Behavior;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Resources;
using System.Reflection;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Keeps the designer class itself out of the Toolbox and out of design-time component lists.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	class ComboBoxDesigner : ControlDesigner
	{
		#region private variables
		/// <summary>
		/// Win32 mouse message identifiers matched against Message.Msg in WndProc.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_MOUSEENTER = 0x02A1;
		private const int WM_MOUSELEAVE = 0x02A3;

		/// <summary>
		/// The designed control, cast in Initialize; every handler except OnCopy uses it without a
		/// null check.
		/// </summary>
		private ComboBox m_Combo = null;
		private ISelectionService				m_oSelectionService = null; 
		private IDesignerSerializationService	m_oDesignerSerializationService = null;
		/// <summary>
		/// Created in Initialize, put into the combo's Controls on the first mouse move and taken
		/// out again when the mouse leaves.
		/// </summary>
		protected HelpMeButtonCtrl			m_HelpMeButtonCtrl = null;

		private IDesignerHost					m_DesignerHost = null;
		private Boolean							m_SelectionChanging = false;
		private IComponentChangeService			m_ComponentChangeService;
		private IMenuCommandService				m_MenuService;
		/// <summary>
		/// The host's own Copy command, saved before it is replaced; OnCopy forwards to it and
		/// Dispose registers it again, and it may be null when the host had none.
		/// </summary>
		private MenuCommand						m_OldCmdCopy = null;
		private MenuCommand						m_CopyCmd = null;

		private DesignerVerb		m_VerbLock = null;
		/// <summary>
		/// Set by the Verbs getter to the nearest ContainerPanel ancestor, so OnLockUnlockControls
		/// works on the panel whose verb was last shown.
		/// </summary>
		private ContainerPanel		m_ContainerPanel = null;
		/// <summary>
		/// Built on first access to ActionLists and reused after that.
		/// </summary>
		private DesignerActionListCollection	actionLists = null;
		#endregion

		public ComboBoxDesigner() : base()
		{
		}

		/// <summary>
		/// Runs only for a component newly placed on the surface. Text is cleared after the base
		/// call, and when the root component is a Control its Font is copied into Style.Font so the
		/// new combo matches the form; otherwise the style font is left as it is.
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			base.InitializeNewComponent (defaultValues);

			m_Combo.Text = String.Empty;
			if (m_DesignerHost.RootComponent is Control)
			{
				m_Combo.Style.Font = (m_DesignerHost.RootComponent as Control).Font;
			}
		}

		/// <summary>
		/// Initialized is called on every adornment paint, after the base has drawn its adornments.
		/// </summary>
		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			base.OnPaintAdornments (pe);
			m_Combo.Initialized();
		}

		/// <summary>
		/// Takes the replacement Copy command out and registers the saved one again; any failure is
		/// swallowed so that base disposal still runs.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					m_MenuService.RemoveCommand (m_CopyCmd);
					if (m_OldCmdCopy != null)
					{
						m_MenuService.AddCommand (m_OldCmdCopy);
					}
				}
				catch
				{
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Order matters: the base call sets Control, so m_Combo can only be cast after it, and the
		/// service fields must be filled before any event handler or verb can use them.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

			// When the component is not this ComboBox type, m_Combo stays null and the next line
			// throws.
			m_Combo = Control as ComboBox;
			m_Combo.DisableControls();
			m_Combo.LocationChanged += new EventHandler(m_Combo_LocationChanged);
			m_Combo.SizeChanged += new EventHandler(m_Combo_SizeChanged);
			m_oSelectionService = (ISelectionService) GetService (typeof(ISelectionService));
			m_oDesignerSerializationService = (IDesignerSerializationService) GetService (typeof(IDesignerSerializationService));
			m_DesignerHost = (IDesignerHost) GetService (typeof(IDesignerHost));
			m_ComponentChangeService = (IComponentChangeService) GetService (typeof(IComponentChangeService));
			m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
			m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

			m_MenuService = (IMenuCommandService) GetService (typeof (IMenuCommandService));
			// FindCommand gives null when no Copy command is registered, and the removal below
			// then fails into its empty catch.
			m_OldCmdCopy = m_MenuService.FindCommand (StandardCommands.Copy);

			// Uses the same StandardCommands.Copy ID, so a copy issued in the designer is routed
			// to OnCopy in place of the host's handler.
			m_CopyCmd = new MenuCommand (new EventHandler (this.OnCopy), StandardCommands.Copy);

			// Removal and addition are wrapped apart, so a failure in one still lets the other
			// run.
			try
			{
				m_MenuService.RemoveCommand (m_OldCmdCopy);
			}
			catch
			{
			}

			try
			{
				m_MenuService.AddCommand (m_CopyCmd);
			}
			catch
			{
			}

			m_Combo.EndInit();

			// Lets the designer receive OnDragEnter and OnDragDrop, which take labels in as sticky
			// labels.
			EnableDragDrop (true);

		   List<HelpMeItem> tmpList = new List<HelpMeItem>();

			// Each item pairs a group title with a caption and a handler. The five style items
			// route to the On*Style methods, and items built with a null handler have no action
			// attached here.
			tmpList.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
			tmpList.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			tmpList.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
			tmpList.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
			tmpList.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));
			
			// show help list
			tmpList.Add(new HelpMeItem("How Do I", "Adding and Removing Items", "", new EventHandler(OnAddingAndRemovingItems)));
			tmpList.Add(new HelpMeItem("How Do I", "Accessing Specific Items", "", new EventHandler(OnAccessingSpecificItems)));
			tmpList.Add(new HelpMeItem("How Do I", "Data Binding", "", new EventHandler(OnDataBinding)));
			tmpList.Add(new HelpMeItem("How Do I", "Creating a Lookup Table", "", new EventHandler(OnCreatingLookupTable)));
			tmpList.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			tmpList.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(OnUsingStickyLabels)));
			tmpList.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			tmpList.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			tmpList.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			tmpList.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			tmpList.Add(new HelpMeItem("Help", "Request Support", "", null));
			tmpList.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			tmpList.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));
			//end help list	
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("ComboBox", tmpList, 160);
			// At 14 by 14 pixels, with WndProc placing it at Left 2 and Top Height - 16, the
			// button keeps a 2 pixel margin from the left and bottom edges; for a combo 21 pixels
			// high it sits at Top 5 and ends at 19.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		/// <summary>
		/// Clears the sticky label link for the duration of the original copy, so the copied combo
		/// is serialized without a reference to the label, and then restores the same label. With
		/// no saved command nothing is copied, but the label is still put back.
		/// </summary>
		private void OnCopy(object sender, EventArgs e)
		{
			if (m_Combo == null)
			{
				if (m_OldCmdCopy != null)
				{
					m_OldCmdCopy.Invoke();
				}
				return;
			}
			Control Label = m_Combo.StickyLabel.LabelControl;
			m_Combo.StickyLabel.LabelControl = null;
			if (m_OldCmdCopy != null)
			{
				m_OldCmdCopy.Invoke();
			}
			m_Combo.StickyLabel.LabelControl = Label;
		}

		/// <summary>
		/// Each help handler clears the help service's context attributes before opening a fixed
		/// help page, so the page is not mixed with context from the current selection.
		/// </summary>
		private void OnUsingStickyLabels(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			HelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingStickyLabelsHowDoI.html");
		}

		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			HelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			HelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/ComboBox.html");
		}

		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			// The class reference is found by keyword, namely the control's full type name, and
			// not by page address.
			HelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.ComboBox");
		}

		private void OnAddingAndRemovingItems(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			HelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/AddingAndRemovingItemsHowDoI.html");
		}

		private void OnAccessingSpecificItems(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			HelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/AccessingSpecificItemsHowDoI.html");
		}

		private void OnDataBinding(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			HelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/DataBindingHowDoI.html");
		}

		private void OnCreatingLookupTable(object sender, EventArgs e)
		{
			IHelpService HelpService = (IHelpService) GetService (typeof (IHelpService));
			HelpService.ClearContextAttributes();
			HelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/CreatingALookupTableHowDoI.html");
		}

		private void OnAbout(object sender, EventArgs e)
		{
			ObriRex.EntrySet.Controls.Design.AboutForm oFrm = new ObriRex.EntrySet.Controls.Design.AboutForm();
			// Modal dialog; the designer waits until it is closed.
			oFrm.ShowDialog();
		}

		private void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
		{
		}

		private void m_ComponentChangeService_ComponentRemoving(Object sender, ComponentEventArgs e)
		{
		}

		/// <summary>
		/// Handles two kinds of drop. An internal designer drag carries a data object whose type is
		/// named BehaviorDataObject; its DragComponents list is read by reflection and only its
		/// first entry is checked. Any other data is deserialized format by format. In both paths a
		/// label found on the drop becomes the combo's sticky label, and any exception ends the
		/// drop silently.
		/// </summary>
		protected override void OnDragDrop (DragEventArgs de)
		{
			try
			{
				base.OnDragDrop (de);
				Type type = de.Data.GetType();
				if (type.Name == "BehaviorDataObject")
				{
					PropertyInfo info = type.GetProperty("DragComponents");
					ArrayList list = info.GetValue(de.Data, null) as ArrayList;
					if (list != null && list.Count > 0)
					{
						Object component = list[0];
						// Exact type comparison, so a subclass of Label or RichLabel is not linked
						// on this path.
						if (component.GetType() == typeof(Label))
						{
							Label Label = component as Label;
							// The dragged instance is matched by Name against the live controls on
							// the form, so the link points to the control that is actually sited
							// there; no match gives a null link.
							Label SameLabel = GetSameControl(Label) as Label;
							// The combo is selected before the change notifications, so the change
							// is raised with the combo as the active component.
							m_oSelectionService.SetSelectedComponents(new Control[]{m_Combo}, SelectionTypes.Replace);

							// The change notifications are raised around setting the label link, so
							// the designer's undo and serialization record the old and new value.
							object oldLabelControl = m_Combo.StickyLabel.LabelControl;
							try
							{
								RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
							}
							catch{}
							m_Combo.StickyLabel.LabelControl = SameLabel;
							m_Combo.UpdateLabelControl();
							m_Combo.BringToFront();
							try
							{
								RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, SameLabel);
							}
							catch{}
							return;
						}
						else if (component.GetType() == typeof(RichLabel))
						{
							RichLabel Label = component as RichLabel;
							RichLabel SameLabel = GetSameControl(Label) as RichLabel;
							m_oSelectionService.SetSelectedComponents(new Control[]{m_Combo}, SelectionTypes.Replace);

							object oldLabelControl = m_Combo.StickyLabel.LabelControl;
							try
							{
								RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
							}
							catch{}
							m_Combo.StickyLabel.LabelControl = SameLabel;
							m_Combo.UpdateLabelControl();
							m_Combo.BringToFront();
							try
							{
								RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, SameLabel);
							}
							catch{}
							return;
						}
					}
				}
				else
				{
					string[] strFormats = de.Data.GetFormats();
					foreach (string format in strFormats)
					{
						Object dataObject = de.Data.GetData(format);
						if (dataObject != null)
						{
							// Only the first format whose data is non-null is tried: the break
							// after the loop ends the search even when no label was found in it.
							ICollection oCol = m_oDesignerSerializationService.Deserialize(dataObject);
						
							try
							{
								foreach (Object obj in oCol)
								{
									// Uses is, unlike the exact type checks above, so on this path
									// subclasses are linked too.
									if (obj is Label)
									{
										Label Label = obj as Label;
										Label SameLabel = GetSameControl(Label) as Label;
										m_oSelectionService.SetSelectedComponents(new Control[]{m_Combo}, SelectionTypes.Replace);

										object oldLabelControl = m_Combo.StickyLabel.LabelControl;
										try
										{
											RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
										}
										catch{}
										m_Combo.StickyLabel.LabelControl = SameLabel;
										m_Combo.UpdateLabelControl();
										m_Combo.BringToFront();
										try
										{
											RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, SameLabel);
										}
										catch{}
										return;
									}
									else if (obj is RichLabel)
									{
										RichLabel Label = obj as RichLabel;
										RichLabel SameLabel = GetSameControl(Label) as RichLabel;
										m_oSelectionService.SetSelectedComponents(new Control[]{m_Combo}, SelectionTypes.Replace);

										object oldLabelControl = m_Combo.StickyLabel.LabelControl;
										try
										{
											RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
										}
										catch{}
										m_Combo.StickyLabel.LabelControl = SameLabel;
										m_Combo.UpdateLabelControl();
										m_Combo.BringToFront();
										try
										{
											RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, SameLabel);
										}
										catch{}
										return;
									}
								}
								break;
							}
							catch(Exception e)
							{
								Console.Out.WriteLine(e);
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
		/// Climbs from the combo to its topmost parent and searches that parent's descendants
		/// depth-first for a control with the same Name. For example, a pasted copy named label1
		/// resolves to the form's label1. With duplicate names the first one in pre-order wins, and
		/// null comes back when nothing matches. The topmost control is not itself compared.
		/// </summary>
		private Control GetSameControl(Control control)
		{
			Control checkControl = control;
			Control ctrl = m_Combo;

			while(ctrl.Parent != null)
			{
				ctrl = ctrl.Parent;
			}

			foreach(Control uppermostControl in ctrl.Controls)
			{
				Control extrCtrl = GetSameControl(checkControl, uppermostControl);
				if (extrCtrl != null)
					return extrCtrl;
			}
			return null;
		}

		/// <summary>
		/// Checks subControl first, then each child in Controls order, and returns the first match
		/// found.
		/// </summary>
		private Control GetSameControl(Control control, Control subControl)
		{
			if (control.Name == subControl.Name)
				return subControl;

			foreach(Control ctrl in subControl.Controls)
			{
				Control extrCtrl = GetSameControl(control, ctrl);
				if (extrCtrl != null)
					return extrCtrl;
			}

			return null;
		}

		/// <summary>
		/// Shows the Move effect when the first dragged component is exactly a Label or RichLabel,
		/// or when any format deserializes to a collection holding one. Every other case,
		/// exceptions included, falls through to None, so other drops are refused. Unlike
		/// OnDragDrop, every format is tried here.
		/// </summary>
		protected override void OnDragEnter (DragEventArgs de)
		{
			try
			{
				base.OnDragEnter (de);
				Type type = de.Data.GetType();
				if (type.Name == "BehaviorDataObject")
				{
					PropertyInfo info = type.GetProperty("DragComponents");
					ArrayList list = info.GetValue(de.Data, null) as ArrayList;
					if (list != null && list.Count > 0)
					{
						Object component = list[0];
						if (component.GetType() == typeof(Label) || component.GetType() == typeof(RichLabel))
						{
							de.Effect = DragDropEffects.Move;
							return;
						}
					}
				}
				else
				{
					//in this case it must be copy/paste
					string[] strFormats = de.Data.GetFormats();
					foreach (string format in strFormats)
					{
					Object dataObject = de.Data.GetData(format);
					if (dataObject != null)
					{
						ICollection oCol = m_oDesignerSerializationService.Deserialize(dataObject);

						try
						{
							foreach (Object obj in oCol)
							{
								if (obj is Label || obj is RichLabel)
								{
									de.Effect = DragDropEffects.Move;
									return;
								}
							}
						}
						catch{}
					}
					}
				}
			}
			catch
			{
			}
			de.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Each preset handler wraps its Set*Style call in changing and changed notifications on
		/// the Style property, passing null as the old value, so the designer records the new Style
		/// for undo and code generation.
		/// </summary>
		private void OnDefaultStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch{}
			m_Combo.SetDefaultStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch{}
		}

		private void OnOrangeBoxStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch{}
			m_Combo.SetOrangeBoxStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch{}
		}

		private void OnRedAlertStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch{}
			m_Combo.SetRedAlertStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch{}
		}

		private void OnLightSkyStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch{}
			m_Combo.SetLightSkyStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch{}
		}

		private void OnMoneyBlueStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
			}
			catch{}
			m_Combo.SetMoneyBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
			}
			catch{}
		}

		/// <summary>
		/// Adds a high-priority Bottom snap line at the combo's BaseLine to the base lines, so
		/// other controls can be aligned to it. A new list is made when the base returns null.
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
		/// Looks at every ancestor, not just the nearest. If any ContainerPanel up the chain has
		/// LockSubcontrols set, only Visible is returned, so the combo can't be moved or resized;
		/// otherwise the base rules apply.
		/// </summary>
		public override SelectionRules SelectionRules 
		{
			get
			{
				Control ctrl = this.Control.Parent;
				while (ctrl != null)
				{
					if (ctrl == null)
						break;
					if (ctrl is ContainerPanel)
					{
						ContainerPanel cp = ctrl as ContainerPanel;
						if (cp.LockSubcontrols)
						{
							return SelectionRules.Visible;
						}
					}
					ctrl = ctrl.Parent;
				}
				return base.SelectionRules;
			}
		}

		/// <summary>
		/// Toggles the lock on the panel cached by Verbs. Selecting the panel and then this control
		/// again changes the selection twice, so the selection UI is built again and picks up the
		/// new lock state.
		/// </summary>
		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel}, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[]{Control}, SelectionTypes.Replace);
		}

		/// <summary>
		/// Only the nearest ContainerPanel ancestor counts. When one exists the base verbs are
		/// replaced by a single lock verb whose caption follows the panel's current state;
		/// otherwise the base verbs are returned.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				Control ctrl = this.Control.Parent;
				while (ctrl != null)
				{
					if (ctrl is ContainerPanel)
					{
						m_ContainerPanel = (ctrl as ContainerPanel);
						DesignerVerbCollection verbs = new DesignerVerbCollection();
						if (m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						verbs.Add(m_VerbLock);
						return verbs;
					}
					ctrl = ctrl.Parent;
				}

				return base.Verbs;
			}
		}

		/// <summary>
		/// Always false, so clicks on the combo go to the designer and not to the control; the
		/// combo is also repainted on each hit test.
		/// </summary>
		protected override bool GetHitTest (Point point)
		{
			m_Combo.Refresh();
			return false;
		}

		/// <summary>
		/// Mouse messages drive the help button by hand, using the screen cursor position. A move
		/// adds the button on first use and forwards the position; a left-button release forwards a
		/// click; a leave removes every HelpMeButtonCtrl child when DoMouseMove returns false.
		/// Every message is still passed on to the base afterwards.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_MOUSEMOVE)
			{
				if (!m_Combo.Controls.Contains(m_HelpMeButtonCtrl))
				{
					// The button is placed 2 pixels in from the left and 16 pixels up from the
					// bottom, which fits its 14 pixel height.
					m_HelpMeButtonCtrl.Left = 2;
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
					// Children are first gathered into a separate list, because removing them
					// while enumerating Controls would change the collection being walked.
					ArrayList controlsToRemove = new ArrayList();
					foreach (Control ctrl in this.Control.Controls)
					{
						if (ctrl is HelpMeButtonCtrl)
						{
							controlsToRemove.Add(ctrl);
						}
					}
					foreach (Control ctrl in controlsToRemove)
					{
						this.Control.Controls.Remove(ctrl);
					}
				}
			this.m_Combo.Refresh();
			}

			base.WndProc (ref m);
		}

		/// <summary>
		/// The combo is repainted after a move or resize so that its design-time drawing follows
		/// the new bounds.
		/// </summary>
		private void m_Combo_LocationChanged(object sender, EventArgs e)
		{
			m_Combo.Refresh();
		}

		private void m_Combo_SizeChanged(object sender, EventArgs e)
		{
			m_Combo.Refresh();
		}

		/// <summary>
		/// ComboBoxActionList is given this designer, while CommonDesignActionList is given only
		/// the component.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (this.actionLists == null)
				{
					actionLists = new DesignerActionListCollection();
					actionLists.Add(new ComboBoxActionList(this));
					actionLists.Add(new CommonDesignActionList(Component));
				}
				return actionLists;
			}									
		}
	}
}
