/*
 * Design-time support for EditBox on a Windows Forms design surface. Initialize must run first: it
 * sets every service field that the other members use, swaps the host's standard Copy command for
 * one that routes through OnCopy, and hooks selection and component-removal events. Dragging a
 * Label or RichLabel onto the box makes it the box's sticky label, and removing the box also
 * destroys that label. A small help button appears on mouse hover and offers preset styles and
 * help topics. Lock verbs, selection rules and a smart-tag action list come from the nearest
 * ContainerPanel ancestor and from EditBoxActionList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System.Drawing.Design; 
using System.Reflection;


namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// These attributes keep the designer class itself off the toolbox and out of the design
	/// surface's component list.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class EditBoxDesigner : ControlDesigner
	{
		/// <summary>
		/// Set in Initialize only when the component really is an EditBox. Every other member
		/// assumes it is non-null.
		/// </summary>
		private EditBox m_EditBox;
		private ISelectionService m_oSelectionService;
		private IDesignerSerializationService m_oDesignerSerializationService;
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
		private IDesignerHost m_DesignerHost;
		private IMenuCommandService m_MenuService;
		/// <summary>
		/// The host's own Copy command, captured before any swap. It is restored whenever the
		/// EditBox is not selected.
		/// </summary>
		private MenuCommand m_OldCmdCopy;
		/// <summary>
		/// The replacement uses the same StandardCommands.Copy ID, so SelectionChanged keeps only
		/// one of the two registered at a time.
		/// </summary>
		private MenuCommand m_CopyCmd;
		private bool m_SelectionChanging;
		private IComponentChangeService m_ComponentChangeService;
		private bool m_CanDestroy = true;
		private DesignerVerb m_VerbLock;
		/// <summary>
		/// The nearest ContainerPanel ancestor, filled in by Verbs. OnLockUnlockControls toggles
		/// it, so it depends on Verbs having been read first.
		/// </summary>
		private ContainerPanel m_ContainerPanel;
      	/// <summary>
      	/// Built lazily on the first read of ActionLists and reused after that.
      	/// </summary>
      	private DesignerActionListCollection actionLists;

		public EditBoxDesigner()
		{
			
		}

		protected override void Dispose(bool disposing)
		{
			// The replacement Copy command is withdrawn on dispose. Any exception is swallowed,
			// including the case where Initialize returned early and left the service fields
			// unset.
			if (disposing)
			{
				try
				{
					m_MenuService.RemoveCommand(m_CopyCmd);
				}
				catch {}
			}
	
			base.Dispose(disposing);
		}

		public override void Initialize(IComponent component)
		{
			// Base initialization runs for any component. For a non-EditBox the designer stops
			// here with all its fields still null.
			base.Initialize(component);

			if(!(component is EditBox))
				return;

			m_EditBox = component as EditBox;
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerSerializationService = (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));
			m_DesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			m_ComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			m_MenuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));

			// The existing Copy command must be found before the replacement exists, or there
			// would be nothing to restore later.
			m_OldCmdCopy = m_MenuService.FindCommand(StandardCommands.Copy);
			m_CopyCmd = new MenuCommand(new EventHandler(OnCopy), StandardCommands.Copy);

			// SelectionChanged drives the Copy swap, and ComponentRemoving cleans up the sticky
			// label. Both handlers read fields set just above.
			m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
			m_oSelectionService.SelectionChanged += new EventHandler(m_oSelectionService_SelectionChanged);
			m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

			// The box is laid out and repainted first; its child controls are then disabled and
			// initialization ended, before drops are enabled.
			m_EditBox.RecalcLayout(true);
			m_EditBox.Refresh();

			m_EditBox.DisableControls();
			m_EditBox.EndInit();
			// Without this, OnDragEnter and OnDragDrop would not be called, and labels could not
			// be attached by dragging.
			EnableDragDrop(true);
			
			// The first argument groups the entries. The entries passed a null handler get no
			// action from this designer.
			List<HelpMeItem> oHelpMeItemList = new List<HelpMeItem>();
			oHelpMeItemList.Add(new HelpMeItem("Predefined Styles","Default","",new EventHandler(OnDefaultStyle)));
			oHelpMeItemList.Add(new HelpMeItem("Predefined Styles","Money Blue","",new EventHandler(OnMoneyBlueStyle)));
			oHelpMeItemList.Add(new HelpMeItem("Predefined Styles","Light Sky","",new EventHandler(OnLightSkyStyle)));
			oHelpMeItemList.Add(new HelpMeItem("Predefined Styles","Red Alert","",new EventHandler(OnRedAlertStyle)));
			oHelpMeItemList.Add(new HelpMeItem("Predefined Styles","Orange Box","",new EventHandler(OnOrangeBoxStyle)));
			oHelpMeItemList.Add(new HelpMeItem("How Do I","Using Form Templates","",new EventHandler(OnUsingFormTemplates)));
			oHelpMeItemList.Add(new HelpMeItem("How Do I","Using Sticky Labels","",new EventHandler(OnUsingStickyLabels)));
			oHelpMeItemList.Add(new HelpMeItem("Help","Basic Documentation","",new EventHandler(OnBasicDocumentation)));
			oHelpMeItemList.Add(new HelpMeItem("Help","Class Reference","",new EventHandler(OnClasReference)));
			oHelpMeItemList.Add(new HelpMeItem("Help","Show Online FAQ","",null));
			oHelpMeItemList.Add(new HelpMeItem("Help","Discussion Forum","",null));
			oHelpMeItemList.Add(new HelpMeItem("Help","Request Support","",null));
			oHelpMeItemList.Add(new HelpMeItem("About","Buy Online Now!","",null));
			oHelpMeItemList.Add(new HelpMeItem("About","About .NET WinForms Suite","",new EventHandler(OnAbout)));
			// The button is created once here but is only added to the EditBox on the first mouse
			// move in WndProc.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("EditBox",oHelpMeItemList,150);
						
			// A 14×14 button placed at Top = Height - 16 leaves a 2-pixel gap above the bottom
			// edge.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;

		}

		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			base.OnPaintAdornments (pe);
			// Runs on every designer repaint, after the base adornments are drawn.
			m_EditBox.Initialized();
		}

		private void OnCopy(object sender, System.EventArgs e)
		{
			// The host's Copy runs while LabelControl is null, so whatever it copies sees no label
			// link. The link is put back afterwards.
			Control oControl = m_EditBox.StickyLabel.LabelControl;
			m_EditBox.StickyLabel.LabelControl = null;
			m_OldCmdCopy.Invoke();
			m_EditBox.StickyLabel.LabelControl = oControl;
		}

		private void OnUsingStickyLabels(object sender,EventArgs e)
		{
			// Each help handler fetches IHelpService on every click, clears the context attributes
			// and then opens its topic.
			IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
			oHelpService.ClearContextAttributes();
			oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingStickyLabelsHowDoI.html");						
		}

		private void OnUsingFormTemplates(object sender,EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
			oHelpService.ClearContextAttributes();
			oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");						
		}

		private void OnBasicDocumentation(object sender,EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
			oHelpService.ClearContextAttributes();
			oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/EditBox.html");						
		}

		private void OnClasReference(object sender,EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
			oHelpService.ClearContextAttributes();
			// Unlike the other help handlers, this one opens a topic by keyword rather than by
			// location.
			oHelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.EditBox");						
		}

		private void OnAbout(object sender,EventArgs e)
		{
			ObriRex.EntrySet.Controls.Design.AboutForm oAboutForm = new ObriRex.EntrySet.Controls.Design.AboutForm();	
			oAboutForm.ShowDialog();
		}

		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			// Runs only for a freshly created EditBox, not for one loaded from existing code. The
			// base call fills in Text, so clearing it must come after.
			base.InitializeNewComponent (defaultValues);
			
			m_EditBox.Text = string.Empty;
			// Copies the root control's font into Style.Font so a new box matches its form; a
			// non-control root leaves the style font as is.
			if(m_DesignerHost.RootComponent is Control)
				m_EditBox.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
		}

		
		

		/// <summary>
		/// Example: selecting the EditBox removes the host Copy and adds the replacement; selecting
		/// a Button reverses this. Each call has its own try, so a failed remove still lets the add
		/// run.
		/// </summary>
		private void m_oSelectionService_SelectionChanged(object sender,EventArgs e)
		{
			if(m_oSelectionService.GetComponentSelected(m_EditBox) == false)
			{
				try
				{
					m_MenuService.RemoveCommand(m_CopyCmd);
				}
				catch {}
				
				try
				{
					m_MenuService.AddCommand(m_OldCmdCopy);
				}
				catch {}
			}
			else
			{
				try
				{
					m_MenuService.RemoveCommand(m_OldCmdCopy);
				}
				catch {}
				
				try
				{
					m_MenuService.AddCommand(m_CopyCmd);
				}
				catch {}
			}
		}

		private void m_oSelectionService_SelectionChanging(object sender,EventArgs e)
		{
		}

		private void m_ComponentChangeService_ComponentRemoving(object sender,ComponentEventArgs e)
		{
			// The event fires for every component removed from the container, so anything other
			// than this designer's EditBox is ignored.
			if(e.Component != m_EditBox)
				return;

			try
			{
				m_MenuService.RemoveCommand(m_CopyCmd);
			}
			catch {}
			
			// The label is taken out of its parent's Controls before DestroyComponent, so deleting
			// the box deletes its attached label with it.
			if(m_EditBox.StickyLabel != null && m_EditBox.StickyLabel.LabelControl != null)
			{
				if(m_EditBox.StickyLabel.LabelControl.Parent != null)
					m_EditBox.StickyLabel.LabelControl.Parent.Controls.Remove(m_EditBox.StickyLabel.LabelControl);
				
				m_DesignerHost.DestroyComponent(m_EditBox.StickyLabel.LabelControl);
			}

		}
		public override IList SnapLines
		{
			get
			{
				// If the base returns no list, a new one is created, so the baseline line is
				// always added.
				IList oSnapLineList = base.SnapLines;
				if(oSnapLineList == null)
					oSnapLineList =  new List<SnapLine>();
				
				// A Bottom line at BaseLine with High priority lets other controls snap to the
				// box's text baseline.
				oSnapLineList.Add(new SnapLine(SnapLineType.Bottom,m_EditBox.BaseLine,SnapLinePriority.High));
				return oSnapLineList;
			}
		}

		public override SelectionRules SelectionRules
		{
			get
			{
				// Every ancestor is checked, not just the nearest. Example: EditBox → locked
				// ContainerPanel → unlocked ContainerPanel → Form gives Visible, meaning no move
				// or resize handles.
				for(Control oCtrl = Control.Parent;oCtrl != null; oCtrl = oCtrl.Parent)
				{
					if(oCtrl == null)
						break;

					if(oCtrl is ContainerPanel)
					{
						ContainerPanel oContainerPanel = oCtrl as ContainerPanel;	
						if(oContainerPanel.LockSubcontrols == true)
						{
							return SelectionRules.Visible;
						}
					}
				}
				return base.SelectionRules;
			}
		}

		void OnLockUnlockControls(object sender, EventArgs e)
		{
			// This flips LockSubcontrols on the panel that Verbs found most recently.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Selecting the panel and then this control again makes the designer re-read
			// SelectionRules and Verbs, so the handles and verb text follow the new lock state.
			m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Only the nearest ContainerPanel ancestor is used. Its current lock state picks
				// the verb text, and a new verb is built on every read.
				for(Control oCtrl = Control.Parent;oCtrl != null; oCtrl = oCtrl.Parent)
				{
					if(oCtrl is ContainerPanel)
					{
						m_ContainerPanel = oCtrl as ContainerPanel;	
						DesignerVerbCollection oVerbCollection = new DesignerVerbCollection();

						if(m_ContainerPanel.LockSubcontrols == true)
							m_VerbLock = new DesignerVerb("Unlock Sub Controls",new EventHandler(OnLockUnlockControls));
						else
							m_VerbLock = new DesignerVerb("Lock Sub Controls",new EventHandler(OnLockUnlockControls));
						
						oVerbCollection.Add(m_VerbLock);				
				
						return oVerbCollection;
					}
				}
				return base.Verbs;
			}
		}

		/// <summary>
		/// The style is applied between the changing and changed events, and null is passed as
		/// the old value. The same pattern is used by the other preset-style handlers.
		/// </summary>
		private void OnDefaultStyle(object sender,EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch {}
			// The changing/changed pair around the style change lets the host record it for undo
			// and mark the document as modified.
			m_EditBox.SetDefaultStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"],null,m_EditBox.Style);
			}
			catch {}
		}
		private void OnOrangeBoxStyle(object sender,EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch {}
			// Same notification pattern as OnDefaultStyle, applying the orange box preset.
			m_EditBox.SetOrangeBoxStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"],null,m_EditBox.Style);
			}
			catch {}
		}
		private void OnRedAlertStyle(object sender,EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch {}
			// Same notification pattern as OnDefaultStyle, applying the red alert preset.
			m_EditBox.SetRedAlertStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"],null,m_EditBox.Style);
			}
			catch {}
		}
		private void OnLightSkyStyle(object sender,EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch {}
			// Same notification pattern as OnDefaultStyle, applying the light sky preset.
			m_EditBox.SetLightSkyStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"],null,m_EditBox.Style);
			}
			catch {}
		}
		private void OnMoneyBlueStyle(object sender,EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch {}
			// Same notification pattern as OnDefaultStyle, applying the money blue preset.
			m_EditBox.SetMoneyBlueStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"],null,m_EditBox.Style);
			}
			catch {}
		}
	
		protected override void OnDragDrop(DragEventArgs de)
		{
			try
			{	
				// The base drop runs first; attaching a label happens afterwards.
				base.OnDragDrop (de);

				// Components moved within the surface arrive in a data object that exposes no
				// public API for its contents. The type is therefore matched by name and
				// DragComponents is read through reflection.
				Type oType = de.Data.GetType();

				if(oType.Name == "BehaviorDataObject")
				{
					PropertyInfo oInfoDragComponents = oType.GetProperty("DragComponents");

					ArrayList oDragComponentList = oInfoDragComponents.GetValue(de.Data,null) as ArrayList;

					if(oDragComponentList != null && oDragComponentList.Count > 0)
					{
						// Only the first dragged component counts. The exact-type comparisons
						// below do not match types derived from Label or RichLabel.
						Object oDropObj = oDragComponentList[0];
						if(oDropObj.GetType() == typeof(Label))
						{
							Label oSourceControl = oDropObj as Label;
							// The dragged object may not be the instance held in the form, so the
							// control with the same Name is looked up in the form's control tree.
							Label oTargetControl = GetSameControl(oSourceControl) as Label;
							m_oSelectionService.SetSelectedComponents(new Control[] {m_EditBox},SelectionTypes.Replace);
				
							// The old value is kept so the changed notification can report both
							// the old and the new label.
							object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
							try
							{
								RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
							}
							catch {}

							m_EditBox.StickyLabel.SetLabelControl(oTargetControl);
							m_EditBox.UpdateLabelControl();
							m_EditBox.BringToFront();

							try
							{
								RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oTargetControl);
							}
							catch {}

							// Initialization is ended again after attaching, and the return skips
							// any further handling.
							m_EditBox.EndInit();							
							return;
						}
						else if(oDropObj.GetType() == typeof(RichLabel))
						{
							RichLabel oSourceControl = (oDropObj) as RichLabel;
							RichLabel oTargetControl = GetSameControl(oSourceControl) as RichLabel;
							m_oSelectionService.SetSelectedComponents(new Control[] {m_EditBox},SelectionTypes.Replace);
				
							object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
							try
							{
								RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
							}
							catch {}

							m_EditBox.StickyLabel.SetLabelControl(oTargetControl);
							m_EditBox.UpdateLabelControl();
							m_EditBox.BringToFront();

							try
							{
								RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oTargetControl);
							}
							catch {}
							
							m_EditBox.EndInit();
							return;
						}
					}
				}
				else
				{  // for DRAGFROMTOOLBOX
					// Toolbox drops carry serialized components. Each format's data is
					// deserialized, and the first Label or RichLabel found is attached the same
					// way as above; here "is" also matches derived types.
					string[] saFormats = de.Data.GetFormats();
					foreach (string sFormat in saFormats)
					{
						Object oFormat = de.Data.GetData(sFormat);
						if(oFormat != null)
						{
							ICollection oComponentCollection = m_oDesignerSerializationService.Deserialize(oFormat);
								
							try
							{
								foreach(Object obj in oComponentCollection)
								{
									if(obj is Label)
									{
										Label oSourceControl = obj as Label;
										Label oTargetControl = GetSameControl(oSourceControl) as Label;
										m_oSelectionService.SetSelectedComponents(new Control[] {m_EditBox},SelectionTypes.Replace);
										
										object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
										try
										{
											RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
										}
										catch {}

										m_EditBox.StickyLabel.SetLabelControl(oTargetControl);
										m_EditBox.UpdateLabelControl();
										m_EditBox.BringToFront();

										try
										{
											RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oTargetControl);
										}
										catch {}
										
										m_EditBox.EndInit();
										return;
									}
									else if(obj is RichLabel)
									{
										RichLabel oSourceControl = (obj) as RichLabel;
										RichLabel oTargetControl = GetSameControl(oSourceControl) as RichLabel;
										m_oSelectionService.SetSelectedComponents(new Control[] {m_EditBox},SelectionTypes.Replace);
				
										object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
										try
										{
											RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
										}
										catch {}

										m_EditBox.StickyLabel.SetLabelControl(oTargetControl);
										m_EditBox.UpdateLabelControl();
										m_EditBox.BringToFront();

										try
										{
											RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oTargetControl);
										}
										catch {}
										
										m_EditBox.EndInit();
										return;
									}
								}
								// The loop stops after the first format with non-null data,
								// whether or not it held a label.
								break;
							}
							catch (Exception oEx)
							{
								// Failures while reading or attaching are written to the console,
								// and the loop ends; the outer catch swallows everything else.
								Console.Out.WriteLine(oEx.ToString());
								break;
							}
						}
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Tries sTmpl followed by 1, 2 and so on until no component in the container has that
		/// name, ignoring case. Example: "label" with label1 and Label2 present returns "label3".
		/// </summary>
		static string GenerateNewName(string sTmpl,IDesignerHost designerHost,IReferenceService refService)
		{
			int n = 1 ;
			bool conflict ;
			string sName ;
			do
			{
				sName =  sTmpl + n.ToString() ;
				ComponentCollection cc = designerHost.Container.Components ;
				conflict = false ;
				foreach(IComponent c in cc)
				{
					string s = refService.GetName(c) ;
					if(s.ToLower() == sName.ToLower())
						conflict = true ;
				}
				n++;
			}while(conflict);
			return sName ;
		}

		/// <summary>
		/// The search climbs to the topmost parent, then searches only that control's descendants,
		/// never the top control itself. It returns the first match or null.
		/// </summary>
		private System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control) 
		{
			System.Windows.Forms.Control oTargetControl = control;

			System.Windows.Forms.Control oFormControl = m_EditBox;

			while(oFormControl.Parent != null)
				oFormControl = oFormControl.Parent;
				
			foreach(Control oControl in oFormControl.Controls)
			{
				Control oReturnControl = GetSameControl(oTargetControl, oControl);
				if(oReturnControl != null)
					return oReturnControl;
			}
			return null;
		}

		/// <summary>
		/// A pre-order, depth-first search: subControl is compared by Name before its children, so
		/// the first match in tree order wins.
		/// </summary>
		private System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control,System.Windows.Forms.Control subControl) 
		{
			if(control.Name == subControl.Name)
				return subControl;

			foreach(Control oControl in subControl.Controls)
			{
				Control oReturnControl = GetSameControl(control, oControl);
				if(oReturnControl != null)
					return oReturnControl;
			}
			
			return null;
		}

		/// <summary>
		/// Payloads are recognized the same way as in OnDragDrop. A Label or RichLabel gives Move
		/// and returns early; anything else, including a swallowed exception, falls through to
		/// None.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs de)
		{
			try{
				base.OnDragEnter (de);
			
				Type oType = de.Data.GetType();
				if(oType.Name == "BehaviorDataObject")
				{
					PropertyInfo oInfoDragComponents = oType.GetProperty("DragComponents");

					ArrayList oDragComponentList = oInfoDragComponents.GetValue(de.Data,null) as ArrayList;

					if(oDragComponentList != null && oDragComponentList.Count > 0)
					{
						Object oDropObj = oDragComponentList[0];
						if(oDropObj.GetType() == typeof(Label) || oDropObj.GetType() == typeof(RichLabel))
						{
							de.Effect = DragDropEffects.Move;
							return;
						}
					}
				}
				else
				{  // for DRAGFROMTOOLBOX
					string[] saFormats = de.Data.GetFormats();
					foreach (string sFormat in saFormats)
					{
						Object oFormat = de.Data.GetData(sFormat);
						if(oFormat != null)
						{
							// Unlike OnDragDrop, every format with data is deserialized here, not
							// just the first one.
							ICollection oComponentCollection = m_oDesignerSerializationService.Deserialize(oFormat);
								
							try
							{
								foreach(Object obj in oComponentCollection)
								{
									if(obj is Label || obj is RichLabel)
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
			catch{}

			de.Effect = DragDropEffects.None;
		}
		
		protected override void WndProc(ref Message m)
		{
			try
			{
				// The help button is added to the box on the first mouse move, then fed the
				// cursor's screen position on every move.
				if(m.Msg == 0x200)  // WM_MOUSEMOVE
				{
					if(m_EditBox.Controls.Contains(m_HelpMeButtonCtrl) == false)
					{
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_EditBox.Height - 16;
						m_EditBox.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}
					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				}
				else if(m.Msg == 0x202)  // WM_LBUTTONUP
				{
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if(m.Msg == 0x2A3)  // WM_MOUSELEAVE
				{
					// On leave, all HelpMeButtonCtrl children are removed when DoMouseMove returns
					// false for the current cursor position. They are gathered first because a
					// collection cannot be changed while it is being enumerated.
					if(m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position) == false)
					{
						ArrayList oDeleteControlArray = new ArrayList();
						foreach(Control oControl in Control.Controls)
						{
							if(oControl is HelpMeButtonCtrl)
								oDeleteControlArray.Add(oControl);
						}

						foreach(Control oControl in oDeleteControlArray)
							Control.Controls.Remove(oControl);

					}
				}
				// base.WndProc runs after the custom handling, inside the same try block.
				base.WndProc (ref m);
			}
			catch{}
		}
		#region ActionList
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is built once per designer: the EditBox-specific items, then the
				// common items for the component.
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new EditBoxActionList(this));
				  	this.actionLists.Add(new CommonDesignActionList(this.Component));
				}
				return this.actionLists;
			}
		}
		#endregion
	}

	/// <summary>
	/// Backs the EditBox smart-tag panel. Each item's first argument must name a property on this
	/// class, and the second is the caption shown.
	/// </summary>
	internal class EditBoxActionList: DesignerActionList
	{
		public EditBoxActionList(EditBoxDesigner designer) : base(designer.Component)
		{
		}
		public override DesignerActionItemCollection GetSortedActionItems ()
		{
	  		DesignerActionItemCollection items = new DesignerActionItemCollection();
	  		items.Add(new DesignerActionPropertyItem("Multiline","MultiLine"));
			items.Add(new DesignerActionPropertyItem("Text","Text"));
			items.Add(new DesignerActionPropertyItem("HintText","HintText"));
			items.Add(new DesignerActionPropertyItem("Description","Description"));
			items.Add(new DesignerActionPropertyItem("Mask","Mask"));
	  		return items;
	  	}

		public bool Multiline
		{
			// The getters read the EditBox directly. The setters go through TypeDescriptor so the
			// host is notified of the change, as an edit in the property grid would be.
			get { return ((EditBox)(object)Component).Multiline; }
			set 
			{	
				TypeDescriptor.GetProperties(Component)["Multiline"].SetValue(Component, value);
			}
		}

		public string HintText
		{
			get { return ((EditBox)(object)Component).HintText; }
			set 
			{	
				TypeDescriptor.GetProperties(Component)["HintText"].SetValue(Component, value);
			}
		}
		public string Mask
		{
			get { return ((EditBox)(object)Component).Mask; }
			set 
			{	
				TypeDescriptor.GetProperties(Component)["Mask"].SetValue(Component, value);
			}
		}
		public string Description
		{
			get { return ((EditBox)(object)Component).Description; }
			set 
			{	
				TypeDescriptor.GetProperties(Component)["Description"].SetValue(Component, value);
			}
		}
		public string Text
		{
			get { return ((EditBox)(object)Component).Text; }
			set 
			{	
				TypeDescriptor.GetProperties(Component)["Text"].SetValue(Component, value);
			}
		}
	}
}
