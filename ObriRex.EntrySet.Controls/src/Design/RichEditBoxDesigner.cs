/*
 * Design-time behavior for RichEditBox: it adds an "Edit Formatted Text..." verb, shows a small
 * help button inside the box with style presets and help topics, and lets a Label or RichLabel
 * dropped on the box become its sticky label. Initialize must run first, because it fetches the
 * selection, serialization, toolbox, host and change services that every other member uses. Style
 * presets, label drops and text edits raise component change notifications so the host records
 * them. Removing the box also destroys its sticky label, and selection changes keep the label from
 * being selected together with the box.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Hidden from the toolbox and from design-time listings; it serves only as the designer of a
	/// RichEditBox.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class RichEditBoxDesigner : ControlDesigner
	{ 
		/// <summary>
		/// Win32 mouse message codes that WndProc intercepts to set the cursor and drive the help
		/// button.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_LBUTTONDBLCLK = 0x0203;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_MOUSEENTER = 0x02A1;
		private const int WM_MOUSELEAVE = 0x02A3;

		/// <summary>
		/// Created once in Initialize and always the first entry returned by Verbs.
		/// </summary>
		private DesignerVerb m_EditText;
		/// <summary>
		/// The designed control, cast once in Initialize; InitializeNonDefault can replace it with
		/// a newly created RichEditBox, and every later handler then acts on that new box.
		/// </summary>
		private RichEditBox m_EditBox;
		private ISelectionService m_oSelectionService = null;
		/// <summary>
		/// Re-entrancy guard, because the selection handler itself calls SetSelectedComponents,
		/// which raises SelectionChanging again.
		/// </summary>
		private bool m_SelectionChanging = false;
		private IDesignerSerializationService m_oDesignerSerializationService = null;
		private IToolboxService m_oToolboxService = null;

		/// <summary>
		/// Created in Initialize but added to the box's child controls only on the first mouse move
		/// over the box.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
		private IDesignerHost m_DesignerHost = null;
		
		public RichEditBoxDesigner() { }
		
		/// <summary>
		/// Runs for a newly created box and relies on Initialize having set m_EditBox and
		/// m_DesignerHost; the text is cleared and, when the root component is a control such as
		/// the form, its font is copied into the box style.
		/// </summary>
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults ();
			m_EditBox.Text = string.Empty;
			if (m_DesignerHost.RootComponent is System.Windows.Forms.Control) 
				m_EditBox.Style.Font = ((System.Windows.Forms.Control)m_DesignerHost.RootComponent).Font;
		}

		private IComponentChangeService m_ComponentChangeService = null;

		/// <summary>
		/// Caches the services and subscribes to selection and removal events; the subscriptions
		/// need the selection and change services to be present, since a null service makes the +=
		/// throw here.
		/// </summary>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize (component);
			m_EditText = new DesignerVerb("Edit Formatted Text...",new EventHandler(this.OnEditText));
			m_EditBox = (RichEditBox)this.Control;
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerSerializationService = (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));
			m_oToolboxService = (IToolboxService)GetService(typeof(IToolboxService));
			m_DesignerHost = (IDesignerHost)this.GetService(typeof(IDesignerHost));

			m_ComponentChangeService = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));

			m_oSelectionService.SelectionChanging +=new EventHandler(m_oSelectionService_SelectionChanging);
			m_ComponentChangeService.ComponentRemoving +=new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

			m_EditBox.EndInit();
			// Turns on drag and drop for the designer, so OnDragEnter and OnDragDrop are called
			// when something is dragged over the box.
			this.EnableDragDrop(true);
			
			// Each entry has a group caption, an item caption, an empty string and, for most
			// entries, a handler in this designer that the entry calls back when clicked.
			ArrayList arrItems = new ArrayList();
			arrItems.Add(new HelpMeItem("Predefined Styles", "Default", "",new EventHandler(this.OnDefaultStyle)));
			arrItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "",new EventHandler(this.OnMoneyBlueStyle)));
			arrItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(this.OnLightSkyStyle)));
			arrItems.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(this.OnRedAlertStyle)));
			arrItems.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(this.OnOrangeBoxStyle)));
			
			arrItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(this.OnUsingFormTemplates)));
			arrItems.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(this.OnUsingStickyLabels)));
			arrItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(this.OnBasicDoc)));
			arrItems.Add(new HelpMeItem("Help", "Class Reference", "",new EventHandler(this.OnClassRef)));

			arrItems.Add(new HelpMeItem("Help", "Show Online FAQ", ""));
			arrItems.Add(new HelpMeItem("Help", "Discussion Forum", ""));
			arrItems.Add(new HelpMeItem("Help", "Request Support", "" ));
			arrItems.Add(new HelpMeItem("About", "Buy Online Now!",""));
			arrItems.Add(new HelpMeItem("About", "About EntrySet Controls", "",new EventHandler(this.OnAbout)));

			// WndProc puts the 14-pixel button at Left 2 and Top Height - 16, leaving 2 pixels
			// below it; for a box 100 high, Top is 84 and the bottom edge is at 98.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RichEditBox",arrItems,180);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
			
		}
		
		/// <summary>
		/// Each help handler fetches IHelpService on every call and clears the context attributes
		/// before it opens its topic.
		/// </summary>
		private void OnUsingStickyLabels(System.Object sender, System.EventArgs e)
		{
			IHelpService helpService = (IHelpService)this.GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_13.htm");

		}
		
		private void OnUsingFormTemplates(System.Object sender, System.EventArgs e)
		{
			IHelpService helpService = (IHelpService)this.GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}

		private void OnBasicDoc(System.Object sender, System.EventArgs e)
		{
			IHelpService helpService = (IHelpService)this.GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/RichEditBox.htm");
		}

		/// <summary>
		/// Opens help by keyword, using the full type name of RichEditBox, instead of by topic
		/// address.
		/// </summary>
		private void OnClassRef(System.Object sender, System.EventArgs e)
		{
			IHelpService helpService = (IHelpService)this.GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.RichEditBox");
		}
		
		/// <summary>
		/// Modal, so the designer waits until the dialog is closed.
		/// </summary>
		private void OnAbout(System.Object sender, System.EventArgs e)
		{
			AboutForm oAbout = new AboutForm();
			oAbout.ShowDialog();
		}

		/// <summary>
		/// Called when the box is created from existing data rather than fresh; this only matters
		/// if the box already has a sticky label. The box is then rebuilt as a new component copied
		/// through ApplyBox, the old one is destroyed and swapped out in the parent, and a new
		/// label of the same class with the same text and style is attached.
		/// </summary>
		public override void InitializeNonDefault()
		{
			Control labelControl = m_EditBox.StickyLabel.LabelControl;
			if(labelControl != null)
			{
				RichEditBox newCtrl = m_DesignerHost.CreateComponent(typeof(RichEditBox)) as RichEditBox;
				newCtrl.ApplyBox(m_EditBox);
				
				// The parent is read before the old box is removed, because removal clears Parent.
				Control parent = m_EditBox.Parent;
				
				// A label control that is neither a Label nor a RichLabel is detached before the
				// old box is destroyed.
				if(!(labelControl is Label) && !(labelControl is RichLabel))
				{
					m_EditBox.StickyLabel.SetLabelControl(null);
				}
				m_DesignerHost.DestroyComponent(m_EditBox);
				parent.Controls.Remove(m_EditBox);
				parent.Controls.Add(newCtrl);

				m_EditBox = newCtrl;
				
				// A new label of the same class is created, given the old text and style, added to
				// the same parent and attached; UpdateLabelControl then refreshes the box's link
				// to it.
				if(labelControl is Label)
				{
					Label newLabel = m_DesignerHost.CreateComponent(typeof(Label)) as Label;
					newLabel.Text = labelControl.Text;
					newLabel.Style.ApplyStyle(((Label)labelControl).Style);
					parent.Controls.Add(newLabel);
					m_EditBox.StickyLabel.SetLabelControl(newLabel);
					m_EditBox.UpdateLabelControl();
				}
				else if(labelControl is RichLabel)
				{
					RichLabel newLabel = m_DesignerHost.CreateComponent(typeof(RichLabel)) as RichLabel;
					newLabel.Text = labelControl.Text;
					newLabel.Style.ApplyStyle(((RichLabel)labelControl).Style);
					parent.Controls.Add(newLabel);
					m_EditBox.StickyLabel.SetLabelControl(newLabel);
					m_EditBox.UpdateLabelControl();
				}
				else
				{
					m_EditBox.StickyLabel.SetLabelControl(null);
					m_EditBox.UpdateLabelControl();
				}
				m_EditBox.EndInit();
			}
		}

		/// <summary>
		/// Handles two sources. An in-designer move arrives as BehaviorDataObject, whose
		/// DragComponents list is read by reflection. Any other data is deserialized format by
		/// format. In both cases the first Label or RichLabel found is matched by name to a control
		/// on the form, the box is selected, that control becomes the sticky label, and the method
		/// returns.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs de)
		{
			  base.OnDragDrop (de);
			Type oType = de.Data.GetType();
			// Matched by type name and read through reflection, so no compile-time reference to
			// that type is needed.
			if(oType.Name == "BehaviorDataObject")
			{
				PropertyInfo dragPropInfo = oType.GetProperty("DragComponents");
				ArrayList arrItems = dragPropInfo.GetValue(de.Data, null) as ArrayList;
				if(arrItems != null && arrItems.Count > 0)
				{
					// Only the first dragged component is examined; any others in the list are
					// ignored.
					object oItem = arrItems[0];
					// Exact type equality, so subclasses of Label or RichLabel are refused on this
					// path, while the deserialized path below uses "is" and accepts them.
					if(oItem.GetType() == typeof(Label)) 
					{
						Label oLabel = oItem as Label;
						// Null when no control on the form has the same Name, and the box then
						// gets a null sticky label.
						Label oLabelClone = GetSameControl(oLabel) as Label;
						m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{m_EditBox},SelectionTypes.Replace);
						// Changing and Changed are raised around setting the caption, each
						// wrapped so a failure in change notification cannot undo the drop.
						object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
						try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]); }catch{}
						m_EditBox.StickyLabel.LabelControl = oLabelClone;
						m_EditBox.UpdateLabelControl();
						m_EditBox.BringToFront();
						try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oLabelClone);}catch{}
						return; 
					}
					else if(oItem.GetType() == typeof(RichLabel)) 
					{ 
						RichLabel oLabel = oItem as RichLabel;
						RichLabel oLabelClone = GetSameControl(oLabel) as RichLabel;
						m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{m_EditBox},SelectionTypes.Replace);
						object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
						try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]); }catch{}
						m_EditBox.StickyLabel.LabelControl = oLabelClone;
						m_EditBox.UpdateLabelControl();
						m_EditBox.BringToFront();
						try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oLabelClone);}catch{}
						return; 	
					}
				}
			}
			else
			{
				// Formats are tried in order; the first one that yields a non-null object is
				// deserialized, and the loop stops after it whether or not it held a label or
				// threw.
				string[] arrFormats = de.Data.GetFormats();
				for(int i = 0; i < arrFormats.Length; i++)
				{
					object oItem = de.Data.GetData(arrFormats[i]);
					if(oItem != null)
					{
						try
						{
							ICollection collection = m_oDesignerSerializationService.Deserialize(oItem);
							foreach(object o in collection)
							{
								if(o is Label)
								{
									Label oLabel = o as Label;
									Label oLabelClone = GetSameControl(oLabel) as Label;
									m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{m_EditBox},SelectionTypes.Replace);
									object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
									try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]); }catch{}
									m_EditBox.StickyLabel.LabelControl = oLabelClone;
									m_EditBox.UpdateLabelControl();
									m_EditBox.BringToFront();
									try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oLabelClone);}catch{}
									return; 
								}
								else if(o is RichLabel)
								{
									RichLabel oLabel = o as RichLabel;
									RichLabel oLabelClone = GetSameControl(oLabel) as RichLabel;
									m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{m_EditBox},SelectionTypes.Replace);
									object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
									try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]); }catch{}
									m_EditBox.StickyLabel.LabelControl = oLabelClone;
									m_EditBox.UpdateLabelControl();
									m_EditBox.BringToFront();
									try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"],oldLabelControl,oLabelClone);}catch{}
									return; 
								}
							}
						}
						catch(Exception exc)
						{
							// Errors go only to standard output, and the drop is then ignored.
							Console.Out.WriteLine(exc.ToString());
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Climbs from the box to its topmost parent, then searches that parent's children
		/// depth-first for a control with the same Name; the root itself is never compared. A
		/// deserialized copy therefore resolves to the control of that name already in the tree.
		/// </summary>
		private Control GetSameControl(Control control)
		{
			Control oToClone = control;
			System.Windows.Forms.Control root = m_EditBox;
			while(root.Parent != null) root = root.Parent;
			Control[] arrControls = new Control[root.Controls.Count];
			root.Controls.CopyTo(arrControls,0);
			foreach(Control c in arrControls)
			{
				Control oRet = GetSameControl(oToClone, c);
				if(oRet != null) return oRet;
			}
			return null;
		}
		
		/// <summary>
		/// Returns subControl when the names match, otherwise the first match in its subtree in
		/// child order, or null; for form &gt; panel1 &gt; label1, searching label1 checks panel1,
		/// then its child label1.
		/// </summary>
		private Control GetSameControl(Control control,Control subControl)
		{
			if(control.Name == subControl.Name) return subControl;
			Control[] arrControls = new Control[subControl.Controls.Count];
			subControl.Controls.CopyTo(arrControls,0);
			foreach(Control c in arrControls)
			{
				Control oRet = GetSameControl(control, c);
				if(oRet != null) return oRet;
			}
			return null;
		}

		/// <summary>
		/// Mirrors the checks in OnDragDrop to allow a Move only when a Label or RichLabel is being
		/// dragged; every other path ends at None, so the effect set by base.OnDragEnter is always
		/// overwritten.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs de)
		{
			base.OnDragEnter (de);
			Type oType = de.Data.GetType();
			if(oType.Name == "BehaviorDataObject")
			{
				PropertyInfo dragPropInfo = oType.GetProperty("DragComponents");
				ArrayList arrItems = dragPropInfo.GetValue(de.Data, null) as ArrayList;
				if(arrItems != null && arrItems.Count > 0)
				{
					object oItem = arrItems[0];
					if(oItem.GetType() == typeof(Label) || oItem.GetType() == typeof(RichLabel)) { de.Effect = DragDropEffects.Move; return; }
				}
			}
			else
			{
				// This toolbox branch only traces counts, and creates no components; the drop
				// effect is decided below.
				if(m_oToolboxService.IsToolboxItem(de.Data))
				{
					ToolboxItem tbxItem = m_oToolboxService.DeserializeToolboxItem(de.Data);
					MethodInfo[] methDataObject = de.Data.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
					MethodInfo[] methToolboxItem = tbxItem.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
					Trace.Write(methDataObject.Length);
					Trace.Write(methToolboxItem.Length);
					Trace.Write(tbxItem);
				} 
				string[] arrFormats = de.Data.GetFormats();
				for(int i = 0; i < arrFormats.Length; i++)
				{
					object oItem = de.Data.GetData(arrFormats[i]);
					if(oItem != null)
					{
						// Unlike OnDragDrop, MemoryStream data is skipped, every format is tried,
						// and exceptions are swallowed, so one bad format does not end the scan.
						if(oItem is MemoryStream) continue;
						try
						{
							ICollection collection = m_oDesignerSerializationService.Deserialize(oItem);
							foreach(object o in collection)
							{
								if(o is Label || o is RichLabel)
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
			de.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// For the listed mouse messages, the screen cursor is converted to box coordinates. Over a
		/// visible scroll bar, the message goes to DefWndProc and returns without reaching
		/// base.WndProc. Elsewhere the cursor becomes SizeAll, the help button receives the event,
		/// and base.WndProc runs as usual.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if(m.Msg == WM_LBUTTONDOWN ||m.Msg == WM_LBUTTONUP ||m.Msg == WM_MOUSEMOVE || m.Msg == WM_LBUTTONDBLCLK ||
				m.Msg == WM_MOUSEENTER ||m.Msg == WM_MOUSELEAVE)
			{
				Point oCursor = Cursor.Position;
				RichEditBox oEdit = Control as RichEditBox;
				oCursor = oEdit.PointToClient(oCursor);

				bool bOverScrollBar = (oEdit.VScrolBarVisible && oEdit.VScrolBarRect.Contains(oCursor)) ||
					(oEdit.HScrolBarVisible && oEdit.HScrolBarRect.Contains(oCursor));
				if(bOverScrollBar) { Cursor.Current = Cursors.Arrow; base.DefWndProc (ref m ); return; }
				
				Cursor.Current = Cursors.SizeAll;

				if(m.Msg == WM_MOUSEMOVE) 
				{
					// Added lazily and placed near the bottom-left corner; for example, a box
					// height of 20 gives Top 4.
					if(!m_EditBox.Controls.Contains(m_HelpMeButtonCtrl))
					{
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_EditBox.Height - 16;
						m_EditBox.Controls.Add(m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}
					// The help button is given screen coordinates, not the client point computed
					// above.
					m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
				}
				else if(m.Msg == WM_LBUTTONUP) m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
				else if(m.Msg == WM_MOUSELEAVE)
				{
					// Every HelpMeButtonCtrl child is removed unless DoMouseMove returns true for
					// the current position; the children are collected first so that the Controls
					// collection is not changed while it is being enumerated.
					if(!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position))
					{
						ArrayList arrRemove = new ArrayList();
						foreach(System.Windows.Forms.Control c in base.Control.Controls) {	if(c is HelpMeButtonCtrl) arrRemove.Add(c); }
						foreach(System.Windows.Forms.Control c in arrRemove) { base.Control.Controls.Remove(c); }
					}
				}
			}

			base.WndProc (ref m);
		}

		/// <summary>
		/// When both the box and its sticky label are selected, the label is dropped from the
		/// selection so the two are never selected together.
		/// </summary>
		private void m_oSelectionService_SelectionChanging(object sender, System.EventArgs e)
		{
			if(m_SelectionChanging) return;
			m_SelectionChanging = true;
			if(m_EditBox.StickyLabel.LabelControl != null && m_oSelectionService.GetComponentSelected(m_EditBox.StickyLabel.LabelControl) && m_oSelectionService.GetComponentSelected(m_EditBox))
			{
				ArrayList oSel = new ArrayList(m_oSelectionService.GetSelectedComponents());
				oSel.Remove(m_EditBox.StickyLabel.LabelControl);
				m_oSelectionService.SetSelectedComponents(oSel,SelectionTypes.Replace);
			}
			m_SelectionChanging = false;
		}

		/// <summary>
		/// Acts only when this box is being removed; its sticky label is taken out of its parent
		/// and destroyed so it does not remain on the form alone.
		/// </summary>
		private void m_ComponentChangeService_ComponentRemoving(object sender, System.ComponentModel.Design.ComponentEventArgs e)
		{
			if(e.Component != m_EditBox) return;
			if(m_EditBox.StickyLabel != null && m_EditBox.StickyLabel.LabelControl != null)
			{
				m_EditBox.StickyLabel.LabelControl.Parent.Controls.Remove(m_EditBox.StickyLabel.LabelControl);
				m_DesignerHost.DestroyComponent(m_EditBox.StickyLabel.LabelControl);
			}
		}

		private void OnDefaultStyle(System.Object sender, System.EventArgs e)
		{
			// The preset is applied between the notifications, and old value is passed as null;
			// the raise marks the form as changed for serialization and undo.
			try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]); }catch{}
			m_EditBox.SetDefaultStyle();
			try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null,m_EditBox.Style);}catch{}
		}

		private void OnOrangeBoxStyle(System.Object sender, System.EventArgs e)
		{
			try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]); }catch{}
			m_EditBox.SetOrangeBoxStyle();
			try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null,m_EditBox.Style);}catch{}
		}

		private void OnRedAlertStyle(System.Object sender, System.EventArgs e)
		{
			try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]); }catch{}
			m_EditBox.SetRedAlertStyle();
			try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null,m_EditBox.Style);}catch{}
		}

		private void OnLightSkyStyle(System.Object sender, System.EventArgs e)
		{
			try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]); }catch{}
			m_EditBox.SetLightSkyStyle();
			try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null,m_EditBox.Style);}catch{}
		}

		private void OnMoneyBlueStyle(System.Object sender, System.EventArgs e)
		{
			try{ RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]); }catch{}
			m_EditBox.SetMoneyBlueStyle();
			try{ RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null,m_EditBox.Style);}catch{}
		}

		/// <summary>
		/// Opens the formatted-string editor with the box's style and current formatted text; any
		/// result other than OK leaves the box unchanged. The edited text is passed as the new
		/// value in the change notification, and the property is then assigned.
		/// </summary>
		private void OnEditText(System.Object sender, System.EventArgs e)
		{
			FormattedStringUIEditorForm oForm = new FormattedStringUIEditorForm(m_EditBox.Style);
			oForm.m_fse.FormattedString = m_EditBox.TextFormatted;
			if(oForm.ShowDialog() != DialogResult.OK) return;
			base.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["TextFormatted"]);
			base.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["TextFormatted"],m_EditBox.TextFormatted,oForm.m_fse.FormattedString);
			m_EditBox.TextFormatted = oForm.m_fse.FormattedString;
			
		}
		
		/// <summary>
		/// m_ContainerPanel is set only while Verbs runs, to the nearest ContainerPanel ancestor,
		/// and it is the panel whose lock the verb toggles.
		/// </summary>
		private DesignerVerb m_VerbLock = null;
		private ContainerPanel m_ContainerPanel = null;

		/// <summary>
		/// Depends on Verbs having run first, since m_ContainerPanel is set only there; after
		/// flipping the lock, the panel and then this control are selected in turn.
		/// </summary>
		private void OnLockUnlockControls(System.Object sender, System.EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{m_ContainerPanel},SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[]{this.Control},SelectionTypes.Replace);
		}
		
		/// <summary>
		/// Rebuilt on every read and always starts with the text verb; only the nearest
		/// ContainerPanel ancestor adds a lock verb, whose caption follows the panel's current lock
		/// state.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection oVerbs = new DesignerVerbCollection();
				oVerbs.Add(m_EditText);
				for(System.Windows.Forms.Control ctrl = base.Control.Parent; ctrl != null; ctrl = ctrl.Parent)
				{
					if(ctrl is ContainerPanel) 
					{
						m_ContainerPanel = ctrl as ContainerPanel;
						if(m_ContainerPanel.LockSubcontrols)
						m_VerbLock = new DesignerVerb("Unlock Sub Controls",new EventHandler(this.OnLockUnlockControls));
						else
						m_VerbLock = new DesignerVerb("Lock Sub Controls",new EventHandler(this.OnLockUnlockControls));
						oVerbs.Add(m_VerbLock);
						return oVerbs;
					}
				}
				return oVerbs;
			}
		}


		/// <summary>
		/// Any ContainerPanel ancestor with LockSubcontrols set, not just the nearest one, makes
		/// the box Locked; otherwise the base rules apply.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				for(System.Windows.Forms.Control ctrl = base.Control.Parent; ctrl != null; ctrl = ctrl.Parent)
				{
					if(ctrl == null) break;
					if(ctrl is ContainerPanel) 
					{
						ContainerPanel oPan = ctrl as ContainerPanel;
						if(oPan.LockSubcontrols) return SelectionRules.Locked;
					}
				}
				return base.SelectionRules;
			}
		}
	}
}
