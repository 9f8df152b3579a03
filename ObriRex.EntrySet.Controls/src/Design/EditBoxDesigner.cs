/*
 * Supplies design-time behavior for the EditBox control in the Windows Forms designer. Initialize
 * caches host services, subscribes to selection-changing and component-removing events, and builds
 * a help-button menu whose entries open help topics, show an about dialog or apply a predefined
 * style wrapped in change notifications. Dragging a Label or RichLabel onto the box attaches the
 * control of the same Name on the form as the box's sticky label. Removing the box also destroys
 * that label, except while InitializeNonDefault swaps the box, which it signals through
 * m_CanDestroy. WndProc shows, drives and removes the help button on mouse messages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer for the EditBox control.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)] 
	internal class EditBoxDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		/// <summary>
		/// Deserializes dragged data in the branches of OnDragEnter and OnDragDrop that do not
		/// handle the designer's own drag object.
		/// </summary>
		private System.ComponentModel.Design.Serialization.IDesignerSerializationService m_oDesignerSerializationService = null;
		/// <summary>
		/// Created in Initialize at 14 by 14 pixels; WndProc adds it to the edit box on mouse move
		/// and removes it again.
		/// </summary>
		protected HelpMeButtonCtrl			m_HelpMeButtonCtrl;
		private EditBox						m_EditBox = null;
		private System.ComponentModel.Design.ISelectionService m_oSelectionService = null;
		private System.ComponentModel.Design.IDesignerHost m_DesignerHost = null;
		private System.ComponentModel.Design.IComponentChangeService m_ComponentChangeService = null;
		private System.ComponentModel.Design.DesignerVerb m_VerbLock;
		/// <summary>
		/// Reentrancy guard, because the SelectionChanging handler sets the selection itself and
		/// can raise the event again.
		/// </summary>
		private bool						m_SelectionChanging = false;
		/// <summary>
		/// Nearest ContainerPanel ancestor, assigned by the Verbs getter and then used by
		/// OnLockUnlockControls; it stays null until Verbs has found one.
		/// </summary>
		private ContainerPanel				m_ContainerPanel;
		/// <summary>
		/// Set to false while InitializeNonDefault destroys the old EditBox, so the removal handler
		/// leaves the sticky label alone.
		/// </summary>
		private bool						m_CanDestroy = true;

		public EditBoxDesigner()
		{
		}

		/// <summary>
		/// Initialize for component
		/// </summary>
		/// <param name="component">CComponehnt</param>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			
			// Components that are not an EditBox get only the base initialization, with no
			// services cached and no events hooked.
			if(!(component is EditBox ))
			{
				return;
			}

			m_EditBox					=  component as EditBox ;
			m_oSelectionService			= (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerSerializationService = (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));
			m_DesignerHost				= (IDesignerHost)GetService(typeof(IDesignerHost));
			m_ComponentChangeService	= (IComponentChangeService)GetService(typeof(IComponentChangeService));

			// These handlers keep the sticky label tied to the box for selection and for deletion.
			m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
			m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

			// Layout is recalculated and the box repainted before its child controls are disabled
			// and EndInit completes initialization.
			m_EditBox.RecalcLayout(true);
			m_EditBox.Refresh();
			m_EditBox.DisableControls();
			m_EditBox.EndInit();
			base.EnableDragDrop(true);
			// Each item holds a group heading, a caption, an empty string and a click handler; the
			// entries given a null handler get no action here.
			ArrayList oItems = new ArrayList();
			oItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new System.EventHandler(this.OnDefaultStyle)));
			oItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new System.EventHandler(this.OnMoneyBlueStyle)));
			oItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new System.EventHandler(this.OnLightSkyStyle)));
			oItems.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new System.EventHandler(this.OnRedAlertStyle)));
			oItems.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new System.EventHandler(this.OnOrangeBoxStyle)));
			oItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new System.EventHandler(this.OnUsingFormTemplates)));
			oItems.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new System.EventHandler(this.OnUsingStickyLabels)));
			oItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new System.EventHandler(this.OnBasicDocumentation)));
			oItems.Add(new HelpMeItem("Help", "Class Reference", "", new System.EventHandler(this.OnClasReference)));
			oItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			oItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			oItems.Add(new HelpMeItem("Help", "Request Support", "", null));
			oItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			oItems.Add(new HelpMeItem("About", "About EntrySet Controls", "", new System.EventHandler(this.OnAbout)));

			
			// The menu items are handed to the button along with the caption EditBox.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("EditBox", oItems, 150);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;

		}

		/// <summary>
		/// Each help handler asks the host for IHelpService, clears its context attributes and then
		/// opens one fixed topic.
		/// </summary>
		private void OnUsingStickyLabels(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService oHelp = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_13.htm");
		}

		private void OnUsingFormTemplates(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService oHelp = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}

		private void OnBasicDocumentation(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService oHelp = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			oHelp.ClearContextAttributes();
			oHelp.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/EditBox.htm");
		}

		private void OnClasReference(object sender, System.EventArgs e)
		{
			System.ComponentModel.Design.IHelpService oHelp = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
			oHelp.ClearContextAttributes();
			// Looks up the topic by the fully qualified class name as a help keyword.
			oHelp.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.EditBox");
		}
		private void OnAbout(object sender, System.EventArgs e)
		{
			AboutForm oAbout = new AboutForm();
			// Shown modally, so the designer waits until the dialog closes.
			oAbout.ShowDialog();
		}

		/// <summary>
		/// Nondefault component initialization
		/// </summary>
		public override void InitializeNonDefault()
		{
			// Runs only when the box already has a sticky label: a new EditBox is created through
			// the host, takes the old box's settings through ApplyBox, replaces the old box in the
			// same parent, and the old component is destroyed.
			System.Windows.Forms.Control oLabel = m_EditBox.StickyLabel.LabelControl;
			if(oLabel != null)
			{
				// Without this flag, destroying the old box would make ComponentRemoving destroy
				// the label that is copied below.
				m_CanDestroy = false;
				EditBox oNewEditBox = m_DesignerHost.CreateComponent(typeof(EditBox)) as EditBox;
				oNewEditBox.ApplyBox(m_EditBox);
				System.Windows.Forms.Control oParent = m_EditBox.Parent;
				oParent.Controls.Remove(m_EditBox);
				oParent.Controls.Add(oNewEditBox);
				m_DesignerHost.DestroyComponent(m_EditBox);
				m_EditBox = oNewEditBox;
				// The label is duplicated as a new component of the same type, with its text and
				// style copied, so the new box gets its own label; any other label type leaves the
				// box with none.
				if(oLabel is Label)
				{
					Label oNewLabel = m_DesignerHost.CreateComponent(typeof(Label)) as Label;
					oNewLabel.Text = oLabel.Text;
					oNewLabel.Style.ApplyStyle(((Label)oLabel).Style);
					m_EditBox.StickyLabel.SetLabelControl(oNewLabel);
					m_EditBox.UpdateLabelControl();
				}
				else if (oLabel is RichLabel)
				{
					RichLabel oNewLabel = m_DesignerHost.CreateComponent(typeof(RichLabel)) as RichLabel;
					oNewLabel.Text = oLabel.Text;
					oNewLabel.Style.ApplyStyle(((RichLabel)oLabel).Style);
					m_EditBox.StickyLabel.SetLabelControl(oNewLabel);
					m_EditBox.UpdateLabelControl();
				}
				else
				{
					m_EditBox.StickyLabel.SetLabelControl(null);
					m_EditBox.UpdateLabelControl();
				}
				// The flag is restored only after EndInit, so the removal handler reacts again
				// from then on.
				m_EditBox.EndInit();
				m_CanDestroy = true;
			}
		}

		private void m_oSelectionService_SelectionChanging(object sender, System.EventArgs e)
		{	
			// A nested SelectionChanging caused by SetSelectedComponents below returns here at
			// once.
			if(m_SelectionChanging)
			{
				return;
			}
			m_SelectionChanging = true;
			// When the box and its sticky label are both selected, only the label is dropped.
			// Example: a selection of box, label and button becomes box and button.
			if(m_EditBox.StickyLabel.LabelControl != null &&
				m_oSelectionService.GetComponentSelected(m_EditBox.StickyLabel.LabelControl))
			{
				if(m_oSelectionService.GetComponentSelected(m_EditBox))
				{
					ArrayList oColl = new ArrayList(m_oSelectionService.GetSelectedComponents());
					oColl.Remove(m_EditBox.StickyLabel.LabelControl);
					m_oSelectionService.SetSelectedComponents(oColl, SelectionTypes.Replace);
				}
			}
			m_SelectionChanging = false;
		}

		private void m_ComponentChangeService_ComponentRemoving(object sender, System.ComponentModel.Design.ComponentEventArgs e)
		{
			// Ignores removals during the box swap in InitializeNonDefault and any component other
			// than this designer's box.
			if(!m_CanDestroy)
			{
				return;
			}
			if(e.Component != m_EditBox)
			{
				return;
			}
			if(m_EditBox.StickyLabel != null)
			{
				// The label is first taken out of its parent's Controls and then destroyed through
				// the host, so it does not remain on the form without its box.
				if(m_EditBox.StickyLabel.LabelControl != null)
				{
					if(m_EditBox.StickyLabel.LabelControl.Parent != null)
					{
						m_EditBox.StickyLabel.LabelControl.Parent.Controls.Remove(m_EditBox.StickyLabel.LabelControl);
					}
					m_DesignerHost.DestroyComponent(m_EditBox.StickyLabel.LabelControl);
				}
			}
		}

		public override void OnSetComponentDefaults()
		{
			// A new box starts with empty text and, when the root component is a Control, takes
			// that control's font into its Style.
			base.OnSetComponentDefaults ();
			m_EditBox.Text = String.Empty;
			if(m_DesignerHost.RootComponent is Control)
			{
				m_EditBox.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
			}
		}

		public override SelectionRules SelectionRules
		{
			get
			{
				// Walks every ancestor: if any ContainerPanel has LockSubcontrols set, only
				// Visible is returned, so the box can be neither moved nor sized; otherwise the
				// base rules apply.
				for(Control oControl = this.Control.Parent; oControl != null;oControl = oControl.Parent)
				{
					if(oControl == null)
					{
						break;
					}
					if(oControl is ContainerPanel)
					{
						ContainerPanel oContainer = oControl as ContainerPanel;
						if(oContainer.LockSubcontrols == true)
						{
							return SelectionRules.Visible;
						}
					}
				}
				return base.SelectionRules;
			}
		}

		private void OnLockUnlockControls(object sender, System.EventArgs e)
		{
			// Flips the lock on the panel captured by the Verbs getter.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Selection moves to the panel and then back to this control, ending with this control
			// selected alone.
			this.m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel},SelectionTypes.Replace);
			this.m_oSelectionService.SetSelectedComponents(new Control[]{this.Control},SelectionTypes.Replace);
			
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// The nearest ContainerPanel ancestor yields a single verb whose caption shows the
				// opposite of the current lock state; the verb is rebuilt on every read. Without
				// such an ancestor the base verbs are returned.
				for(Control oControl = this.Control.Parent; oControl != null;oControl = oControl.Parent)
				{
					if(oControl is ContainerPanel)
					{
						m_ContainerPanel = oControl as ContainerPanel;
						DesignerVerbCollection oVerbs = new DesignerVerbCollection();
						
						if(m_ContainerPanel.LockSubcontrols == true)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new System.EventHandler(OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new System.EventHandler(OnLockUnlockControls));
						}
						oVerbs.Add(m_VerbLock);
						return oVerbs;
					}
				}
				return base.Verbs;
			}
		}

		private void OnDefaultStyle(object sender, System.EventArgs e)
		{
			// The style change is wrapped in ComponentChanging and ComponentChanged for the Style
			// property so the designer records it; the old value is passed as null, and any
			// exception from either notification is ignored so the style is still applied.
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch
			{
			}
			m_EditBox.SetDefaultStyle();
			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
			}
			catch
			{
			}
		}

		private void OnOrangeBoxStyle(object sender, System.EventArgs e)
		{
			// Same notification pattern as OnDefaultStyle, applying the orange box style.
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch
			{
			}
			m_EditBox.SetOrangeBoxStyle();
			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
			}
			catch
			{
			}
		}

		private void OnRedAlertStyle(object sender, System.EventArgs e)
		{
			// Same notification pattern as OnDefaultStyle, applying the red alert style.
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch
			{
			}
			m_EditBox.SetRedAlertStyle();
			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
			}
			catch
			{
			}
		}

		private void OnLightSkyStyle(object sender, System.EventArgs e)
		{
			// Same notification pattern as OnDefaultStyle, applying the light sky style.
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch
			{
			}
			m_EditBox.SetLightSkyStyle();
			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
			}
			catch
			{
			}
		}

		private void OnMoneyBlueStyle(object sender, System.EventArgs e)
		{
			// Same notification pattern as OnDefaultStyle, applying the money blue style.
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
			}
			catch
			{
			}
			m_EditBox.SetMoneyBlueStyle();
			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Called when drag event done
		/// </summary>
		/// <param name="de">drag event</param>
		protected override void OnDragDrop(DragEventArgs de)
		{
			base.OnDragDrop (de);
    		// The designer's own drag object is matched by its type name, and its DragComponents
    		// property is read through reflection.
    		Type oType = de.Data.GetType();
			if(oType.Name == "BehaviorDataObject")
			{
    			PropertyInfo pi = oType.GetProperty("DragComponents");
				ArrayList oColl = pi.GetValue(de.Data, null) as ArrayList;
				if(oColl != null)
				{
					if(oColl.Count > 0)
					{
						// Only the first dragged component counts, and only when its exact type is
						// Label or RichLabel; derived types do not match here.
						object oObject = oColl[0];
						if(oObject.GetType() == typeof(Label))
						{
							Label oLabel = oObject as Label;
							// The dragged object is mapped to the control with the same Name found
							// under the box's top-level ancestor; the result is null when no name
							// matches.
							Label oNewLabel = GetSameControl(oLabel) as Label;
							
							m_oSelectionService.SetSelectedComponents(new Control[]{m_EditBox}, SelectionTypes.Replace);
							
							// The previous label is kept so ComponentChanged can report both the
							// old and the new value.
							object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
							try
							{
								this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
							}
							catch
							{
							}
							// After attaching, UpdateLabelControl refreshes the box, and
							// BringToFront puts the box on top of its siblings in z-order.
							m_EditBox.StickyLabel.SetLabelControl(oNewLabel);
							m_EditBox.UpdateLabelControl();
							m_EditBox.BringToFront();
							try
							{
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oNewLabel);
							}
							catch
							{
							}
							// EndInit runs last, after the change notification has gone out.
							m_EditBox.EndInit();
						}
						else if(oObject.GetType() == typeof(RichLabel))
						{
							RichLabel oLabel = oObject as RichLabel;
							RichLabel oNewLabel = GetSameControl(oLabel) as RichLabel;
							
							m_oSelectionService.SetSelectedComponents(new Control[]{m_EditBox}, SelectionTypes.Replace);
							
							object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
							try
							{
								this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
							}
							catch
							{
							}
							m_EditBox.StickyLabel.SetLabelControl(oNewLabel);
							m_EditBox.UpdateLabelControl();
							m_EditBox.BringToFront();
							try
							{
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oNewLabel);
							}
							catch
							{
							}
							m_EditBox.EndInit();
						}
					}
				}
			}
			else
			{
				// Possible data types
				string[] astrFormats = de.Data.GetFormats();
				// Any other data is tried format by format; the first format that returns non-null
				// data is deserialized, and the loop breaks after that format whether or not a
				// label was found.
				foreach (string sFormat in astrFormats) 
				{
					object oData = de.Data.GetData(sFormat);
					if(oData != null)
					{
						try
						{
							ICollection oCollection = m_oDesignerSerializationService.Deserialize(oData);
							foreach(object oObject in oCollection)
							{
								// Here the is operator also accepts types derived from Label or
								// RichLabel; the first label found is attached and the method
								// returns.
								if(oObject is Label)
								{
									Label oLabel = oObject as Label;
									Label oNewLabel = GetSameControl(oLabel) as Label;
									m_oSelectionService.SetSelectedComponents(new Control[]{m_EditBox}, SelectionTypes.Replace);

									object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
									try
									{
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
									}
									catch
									{
									}
									m_EditBox.StickyLabel.SetLabelControl(oNewLabel);
									m_EditBox.UpdateLabelControl();
									m_EditBox.BringToFront();
									try
									{
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oNewLabel);
									}
									catch
									{
									}
									m_EditBox.EndInit();
							
									return;
								}
								else if(oObject is RichLabel)
								{
									RichLabel oLabel = oObject as RichLabel;
									RichLabel oNewLabel = GetSameControl(oLabel) as RichLabel;
									m_oSelectionService.SetSelectedComponents(new Control[]{m_EditBox}, SelectionTypes.Replace);

									object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
									try
									{
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
									}
									catch
									{
									}
									m_EditBox.StickyLabel.SetLabelControl(oNewLabel);
									m_EditBox.UpdateLabelControl();
									m_EditBox.BringToFront();
									try
									{
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oNewLabel);
									}
									catch
									{
									}
									m_EditBox.EndInit();
							
									return;
								}

							}
						}
						catch(Exception e)
						{
							// A failed deserialization is written to the console, and no label is
							// attached.
							Console.Out.WriteLine(e.ToString());
						}
						break;
					}
				}
			}

		}
		/// <summary>
		/// Appends 1, 2, 3 and so on to the template until no component in the host's container has
		/// that name, compared case-insensitively. Example: template label, with label1 and Label2
		/// present, yields label3.
		/// </summary>
		private static string GenerateNewName(string sTmpl, IDesignerHost designerHost, IReferenceService refService)
		{

			bool boExit = true;
			bool boExist;
			int i = 1;
			string sName;
			do
			{
				sName = sTmpl + i.ToString();
				ComponentCollection oCollection = designerHost.Container.Components;
				boExist = false;
				foreach(IComponent oComponent in oCollection)
				{
					string sCompName = refService.GetName(oComponent);
					if(sCompName.ToLower() == sName.ToLower())
					{
						boExist |= boExit;
					}
				}
				i++;
			}
			while(boExist);
			return sName;

		}

		/// <summary>
		/// Climbs to the box's top-level ancestor, then searches its descendants (not the ancestor
		/// itself) depth-first for the first control with the given Name; returns null when none
		/// matches.
		/// </summary>
		private Control GetSameControl(Control control)
		{
			Control oControl = control;
			Control oThisControl = this.m_EditBox;
			while(oThisControl.Parent != null)
			{
				oThisControl = oThisControl.Parent;
			}
			foreach(Control subControl in oThisControl.Controls)
			{
				Control c = GetSameControl(oControl, subControl);
				if(c != null)
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>
		/// Pre-order search: the control itself is compared before its children, and the first
		/// match found wins.
		/// </summary>
		private Control GetSameControl(Control control, Control subControl)
		{
			if(control.Name == subControl.Name)
			{
				return subControl;
			}
			foreach(Control c in subControl.Controls)
			{
				Control l = GetSameControl(control,c);
					if(l != null)
					{
						return l;
					}
					
			}
			return null;
		}
		/// <summary>
		/// Raised whtn drag enters the control
		/// </summary>
		/// <param name="de">drg event</param>
		protected override void OnDragEnter(DragEventArgs de)
		{
			base.OnDragEnter (de);
    
    		// Uses the same detection as OnDragDrop to pick Move or None, but here every format is
    		// tried, and deserialization errors are ignored.
    		Type oType = de.Data.GetType();
			if(oType.Name == "BehaviorDataObject")
			{
    			PropertyInfo pi = oType.GetProperty("DragComponents");
				ArrayList oColl = pi.GetValue(de.Data, null) as ArrayList;
				if(oColl != null)
				{
					if(oColl.Count > 0)
					{
						object oObject = oColl[0];
						// Exact type checks, as in OnDragDrop, so a derived label in a designer
						// drag gets no Move effect.
						if(oObject.GetType() == typeof(Label) ||
							oObject.GetType() == typeof(RichLabel))
						{
							de.Effect = DragDropEffects.Move;
							return;
						}
					}
				}
			}
			else
			{
				// Possible data types
				string[] astrFormats = de.Data.GetFormats();
				foreach (string sFormat in astrFormats) 
				{
					object oData = de.Data.GetData(sFormat);
					if(oData != null)
					{
						try
						{
							ICollection oCollection = m_oDesignerSerializationService.Deserialize(oData);
							foreach(object oObject in oCollection)
							{
								if(oObject is Label || oObject is RichLabel)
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
			// Reached when nothing droppable was found, so the drop is refused.
			de.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Catch WndProc to provide our own behavior
		/// </summary>
		/// <param name="m">
		/// Windows Message 
		/// </param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				// On mouse move the help button is added once at the box's bottom left, 2 pixels
				// in and 16 pixels above the bottom edge, so the 14-pixel button ends 2 pixels
				// above it; it then receives the cursor position.
				if(m.Msg == 0x200 /*WM_MOUSEMOVE*/)
				{
					if(!m_EditBox.Controls.Contains(m_HelpMeButtonCtrl))
					{
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_EditBox.Height - 16;
						m_EditBox.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}
					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				}
				else if ( m.Msg == 0x202)
				{
					// Passes the screen cursor position to the button as a click.
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if(m.Msg == 0x2A3)
				{
					// When the button reports false for the cursor position, every
					// HelpMeButtonCtrl child is collected in a first pass and then removed from
					// the control in a second pass.
					if(!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
					{
						System.Collections.ArrayList oRemoveList = new System.Collections.ArrayList();
						foreach(System.Windows.Forms.Control oControl in Control.Controls)
						{
							if(oControl is HelpMeButtonCtrl)
							{
								oRemoveList.Add(oControl);
							}
						}
						foreach(System.Windows.Forms.Control oControl in oRemoveList)
						{
							Control.Controls.Remove(oControl);
						}
					}
				}

				// Every message reaches the base handler after the help-button handling; any
				// exception thrown in the method is swallowed.
				base.WndProc (ref m);
			}
			catch
			{
			}
		}

	}
}
