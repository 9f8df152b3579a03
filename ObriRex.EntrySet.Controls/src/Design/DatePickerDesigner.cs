/*
 * Supplies design-time behavior for a DatePicker: it keeps the picker's sticky label tied to it,
 * lets a Label or RichLabel be dropped on the picker to become that label, and shows a small help
 * button with preset styles and help topics. Initialize must run first, because every other member
 * uses the picker, host services and help button it stores. Selection and removal events from the
 * host keep the label from being selected along with the picker and destroy the label when the
 * picker is removed. Label changes and style presets are wrapped in component changing/changed
 * notifications so the designer records them. The Verbs and SelectionRules properties walk up to
 * any enclosing ContainerPanel to offer a lock verb and to lock the control.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;

using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer for the DatePicker control.
	/// </summary>
	[DesignTimeVisibleAttribute(false), ToolboxItem(false)]
	internal class DatePickerDesigner : ControlDesigner
	{		
		/// <summary>
		/// Standard Win32 mouse message codes compared against in WndProc.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_MOUSEENTER = 0x2A1;
		private const int WM_MOUSELEAVE = 0x2A3;

		/// <summary>
		/// The designed control, cast once in Initialize and replaced by the clone in
		/// InitializeNonDefault.
		/// </summary>
		DatePicker m_DatePicker = null;
		private IDesignerSerializationService m_oDesignerSerializationService;
		private ISelectionService m_oSelectionService = null;
		/// <summary>
		/// Reentrancy guard, because SetSelectedComponents inside the SelectionChanging handler
		/// raises selection events again.
		/// </summary>
		private bool m_SelectionChanging = false;
		/// <summary>
		/// Created in Initialize but only added to the picker's child controls on the first mouse
		/// move.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
		IDesignerHost m_DesignerHost;
		IComponentChangeService m_ComponentChangeService;
		/// <summary>
		/// Rebuilt on each read of Verbs so its text matches the panel's current lock state.
		/// </summary>
		DesignerVerb m_VerbLock = null;
		/// <summary>
		/// Set while Verbs is read, and used later by the lock verb's handler.
		/// </summary>
		ContainerPanel m_ContainerPanel; 

		public DatePickerDesigner()
		{
		}

		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults ();
			// Depends on m_DesignerHost, which Initialize sets; when the root is not a Control,
			// the style font is left as it is.
			if (m_DesignerHost.RootComponent is Control )
			{
				m_DatePicker.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
			}
		}

		public override void Initialize(IComponent component)
		{
			// The base call must come first, since this.Control is only available after it.
			base.Initialize(component);
			m_DatePicker = (DatePicker)this.Control;
			m_DatePicker.DisableControls();
			m_DatePicker.LocationChanged	+= new EventHandler(m_DatePicker_LocationChanged);
			m_DatePicker.SizeChanged		+= new EventHandler(m_DatePicker_SizeChanged);
			// The service references are stored before any handler subscribes to them, because
			// those handlers read the fields.
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerSerializationService = (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));
			m_DesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			m_ComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			
			m_oSelectionService.SelectionChanging +=new EventHandler(m_oSelectionService_SelectionChanging);
			m_ComponentChangeService.ComponentRemoving +=new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);
			// EndInit runs after the handlers are attached, so any LocationChanged or SizeChanged
			// events it raises already trigger a refresh.
			m_DatePicker.EndInit();
			
			this.EnableDragDrop(true);

			// Each HelpMeItem carries a group caption, an item caption and a click handler; items
			// given a null handler have no action attached.
			ArrayList a = new ArrayList();

			a.Add( new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
			a.Add( new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			a.Add( new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
			a.Add( new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
			a.Add( new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));
			
			a.Add( new HelpMeItem("How Do I", "Displaying a Date in a Custom Format", "", new EventHandler(OnDisplayDate)));
			a.Add( new HelpMeItem("How Do I", "Setting and Returning Dates", "", new EventHandler(OnSettingReturning)));
			a.Add( new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			a.Add( new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(OnUsingStickyLabels)));
			
			a.Add( new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			a.Add( new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			a.Add( new HelpMeItem("Help", "Show Online FAQ", "", null));
			a.Add( new HelpMeItem("Help", "Discussion Forum", "", null));
			a.Add( new HelpMeItem("Help", "Request Support", "", null));
			a.Add( new HelpMeItem("About", "Buy Online Now!", "", null));
			a.Add( new HelpMeItem("About", "About EntrySet Controls", "", new EventHandler(OnAbout)));

			// The 210 is passed unchanged to the help button's constructor, and its 14-by-14 size
			// is used when WndProc places it near the picker's bottom-left corner.
			this.m_HelpMeButtonCtrl = new HelpMeButtonCtrl("DatePicker", a, 210);
			this.m_HelpMeButtonCtrl.Width = 14;
			this.m_HelpMeButtonCtrl.Height = 14;
		}  

		/// <summary>
		/// Each help handler below gets IHelpService on demand, clears the context attributes and
		/// opens a fixed help topic by URL or by keyword.
		/// </summary>
		private void OnUsingStickyLabels(object sender, EventArgs e)
		{
			IHelpService hSvc  = (IHelpService)GetService(typeof(IHelpService));
			hSvc.ClearContextAttributes();
			hSvc.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_13.htm");
		}

		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			IHelpService hSvc  = (IHelpService)GetService(typeof(IHelpService));
			hSvc.ClearContextAttributes();
			hSvc.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService hSvc  = (IHelpService)GetService(typeof(IHelpService));
			hSvc.ClearContextAttributes();
			hSvc.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/DatePicker.htm");
		}

		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService hSvc  = (IHelpService)GetService(typeof(IHelpService));
			hSvc.ClearContextAttributes();
			hSvc.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.DatePicker");
		}

		private void OnDisplayDate(object sender, EventArgs e)
		{
			IHelpService hSvc  = (IHelpService)GetService(typeof(IHelpService));
			hSvc.ClearContextAttributes();
			hSvc.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_07.htm");
		}

		private void OnSettingReturning(object sender, EventArgs e)
		{
			IHelpService hSvc  = (IHelpService)GetService(typeof(IHelpService));
			hSvc.ClearContextAttributes();
			hSvc.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_08.htm");
		}

		private void OnAbout(object sender, EventArgs e)
		{
			// Shown modally, so the designer waits until the dialog closes.
			AboutForm frm = new AboutForm();
			frm.ShowDialog();
		}


		/// <summary>
		/// When the picker already has a label control, the picker is swapped for a fresh
		/// host-created clone, and a Label or RichLabel is copied to a new component of the same
		/// type that becomes the clone's label.
		/// </summary>
		public override void InitializeNonDefault()
		{
			Control control = m_DatePicker.StickyLabel.LabelControl ;

			if (control != null)
			{				
				DatePicker clonedBox = m_DesignerHost.CreateComponent(typeof(DatePicker)) as DatePicker;
				// ApplyBox copies the settings of the existing picker onto the new component
				// before that picker is destroyed.
				clonedBox.ApplyBox(m_DatePicker);
				
				Control oParent = m_DatePicker.Parent;
				oParent.Controls.Remove(m_DatePicker);
				oParent.Controls.Add(clonedBox);
				// For label types other than Label and RichLabel, the link is cleared before
				// destruction, so the ComponentRemoving handler, which still sees the old picker
				// as m_DatePicker, does not destroy that control.
				if (!(control is Label) && !(control is RichLabel))
				{
					m_DatePicker.StickyLabel.SetLabelControl( null );
				}
				m_DesignerHost.DestroyComponent(m_DatePicker);
				
				// From here on, every member of this designer works on the clone.
				m_DatePicker = clonedBox;

				if (control is Label )
				{
					Label clonedLabel = m_DesignerHost.CreateComponent(typeof(Label)) as Label ;
					
					clonedLabel.Text = control.Text ;
					// Only the text and style are copied to the new label; its position is then
					// set by UpdateLabelControl.
					clonedLabel.Style.ApplyStyle(((Label)control).Style );				
					oParent.Controls.Add(clonedLabel);

					m_DatePicker.StickyLabel.SetLabelControl( clonedLabel );
					m_DatePicker.UpdateLabelControl();
				}
				else if (control is RichLabel)
				{
					RichLabel clonedRichLabel = m_DesignerHost.CreateComponent(typeof(RichLabel)) as RichLabel ;
					
					clonedRichLabel.Text = control.Text ;
					clonedRichLabel.Style.ApplyStyle(((RichLabel)control).Style );				
					oParent.Controls.Add(clonedRichLabel);

					m_DatePicker.StickyLabel.SetLabelControl( clonedRichLabel );
					m_DatePicker.UpdateLabelControl();
				}
				else
				{
					m_DatePicker.StickyLabel.SetLabelControl( null  );
					m_DatePicker.UpdateLabelControl();
				}

				m_DatePicker.EndInit();
			}
		}

		private void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
		{
			// Leaves at once if this call came from the SetSelectedComponents call below.
			if (m_SelectionChanging)
				return;
			
			m_SelectionChanging = true;

			// When both the picker and its label are selected, the label is dropped from the
			// selection and the picker stays selected; any other selection passes through
			// unchanged.
			if (m_DatePicker.StickyLabel.LabelControl != null && m_oSelectionService.GetComponentSelected(m_DatePicker.StickyLabel.LabelControl) && m_oSelectionService.GetComponentSelected(m_DatePicker)) 
			{
				ArrayList c = new ArrayList(m_oSelectionService.GetSelectedComponents());
				c.Remove(m_DatePicker.StickyLabel.LabelControl);

				m_oSelectionService.SetSelectedComponents(c, SelectionTypes.Replace);
			}

			m_SelectionChanging = false;
		}

		private void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{
			// The service reports every component being removed, so only the removal of this
			// picker is handled.
			if (e.Component != m_DatePicker)
				return;

			if (m_DatePicker.StickyLabel != null && m_DatePicker.StickyLabel.LabelControl != null)
			{
				// The label is detached from its parent and destroyed together with the picker, so
				// no orphaned label is left on the form.
				m_DatePicker.StickyLabel.LabelControl.Parent.Controls.Remove (m_DatePicker.StickyLabel.LabelControl);
				m_DesignerHost.DestroyComponent (m_DatePicker.StickyLabel.LabelControl);
			}
		}

		protected override void OnDragDrop(DragEventArgs de)
		{
			base.OnDragDrop (de);
			// The designer's own drag object is recognized by its type name, and its
			// DragComponents property is read through reflection; any other data object is treated
			// as serialized designer data.
			Type type = de.Data.GetType();
			
			if (type.Name == "BehaviorDataObject")
			{
				PropertyInfo _PropertyInfo = type.GetProperty("DragComponents");
				ArrayList _DragComponents = _PropertyInfo.GetValue(de.Data, null) as ArrayList;
				if (_DragComponents != null && _DragComponents.Count > 0)
				{
					// Only the first dragged component is checked, and it must be exactly Label or
					// RichLabel; subclasses do not match here.
					object obj = _DragComponents[0];
					if (obj.GetType() == typeof (Label) )
					{
						Label label =  obj as Label;
						// The form's own instance is looked up by name, so the picker binds to the
						// control already in the form tree; if none matches, null becomes the
						// label.
						Label sameLabel = GetSameControl(label) as Label;
						// The picker is selected before the change, so the SelectionChanging
						// handler sees the new selection.
						m_oSelectionService.SetSelectedComponents(new Control[]{m_DatePicker}, SelectionTypes.Replace);
						object oldLabelControl = m_DatePicker.StickyLabel.LabelControl;
						try
						{
							// Changing and changed notifications around the assignment let the
							// designer record the LabelControl change; exceptions they throw are
							// ignored.
							this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"]);
						}
						catch {}

						m_DatePicker.StickyLabel.LabelControl = sameLabel;
						m_DatePicker.UpdateLabelControl();
						// The picker is brought in front of the label it now owns.
						m_DatePicker.BringToFront();

						try
						{
							this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"], oldLabelControl, sameLabel);
						}
						catch {}
						return;
					}
					if (obj.GetType() == typeof (RichLabel) )
					{
						RichLabel label =  obj as RichLabel;
						RichLabel sameLabel = GetSameControl(label) as RichLabel;
						m_oSelectionService.SetSelectedComponents(new Control[]{m_DatePicker}, SelectionTypes.Replace);
						object oldLabelControl = m_DatePicker.StickyLabel.LabelControl;
						try
						{
							this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"]);
						}
						catch {}

						m_DatePicker.StickyLabel.LabelControl = sameLabel;
						m_DatePicker.UpdateLabelControl();
						m_DatePicker.BringToFront();

						try
						{
							this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"], oldLabelControl, sameLabel);
						}
						catch {}
						return;
					}
				}
			}
			else
			{
				// Formats are tried in order, but only the first one with non-null data is used:
				// the break below ends the loop whether or not deserialization succeeded.
				string[] formats = de.Data.GetFormats();
				foreach(string format in formats)
				{
					object data = de.Data.GetData(format);
					if (data != null)
					{
						try
						{
							ICollection c = m_oDesignerSerializationService.Deserialize(data);
							// Unlike the branch above, the `is` tests here also accept subclasses;
							// the first Label or RichLabel found becomes the label, and any other
							// objects are skipped.
							foreach(object obj in c)
							{
								if (obj is Label )
								{
									Label label =  obj as Label;
									Label sameLabel = GetSameControl(label) as Label;
									m_oSelectionService.SetSelectedComponents(new Control[]{m_DatePicker}, SelectionTypes.Replace);
									object oldLabelControl = m_DatePicker.StickyLabel.LabelControl;
									try
									{
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"]);
									}
									catch {}

									m_DatePicker.StickyLabel.LabelControl = sameLabel;
									m_DatePicker.UpdateLabelControl();
									m_DatePicker.BringToFront();

									try
									{
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"], oldLabelControl, sameLabel);
									}
									catch {}
									return;
								}
								if (obj is RichLabel)
								{
									RichLabel label =  obj as RichLabel;
									RichLabel sameLabel = GetSameControl(label) as RichLabel;
									m_oSelectionService.SetSelectedComponents(new Control[]{m_DatePicker}, SelectionTypes.Replace);
									object oldLabelControl = m_DatePicker.StickyLabel.LabelControl;
									try
									{
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"]);
									}
									catch {}

									m_DatePicker.StickyLabel.LabelControl = sameLabel;
									m_DatePicker.UpdateLabelControl();
									m_DatePicker.BringToFront();

									try
									{
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["LabelControl"], oldLabelControl, sameLabel);
									}
									catch {}
									return;
								}
							}
						}
						catch (Exception e)
						{
							// Any exception raised while deserializing or binding is written to
							// the console and the drop is otherwise ignored.
							System.Console.Out.WriteLine( e.ToString());
						}
						
						break;
					}
				}
			}
		}

		/// <summary>
		/// Starts at the picker's top-level ancestor and searches its whole control tree depth
		/// first for a control with the same Name; the first match wins, and null is returned when
		/// none matches.
		/// </summary>
		private Control GetSameControl ( Control control )
		{		
			Control old = control;
			Control parent = m_DatePicker;

			while (parent.Parent != null)
			{
				parent = parent.Parent;
			}
			
			if (parent != null)
			{
				foreach(Control current in parent.Controls)
				{					
					Control found = GetSameControl(old, current);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		private Control GetSameControl( Control control, Control subControl)
		{
			// Name equality is the only test, so a control is matched even when it is a different
			// instance, such as a deserialized copy.
			if (control.Name == subControl.Name)
			{
				return subControl;
			}
			
			foreach(Control current in subControl.Controls)
			{
				Control found = GetSameControl(control, current);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Mirrors the tests in OnDragDrop to set the effect: Move when a Label or RichLabel would
		/// be accepted, None otherwise.
		/// </summary>
		protected override void OnDragEnter (DragEventArgs de)
		{
			base.OnDragEnter (de);
			Type type = de.Data.GetType();
			
			if (type.Name == "BehaviorDataObject")
			{	
				PropertyInfo _PropertyInfo = type.GetProperty("DragComponents");
				ArrayList _DragComponents = _PropertyInfo.GetValue(de.Data, null) as ArrayList;
				if (_DragComponents != null && _DragComponents.Count > 0)
				{
					object obj = _DragComponents[0];
					if (obj.GetType() == typeof (Label) || obj.GetType() == typeof (RichLabel))
					{
						de.Effect = DragDropEffects.Move ;
						return;
					}
				}
			}
			else
			{
				string[] formats = de.Data.GetFormats();
				foreach(string format in formats)
				{
					object data = de.Data.GetData(format);
					if (data != null)
					{
						try
						{
							// Here every format with data is tried, since a failed deserialization
							// falls through to the next format.
							ICollection c = m_oDesignerSerializationService.Deserialize(data);
							foreach(object obj in c)
							{
								if (obj is Label || obj is RichLabel)
								{
									de.Effect = DragDropEffects.Move ; 
									return;
								}
							}
						}
						catch{}
					}
				}
			}
			// Reached only when nothing acceptable was found, so the drop is refused.
			de.Effect = DragDropEffects.None  ; 
		}

		/// <summary>
		/// Each style handler raises changing on Style, applies a preset and raises changed so the
		/// designer persists it. The old value is passed as null, and exceptions from the
		/// notifications are ignored.
		/// </summary>
		private void OnDefaultStyle (object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["Style"]);
			}
			catch {}
			// The same changing, apply, changed sequence is repeated in each preset handler below;
			// only the Set method called differs.
			m_DatePicker.SetDefaultStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["Style"], null, m_DatePicker.Style);
			}
			catch {}
		}

		private void OnOrangeBoxStyle (object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["Style"]);
			}
			catch {}
			m_DatePicker.SetOrangeBoxStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["Style"], null, m_DatePicker.Style);
			}
			catch {}

		}

		private void OnRedAlertStyle (object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["Style"]);
			}
			catch {}
			m_DatePicker.SetRedAlertStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["Style"], null, m_DatePicker.Style);
			}
			catch {}

		}

		private void OnLightSkyStyle (object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["Style"]);
			}
			catch {}
			m_DatePicker.SetLightSkyStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["Style"], null, m_DatePicker.Style);
			}
			catch {}

		}

		private void OnMoneyBlueStyle (object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_DatePicker)["Style"]);
			}
			catch {}
			m_DatePicker.SetMoneyBlueStyle();

			try
			{
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_DatePicker)["Style"], null, m_DatePicker.Style);
			}
			catch {}
		}

		/// <summary>
		/// Returns Locked if any ancestor, not only the nearest, is a ContainerPanel with
		/// LockSubcontrols set; otherwise the base rules apply.
		/// </summary>
		public override SelectionRules SelectionRules 
		{
			get
			{
				Control parent = this.Control.Parent ;
				while (parent != null)
				{
					if (parent == null)
						break;

					if (parent is ContainerPanel)
					{
						ContainerPanel panel = parent as ContainerPanel ;
						if (panel.LockSubcontrols )
						{
							return SelectionRules.Locked ;
						}
					}
					parent = parent.Parent ;
				}
				return base.SelectionRules;
			}
		}

		private void OnLockUnlockControls (object sender, EventArgs e)
		{
			// m_ContainerPanel holds the panel found the last time Verbs was read, which is the
			// panel that offered this verb.
			m_ContainerPanel.LockSubcontrols = ! m_ContainerPanel.LockSubcontrols ;
			// Selecting the panel and then this control changes the selection twice and leaves it
			// back on this control.
			this.m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel}, SelectionTypes.Replace);
			this.m_oSelectionService.SetSelectedComponents(new Control[]{this.Control}, SelectionTypes.Replace);
		}
		
		/// <summary>
		/// Inside a ContainerPanel, only the single lock or unlock verb for the nearest such panel
		/// is returned, and the base verbs are not included.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				Control parent = this.Control.Parent ;
				while (parent != null)
				{
					if (parent is ContainerPanel)
					{
						m_ContainerPanel = parent as ContainerPanel ;
						DesignerVerbCollection col = new DesignerVerbCollection();

						if (m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls",new EventHandler(this.OnLockUnlockControls));
						}
						else
						{						
							m_VerbLock = new DesignerVerb("Lock Sub Controls",new EventHandler(this.OnLockUnlockControls));
						}
						col.Add(m_VerbLock);
						return col;
					}
					parent = parent.Parent ;
				}
				return base.Verbs;
			}
		}

		/// <summary>
		/// Returning false for every point means design-time mouse input never reaches the picker
		/// itself; the refresh repaints it on each hit test.
		/// </summary>
		protected override bool GetHitTest (Point point)
		{
			m_DatePicker.Refresh();
			return false;
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// The help button is attached on the first mouse move and stays until the mouse
			// leaves. With Top set to Height minus 16, a 14-pixel button on a 21-pixel-high picker
			// sits at rows 5 to 18, leaving 2 pixels below it.
			if ((m.Msg == WM_MOUSEMOVE))
			{
				if (!m_DatePicker.Controls.Contains(m_HelpMeButtonCtrl))
				{
					m_HelpMeButtonCtrl.Left = 2;
					m_HelpMeButtonCtrl.Top = m_DatePicker.Height-16;
					m_DatePicker.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}
				m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
				m_DatePicker.Refresh();
			}
			else if ((m.Msg == WM_LBUTTONUP))
			{
				// Each left-button release is passed on to the help button along with the cursor
				// position.
				m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				m_DatePicker.Refresh();
			}
			else if ((m.Msg == WM_MOUSELEAVE))
			{
				// The help button is removed only when its DoMouseMove returns false for the
				// current cursor position; every HelpMeButtonCtrl child is collected first,
				// because the collection cannot be changed while it is being enumerated.
				if (!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position))
				{
					ArrayList remove = new ArrayList();
					foreach(Control c in this.Control.Controls )
					{
						if (c is HelpMeButtonCtrl)
						{
							remove.Add(c);
						}
					}
					foreach(Control c in remove )
					{
						this.Control.Controls.Remove(c);
					}
				}
				m_DatePicker.Refresh();
			}
			// Every message, handled or not, is also passed to the base designer.
			base.WndProc(ref m);
		}

		/// <summary>
		/// Both handlers repaint the picker after it moves or is resized.
		/// </summary>
		private void m_DatePicker_LocationChanged(object sender, EventArgs e)
		{
			m_DatePicker.Refresh();
		}

		private void m_DatePicker_SizeChanged(object sender, EventArgs e)
		{
			m_DatePicker.Refresh();
		}

	}

}
