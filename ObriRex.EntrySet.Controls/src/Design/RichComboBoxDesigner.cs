/*
 * Design-time behaviour for the RichComboBox control. Initialize caches the hosting services,
 * hooks selection and removal events, and builds a small help button that WndProc adds to the
 * combo on mouse move and takes off on mouse leave. The combo can carry a sticky label: dropping a
 * Label or RichLabel onto it attaches that label, selecting both combo and label drops the label
 * from the selection, and deleting the combo also destroys its label. Style presets, formatted
 * text editing and label changes are wrapped in component changing/changed notifications. Lock
 * verbs and SelectionRules both depend on the nearest ContainerPanel ancestor.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;

using ObriRex.EntrySet.Controls;

#endregion

namespace ObriRex.EntrySet.Controls.Design
{
	[System.ComponentModel.DesignTimeVisible(false),
	System.ComponentModel.ToolboxItem(false)]
	internal class RichComboBoxDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		/// <summary>
		/// The designed combo, set from Control in Initialize. InitializeNonDefault can replace it,
		/// so handlers always read this field rather than Control.
		/// </summary>
		private RichComboBox			m_Combo						= null;
		private ISelectionService		m_oSelectionService			= null;
		/// <summary>
		/// Re-entrancy guard for the SelectionChanging handler, which itself calls
		/// SetSelectedComponents.
		/// </summary>
		private	bool					m_SelectionChanging			= false;
		private const int				WM_LBUTTONDOWN				= 513;
		private const int				WM_LBUTTONUP				= 514;
		private const int				WM_MOUSEMOVE				= 512;
		private const int				WM_MOUSEENTER				= 673;
		private const int				WM_MOUSELEAVE				= 675;
		private DesignerVerb            m_EditText					= null;
		private IDesignerSerializationService m_oDesignerSerializationService	= null;
		/// <summary>
		/// Created in Initialize but only added to the combo's child controls by WndProc on the
		/// first mouse move.
		/// </summary>
		protected HelpMeButtonCtrl		m_HelpMeButtonCtrl			= null;
		private IDesignerHost			m_DesignerHost				= null;
		private IComponentChangeService m_ComponentChangeService	= null;
		private DesignerVerb			m_VerbLock					= null;
		/// <summary>
		/// Set as a side effect of reading Verbs and used by OnLockUnlockControls, so the lock verb
		/// only works after Verbs has been read.
		/// </summary>
		private ContainerPanel			m_ContainerPanel			= null;

		// Methods
		public RichComboBoxDesigner() {}

		/// <summary>
		/// Runs for a newly dropped combo after Initialize, which must already have filled m_Combo
		/// and m_DesignerHost.
		/// </summary>
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults ();
			
			m_Combo.Text					= string.Empty;

			// The font is copied only when the root component is a Control, such as a form;
			// otherwise the style keeps its own font.
			if(m_DesignerHost.RootComponent is System.Windows.Forms.Control)
				m_Combo.Style.Font = ((System.Windows.Forms.Control)m_DesignerHost.RootComponent).Font;
		}

		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// base.Initialize must run first because Control, and so m_Combo, is only available
			// after it.
			base.Initialize (component);

			m_EditText					= new DesignerVerb("Edit Formatted Text...", new System.EventHandler(this.OnEditText));

			m_Combo						= (RichComboBox)Control;
			m_Combo.DisableControls();

			m_Combo.LocationChanged += new System.EventHandler		(this.m_Combo_LocationChanged);
			m_Combo.SizeChanged		+= new System.EventHandler		(this.m_Combo_SizeChanged);

			m_oSelectionService					= (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerSerializationService		= (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));

			m_DesignerHost						= (IDesignerHost)GetService(typeof(IDesignerHost));
			m_ComponentChangeService			= (IComponentChangeService)GetService(typeof(IComponentChangeService));

			m_oSelectionService.SelectionChanging += new System.EventHandler(m_oSelectionService_SelectionChanging);
			m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);
			// EndInit is called only after all event handlers are wired, so changes made while the
			// combo finishes initializing are already observed.
			m_Combo.EndInit();

			EnableDragDrop(true);

			// Each entry gives a group heading, a caption, an empty third argument and an optional
			// click handler. The three entries without a handler, and "Buy Online Now!", get no
			// action from this designer.
			ArrayList list = new ArrayList();
			list.Add(new HelpMeItem("Predefined Styles", "Default", "", new System.EventHandler(this.OnDefaultStyle)));
			list.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new System.EventHandler(this.OnMoneyBlueStyle)));
			list.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new System.EventHandler(this.OnLightSkyStyle)));
			list.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new System.EventHandler(this.OnRedAlertStyle)));
			list.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new System.EventHandler(this.OnOrangeBoxStyle)));

			list.Add(new HelpMeItem("How Do I", "Adding and Removing Items", "", new System.EventHandler(this.OnAddingAndRemovingItems)));
			list.Add(new HelpMeItem("How Do I", "Accessing Specific Items", "", new System.EventHandler(this.OnAccessingSpecificItems)));
			list.Add(new HelpMeItem("How Do I", "Data Binding", "", new System.EventHandler(this.OnDataBinding)));
			list.Add(new HelpMeItem("How Do I", "Creating a Lookup Table", "", new System.EventHandler(this.OnCreatingLookupTable)));
			list.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new System.EventHandler(this.OnUsingFormTemplates)));
			list.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new System.EventHandler(this.OnUsingStickyLabels)));

			list.Add(new HelpMeItem("Help", "Basic Documentation", "", new System.EventHandler(this.OnBasicDoc)));
			list.Add(new HelpMeItem("Help", "Class Reference", "", new System.EventHandler(this.OnClassRef)));
			list.Add(new HelpMeItem("Help", "Show Online FAQ", ""));
			list.Add(new HelpMeItem("Help", "Discussion Forum", ""));
			list.Add(new HelpMeItem("Help", "Request Support", ""));

			list.Add(new HelpMeItem("About", "Buy Online Now!", ""));
			list.Add(new HelpMeItem("About", "About EntrySet Controls", "", new System.EventHandler(this.OnAbout)));

			// The button is 14 by 14 pixels and stays detached until the pointer moves over the
			// combo.
			m_HelpMeButtonCtrl						= new HelpMeButtonCtrl("RichComboBox", list, 195);
			m_HelpMeButtonCtrl.Width				= 14;
			m_HelpMeButtonCtrl.Height				= 14;
		}

		/// <summary>
		/// This and the following "How Do I" and help handlers work the same way: they clear the
		/// help service's context attributes and then open a fixed help topic by URL, or by keyword
		/// for the class reference.
		/// </summary>
		private void OnUsingStickyLabels(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_13.htm");
		}
	
		private void OnUsingFormTemplates(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}


		private void OnBasicDoc(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/RichComboBox.htm");
		}

		private void OnClassRef(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.RichComboBox");
		}

		private void OnAddingAndRemovingItems(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_03.htm");
		}
		private void OnAccessingSpecificItems(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_04.htm");
		}
		private void OnDataBinding(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_05.htm");
		}
		private void OnCreatingLookupTable(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService help = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_06.htm");
		}

		/// <summary>
		/// Shows the about box modally; the designer waits until it is closed.
		/// </summary>
		private void OnAbout(object sender, System.EventArgs e)
		{
			AboutForm frm = new AboutForm();
			frm.ShowDialog();
		}	

		/// <summary>
		/// Called for a combo that is not freshly created, for example one restored by undo or
		/// paste. When a sticky label is attached, the combo is replaced by a new component that
		/// copies it with ApplyBox, and the label is rebuilt.
		/// </summary>
		public override void InitializeNonDefault()
		{
			System.Windows.Forms.Control Control = m_Combo.StickyLabel.LabelControl;
			if(Control != null)
			{
				// Despite its name, OldCombo is the new component that takes over from m_Combo.
				RichComboBox OldCombo = m_DesignerHost.CreateComponent(typeof(RichComboBox)) as RichComboBox;
				OldCombo.ApplyBox(m_Combo);
				
				
				System.Windows.Forms.Control oldControl = m_Combo.Parent;
				
				// The old combo is taken out of its parent before DestroyComponent, and the new
				// combo takes its place.
				oldControl.Controls.Remove(m_Combo);
				oldControl.Controls.Add(OldCombo);
				// For a Label or RichLabel the reference is kept, so destroying m_Combo fires
				// ComponentRemoving and that handler also destroys the label. For any other
				// control the link is cleared first, so that control survives.
				if(!(Control is Label) && !(Control is RichLabel))
				{
					m_Combo.StickyLabel.SetLabelControl(null);
				}
				m_DesignerHost.DestroyComponent(m_Combo);

				m_Combo = OldCombo;

				// The destroyed label is rebuilt as a fresh component with the same text and
				// style, added to the same parent and attached to the new combo.
				if(Control is Label)
				{
					Label oldLabel = m_DesignerHost.CreateComponent(typeof(Label)) as Label;
					oldLabel.Text = Control.Text;
					oldLabel.Style.ApplyStyle(((Label)Control).Style);
					oldControl.Controls.Add(oldLabel);
					m_Combo.StickyLabel.SetLabelControl(oldLabel);

					//because of undo/redo the above will not fulfill the sticky label logic
					//just to make sure it gets danced......
					m_Combo.UpdateLabelControl();
				}
				else if(Control is RichLabel)
				{
					RichLabel oldLabel = m_DesignerHost.CreateComponent(typeof(RichLabel)) as RichLabel;
					oldLabel.Text = Control.Text;
					oldLabel.Style.ApplyStyle(((RichLabel)Control).Style);
					oldControl.Controls.Add(oldLabel);
					m_Combo.StickyLabel.SetLabelControl(oldLabel);

					//because of undo/redo the above will not fulfill the sticky label logic
					//just to make sure it gets danced......
					m_Combo.UpdateLabelControl();
				}
				else
				{
					m_Combo.StickyLabel.SetLabelControl(null);

					//because of undo/redo the above will not fulfill the sticky label logic
					//just to make sure it gets danced......
					m_Combo.UpdateLabelControl();
				}
				// Matches the EndInit in Initialize, now for the replacement combo.
				m_Combo.EndInit();
			}
		}

		/// <summary>
		/// When the combo and its sticky label are both selected, the label is taken out of the
		/// selection. The selection is then replaced with the remaining components, and that
		/// replacement raises this event again inside the handler.
		/// </summary>
		private void m_oSelectionService_SelectionChanging(object sender, System.EventArgs e)
		{
			//we now have to make sure that the sticky label does not get selected
			//note that this selection event will come through twice
			//which is why we need the m_SelectionChanging flag set


			if(m_SelectionChanging)
				return;

			m_SelectionChanging = true;

			// All three checks are needed: the label must exist and both it and the combo must be
			// selected. Selecting only the label is left alone.
			if(m_Combo.StickyLabel.LabelControl != null && m_oSelectionService.GetComponentSelected(m_Combo.StickyLabel.LabelControl) && m_oSelectionService.GetComponentSelected(m_Combo))
			{
				ArrayList selections = new ArrayList(m_oSelectionService.GetSelectedComponents());
				selections.Remove(m_Combo.StickyLabel.LabelControl);
				m_oSelectionService.SetSelectedComponents(selections, SelectionTypes.Replace);
			}

			m_SelectionChanging = false;
		}

		
		//==========================================================
		//	OnDragDrop
		//==========================================================
		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs de)
		{
			base.OnDragDrop (de);
	
			// A drag that starts inside the designer is recognised by the data object's type name,
			// and its components are read through the DragComponents property by reflection. Only
			// the first dragged component is checked.
			Type oType = de.Data.GetType();
			if(oType.Name == "BehaviorDataObject")
			{
				PropertyInfo	oPropertyInfo	= oType.GetProperty("DragComponents");
				ArrayList		oArrayList		= oPropertyInfo.GetValue(de.Data, null) as ArrayList;

				if(oArrayList != null && oArrayList.Count > 0)
				{
					object oObject = oArrayList[0];
					// This branch compares exact types, so subclasses of Label or RichLabel are
					// ignored here. The serialized branch below uses "is" and accepts them.
					if(oObject.GetType() == typeof(Label))
					{
						Label Control1					= (Label)oObject;

						// The dragged object is matched by Name against the controls on the design
						// surface, so the label that gets attached is the instance found there. If
						// no name matches, null is attached.
						Label Control2					= GetSameControl(Control1) as Label;

						// The combo becomes the only selected component before the label property
						// changes.
						m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[1]{m_Combo}, System.ComponentModel.Design.SelectionTypes.Replace);

						object oldLabelControl = m_Combo.StickyLabel.LabelControl;
						// The notifications bracket the LabelControl change so the designer can
						// record it. Any exception they throw is swallowed and the change still
						// goes ahead.
						try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);} catch{}

						m_Combo.StickyLabel.LabelControl = Control2;
						m_Combo.UpdateLabelControl();
						// Brings the combo in front of the label it now carries.
						m_Combo.BringToFront();

						// The old value passed here is the label attached before the drop.
						try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, Control2);} catch{}
					}
					else if(oObject.GetType() == typeof(RichLabel))
					{
						RichLabel Control1				= (RichLabel)oObject;

						RichLabel Control2				= GetSameControl(Control1) as RichLabel;

						m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[1]{m_Combo}, System.ComponentModel.Design.SelectionTypes.Replace);

						object oldLabelControl = m_Combo.StickyLabel.LabelControl;
						try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);} catch{}

						m_Combo.StickyLabel.LabelControl = Control2;
						m_Combo.UpdateLabelControl();
						m_Combo.BringToFront();

						try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, Control2);} catch{}
					}
				}
			}
			else
			{
				// Other data, such as data from the toolbox or the clipboard, is deserialized
				// through the serialization service.
				string[] dataFormats			= de.Data.GetFormats();

				//for now we will only consider the first data format
				foreach(string strFormat in dataFormats)
				{
					object data					= de.Data.GetData(strFormat);
					if(data == null)
						continue;

					try
					{
						// The first Label or RichLabel found in the deserialized collection is
						// attached and the drop ends. Other objects in the collection are skipped.
						ICollection oCollection		= m_oDesignerSerializationService.Deserialize(data);
						foreach(object oObject in oCollection)
						{
							if(oObject is Label)
							{
								Label Control1		= oObject as Label;
								Label Control2		= GetSameControl(Control1) as Label;

								m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[1]{m_Combo}, System.ComponentModel.Design.SelectionTypes.Replace);

								object oldLabelControl = m_Combo.StickyLabel.LabelControl;
								try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);} catch{}

								m_Combo.StickyLabel.LabelControl = Control2;
								m_Combo.UpdateLabelControl();
								m_Combo.BringToFront();
								
								try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, Control2);} catch{}

								return;
							}
							else if(oObject is RichLabel)
							{
								RichLabel Control1		= oObject as RichLabel;
								RichLabel Control2		= GetSameControl(Control1) as RichLabel;

								m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[1]{m_Combo}, System.ComponentModel.Design.SelectionTypes.Replace);

								object oldLabelControl = m_Combo.StickyLabel.LabelControl;
								try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);} catch{}

								m_Combo.StickyLabel.LabelControl = Control2;
								m_Combo.UpdateLabelControl();
								m_Combo.BringToFront();
								
								try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, Control2);} catch{}

								return;
							}
						}
					}
					catch(Exception e)
					{
						// A failed deserialization is written to the console, and the loop still
						// stops below.
						Console.Out.WriteLine(e);
					}
				
					// Because of this break, only the first format that returns non-null data is
					// tried. OnDragEnter, by contrast, keeps trying every format.
					break;
				}
			}
		}
		//==========================================================
		//	GetSameControl
		//==========================================================
		private System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control)
		{
			// Climbs from the combo to its top-level parent and searches that whole tree for a
			// control with the same Name. The search is depth-first, the first match wins, and
			// null means nothing matched.
			System.Windows.Forms.Control CurrentControl		= control;

			System.Windows.Forms.Control CurrentParent		= m_Combo;

			while(CurrentParent.Parent != null)
				CurrentParent				= CurrentParent.Parent;

			foreach(System.Windows.Forms.Control subControl in CurrentParent.Controls)
			{
				System.Windows.Forms.Control SameControl	= GetSameControl(CurrentControl, subControl);
				if(SameControl != null)
					return SameControl;
			}
			return null;
		}
		//==========================================================
		//	GetSameControl
		//==========================================================
		private System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control, System.Windows.Forms.Control subControl)
		{
			// Names are compared by exact string equality, and subControl itself is tested before
			// its children.
			if(control.Name == subControl.Name)
				return subControl;

			foreach(System.Windows.Forms.Control oControl in subControl.Controls)
			{
				System.Windows.Forms.Control SameControl	= GetSameControl(control, oControl);
				if(SameControl != null)
					return SameControl;
			}
			return null;
		}
		//==========================================================
		//	OnDragEnter
		//==========================================================
		protected override void OnDragEnter(System.Windows.Forms.DragEventArgs de)
		{
			// Allows Move only when the drag carries a Label or RichLabel, using the same two
			// paths as OnDragDrop. Every other case ends with None.
			base.OnDragEnter (de);
			Type oType = de.Data.GetType();

			//we check if it is a Behavior Data object 
			if(oType.Name == "BehaviorDataObject")
			{
				PropertyInfo	oPropertyInfo	= oType.GetProperty("DragComponents");
				ArrayList		oArrayList		= oPropertyInfo.GetValue(de.Data, null) as ArrayList;

				if(oArrayList != null && oArrayList.Count > 0)
				{
					object oObject = oArrayList[0];
					if(oObject.GetType() == typeof(Label) || oObject.GetType() == typeof(RichLabel))
					{
						de.Effect = System.Windows.Forms.DragDropEffects.Move;
						return;
					}
				}
			}
			else
			{
				string[] dataFormats = de.Data.GetFormats();

				foreach(string strFormat in dataFormats)
				{
					object data					= de.Data.GetData(strFormat);
					
					if(data == null)
						continue;

					try
					{
						ICollection oCollection		= m_oDesignerSerializationService.Deserialize(data);
						foreach(object oObject in oCollection)
						{
							// Any matching object in any format is enough here, while OnDragDrop
							// only uses the first non-null format.
							if(oObject is Label || oObject is RichLabel)
							{
								de.Effect = System.Windows.Forms.DragDropEffects.Move;
								return;
							}
						}
					}
					catch{}
				}
			}

			de.Effect = System.Windows.Forms.DragDropEffects.None;
		}
		//==========================================================
		//	SelectionRules
		//==========================================================
		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			// Every ancestor is checked, not just the direct parent. If any ContainerPanel up the
			// chain has LockSubcontrols set, the combo can be selected but not moved or resized.
			get
			{
				System.Windows.Forms.Control parent =  Control.Parent;

				while(parent != null)
				{
					if(parent is ContainerPanel)
					{
						ContainerPanel panel = parent as ContainerPanel;
						if(panel.LockSubcontrols)
							return System.Windows.Forms.Design.SelectionRules.Visible;
					}

					parent = parent.Parent;
				}
				return base.SelectionRules;
			}
		}
		//==========================================================
		//	OnLockUnlockControls
		//==========================================================
		private void OnLockUnlockControls(object sender, System.EventArgs e)
		{
			// Flips the lock on the panel cached by Verbs.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

			// Selecting the panel and then the combo again makes the designer read SelectionRules
			// and Verbs for the new lock state.
			m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[1]{m_ContainerPanel}, System.ComponentModel.Design.SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[1]{Control}, System.ComponentModel.Design.SelectionTypes.Replace);

		}
		//==========================================================
		//	Verbs
		//==========================================================
		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Edit Formatted Text is always offered. A lock verb is added only for the nearest
				// ContainerPanel ancestor, and its caption shows the action that the current state
				// allows.
				DesignerVerbCollection	oVerbCollection		= new DesignerVerbCollection();

				oVerbCollection.Add(m_EditText);

				System.Windows.Forms.Control parent =  Control.Parent;

				while(parent != null)
				{
					if(parent is ContainerPanel)
					{
						m_ContainerPanel = parent as ContainerPanel;
						
						// A new verb object is built each time Verbs is read, so the caption
						// follows the panel's current state.
						if(m_ContainerPanel.LockSubcontrols)
							m_VerbLock		= new DesignerVerb("Unlock Sub Controls", new System.EventHandler(this.OnLockUnlockControls));					
						else
							m_VerbLock		= new DesignerVerb("Lock Sub Controls", new System.EventHandler(this.OnLockUnlockControls));					

						
						oVerbCollection.Add(m_VerbLock);
						return oVerbCollection;
					}
					parent = parent.Parent;
				}

				return oVerbCollection;
			}
		}			 			 
		//==========================================================
		//	m_ComponentChangeService_ComponentRemoving
		//==========================================================
		private void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{
			// Only the removal of this designer's own combo is handled; other components pass
			// through.
			if(e.Component != m_Combo)
				return;

			if(m_Combo.StickyLabel != null && m_Combo.StickyLabel.LabelControl != null)
			{
				//check to see if we are removing
				m_Combo.StickyLabel.LabelControl.Parent.Controls.Remove(m_Combo.StickyLabel.LabelControl);
				// The sticky label is taken out of its parent first and then destroyed, so it is
				// removed together with the combo.
				m_DesignerHost.DestroyComponent(m_Combo.StickyLabel.LabelControl);
			}
		}
		//==========================================================
		//	OnEditText
		//==========================================================
		private void OnEditText(object sender, System.EventArgs e)
		{
			// The editor opens with the combo's style and current text. Anything other than OK
			// leaves the text and the undo history untouched.
			FormattedStringUIEditorForm frmFormattedString							= new FormattedStringUIEditorForm(m_Combo.Style);
			frmFormattedString.m_fse.FormattedString								= m_Combo.Text;

			if(frmFormattedString.ShowDialog()	!= System.Windows.Forms.DialogResult.OK)
				return;
		
			// Changing is raised before Text is assigned and Changed after it, with the old and
			// new strings, so the designer can record it for undo.
			string oldText = m_Combo.Text;
			RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Text"]);

			m_Combo.Text															= frmFormattedString.m_fse.FormattedString;
			RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Text"], oldText, frmFormattedString.m_fse.FormattedString);
		}
		//==========================================================
		//	OnDefaultStyle
		//==========================================================
		private void OnDefaultStyle(object sender, System.EventArgs e)
		{
			// The style is changed between these notifications; the old value passed is null.
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);} catch{}
			m_Combo.SetDefaultStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);} catch{}		
		}
		//==========================================================
		//	OnOrangeBoxStyle
		//==========================================================
		private void OnOrangeBoxStyle(object sender, System.EventArgs e)
		{
			// Like OnDefaultStyle, the Orange Box and the other presets wrap the preset call in
			// Style notifications and swallow any exception those notifications throw.
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);} catch{}
			m_Combo.SetOrangeBoxStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);} catch{}		
		}
		//==========================================================
		//	OnRedAlertStyle
		//==========================================================
		private void OnRedAlertStyle(object sender, System.EventArgs e)
		{
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);} catch{}
			m_Combo.SetRedAlertStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);} catch{}		
		}
		//==========================================================
		//	OnLightSkyStyle
		//==========================================================
		private void OnLightSkyStyle(object sender, System.EventArgs e)
		{
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);} catch{}
			m_Combo.SetLightSkyStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);} catch{}		
		}
		//==========================================================
		//	OnMoneyBlueStyle
		//==========================================================
		private void OnMoneyBlueStyle(object sender, System.EventArgs e)
		{
			try{RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);} catch{}
			m_Combo.SetMoneyBlueStyle();
			try{RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);} catch{}		
		}
		//==========================================================
		//	GetHitTest
		//==========================================================
		protected override bool GetHitTest(System.Drawing.Point point)
		{
			// Always returns false, so no design-time mouse click is passed on to the combo
			// itself. The refresh keeps the help button painted while the pointer is hit-tested.
			m_Combo.Refresh();
			return false;		
		}
		//==========================================================
		//	WndProc
		//==========================================================
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
  
			// Handle messages. 
			if (m.Msg == WM_MOUSEMOVE)
			{
				// Added lazily near the bottom-left corner. For a combo 21 pixels high, Top is 21
				// - 16 = 5 and Left is 2.
				if(!m_Combo.Controls.Contains(m_HelpMeButtonCtrl))
				{
					m_HelpMeButtonCtrl.Left = 2;
					m_HelpMeButtonCtrl.Top = m_Combo.Height - 16;

					m_Combo.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}

				// The screen position of the cursor is passed in, so the button presumably maps it
				// to its own coordinates.
				m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
				m_Combo.Refresh();
	
			}
			else if (m.Msg ==WM_LBUTTONUP)
			{
				// Every left-button release over the combo is forwarded, wherever the pointer is.
				m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
				m_Combo.Refresh();
			}
			else if (m.Msg == WM_MOUSELEAVE)
			{
				// When DoMouseMove returns false, every HelpMeButtonCtrl child is removed, not
				// only m_HelpMeButtonCtrl. They are collected in a list first so the Controls
				// collection is not changed while it is being enumerated.
				if(!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position))
				{
					ArrayList list = new ArrayList();					
					foreach(System.Windows.Forms.Control control in Control.Controls)
					{
						if(control is HelpMeButtonCtrl)
						{
							list.Add(control);
						}
					}

					foreach(System.Windows.Forms.Control control in list)
					{
						Control.Controls.Remove(control);
					}
				}

				m_Combo.Refresh();
			}

			// Every message, including those handled above, still reaches the base designer.
			base.WndProc(ref m);
		}

		//==========================================================
		//	m_Combo_LocationChanged
		//==========================================================
		private void m_Combo_LocationChanged(object sender, System.EventArgs e)
		{
			// Repaints after a move or resize so the design-time drawing follows the new bounds.
			m_Combo.Refresh();
		}
		//==========================================================
		//	m_Combo_SizeChanged
		//==========================================================
		private void m_Combo_SizeChanged(object sender, System.EventArgs e)
		{
			m_Combo.Refresh();
		}
	}
}
