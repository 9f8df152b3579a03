/*
 * Gives the TaskPanel its design-time behaviour: verbs and a help button menu add items, add
 * separators and apply preset styles, and mouse messages on the panel are intercepted to select
 * items and reorder them by dragging. Initialize looks up the designer host, selection and
 * component-change services and hooks two events, and the later handlers rely on those fields
 * being set. Items are created as named components through the host, so they sit in the designer's
 * container and can be selected on their own. A drag runs from WM_LBUTTONDOWN (press recorded)
 * through WM_MOUSEMOVE (drag started, drop side chosen, preview moved) to WM_LBUTTONUP (item
 * moved). The fields m_MouseDown, m_IsDragging and m_DragItem carry that state between messages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using RT=System.Runtime.InteropServices;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.TaskPanelImpl.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer for the TaskPanel control.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItemAttribute(false)]
	internal sealed class TaskPanelDesigner : ParentControlDesigner
	{
		/// <summary>
		/// The designed panel, set once in Initialize; the members below dereference it without a
		/// null check.
		/// </summary>
		TaskPanel m_TaskPanel;
		/// <summary>
		/// Win32 mouse message codes compared against Message.Msg in WndProc.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x201;
		private const int WM_LBUTTONUP = 0x202;
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_MOUSELEAVE = 0x02A3;
		private DesignerVerb m_VerbAddItem;
		private DesignerVerb m_VerbAddItemSeparator;
		/// <summary>
		/// Pen for the outline drawn in OnPaintAdornments when the panel has no border of its own;
		/// the constructor makes it dashed.
		/// </summary>
		private Pen m_BorderPen = new Pen(Color.FromKnownColor(KnownColor.ControlDarkDark));
		
		private ISelectionService	m_oSelectionService		= null;
		private IComponentChangeService m_oComponentChangeService = null;
		private IDesignerHost m_oDesignerHost = null;
		
		/// <summary>
		/// Item being moved; it is set when a drag starts and cleared after a completed drop.
		/// </summary>
		private TaskPanelItem m_DragItem;
		private bool m_IsDragging = false;
		/// <summary>
		/// m_MouseDown is set by a press on the panel, m_IsDragging once the pointer has moved far
		/// enough, and m_MouseDownPoint holds the press position in client coordinates.
		/// </summary>
		private bool m_MouseDown = false;
		private Point m_MouseDownPoint = Point.Empty;
		/// <summary>
		/// Translucent preview of the dragged item; a new one is created each time a drag starts
		/// while none is visible, and it is hidden on release or mouse leave.
		/// </summary>
		private TaskPanelDragDropPopup m_DragDropPop;
		/// <summary>
		/// Help button whose menu is built in Initialize; WndProc adds it to the panel on mouse
		/// move and removes it on leave.
		/// </summary>
		private HelpMeButtonCtrl m_HelpMeButtonCtrl;

		//		LOCK SUBCONTROLS
		DesignerVerb m_VerbLock;
		/// <summary>
		/// Nearest ContainerPanel ancestor, found by the Verbs getter; the lock verb handler uses
		/// it, so it stays null until Verbs has been read inside such a container.
		/// </summary>
		ContainerPanel m_ContainerPanel;

		public TaskPanelDesigner()
		{
			m_BorderPen.DashStyle = DashStyle.Dash;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handlers hooked in Initialize are unhooked.
				m_oSelectionService.SelectionChanged		-= new EventHandler(OnSelectionServiceSelectionChanged);
				m_oComponentChangeService.ComponentRemoving	-= new ComponentEventHandler(OnComponentRemoving);
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// CanParent
		/// </summary>
		public override bool CanParent(Control control)
		{
			// Returning false from both overloads keeps the designer from dropping controls into
			// the panel.
			return false;
		}

		/// <summary>
		/// CanParent
		/// </summary>
		public override bool CanParent(ControlDesigner controlDesigner)
		{
			return false;
		}

		/// <summary>
		/// Initialize
		/// </summary>
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

			// The cast assumes this designer is only attached to a TaskPanel.
			m_TaskPanel = (TaskPanel)this.Control;

			m_VerbAddItem = new DesignerVerb("Add TaskPanel Item", new EventHandler(this.OnAddTaskPanelItem));
			m_VerbAddItemSeparator = new DesignerVerb("Add TaskPanel Item Separator", new EventHandler(this.OnAddTaskPanelItemSeparator));

			// The handlers use these services without null checks, so all three must be available
			// from the hosting designer.
			m_oDesignerHost				= (IDesignerHost)GetService(typeof(IDesignerHost));
			m_oSelectionService			= (ISelectionService)GetService (typeof(ISelectionService));
			m_oSelectionService.SelectionChanged		+= new EventHandler(OnSelectionServiceSelectionChanged);
			m_oComponentChangeService	= (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			// ComponentRemoving is raised for every component in the design container, not only
			// for this panel, so the handler filters by type.
			m_oComponentChangeService.ComponentRemoving	+= new ComponentEventHandler(OnComponentRemoving);

			// Menu entries are grouped by their first argument; the four style entries route to
			// the preset handlers below.
			ArrayList helpItems = new ArrayList();

			helpItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(this.OnDefaultStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "", new EventHandler(this.OnOutlookBlueStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(this.OnRoyalBlueStyle)));
			helpItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(this.OnLightSkyStyle)));
			
			helpItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));

			helpItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			helpItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			helpItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			helpItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			helpItems.Add(new HelpMeItem("Help", "Request Support", "", null));
			helpItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			helpItems.Add(new HelpMeItem("About", "About EntrySet Controls", "", new EventHandler(OnAbout)));

			// The button is 14 by 14; WndProc places it 2 pixels from the left and 16 from the
			// bottom, which leaves a 2-pixel margin below it.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("TaskPanel", helpItems, 170);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		/// <summary>
		/// Each help handler clears the help service's context attributes, then shows a fixed topic
		/// or, for the class reference, the control's full type name as a keyword.
		/// </summary>
		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}
		
		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl(@"ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/TaskPanel.htm");
		}
		
		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromKeyword(@"ObriRex.EntrySet.Controls.TaskPanel");
		}
		
		private void OnAbout(object sender, EventArgs e)
		{
			AboutForm frm = new AboutForm();
			frm.ShowDialog();
		}

		/// <summary>
		/// InitializeNonDefault
		/// </summary>
		public override void InitializeNonDefault()
		{		
			base.InitializeNonDefault ();
		
			// The items are copied aside first because the list is cleared before the replacements
			// are added.
			ArrayList items = new ArrayList();
		
			items.AddRange(m_TaskPanel.Items);

			// clear the items
			m_TaskPanel.Items.Clear();

			foreach(TaskPanelItem item in items)
			{					
				// Separators are recreated without copying any property; ordinary items keep
				// Description, Text and Image, and no other property of the old item is carried
				// over.
				if(item is TaskPanelItemSeparator)
				{
					TaskPanelItem tmp = CreateTaskPanelItemSeparatorComponent();
					m_TaskPanel.Items.Add(tmp);
				}
				else
				{
					TaskPanelItem tmp = CreateTaskPanelItemComponent();
					tmp.Description = item.Description;
					tmp.Text = item.Text;
					tmp.Image = item.Image;
					m_TaskPanel.Items.Add(tmp);
				}
			}
		}

		/// <summary>
		/// PreFilterProperties
		/// </summary>
		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties (properties);

			// Removing these entries hides the five properties from the property grid while the
			// panel is being designed.
			properties.Remove("BackColor");
			properties.Remove("BackgroundImage");
			properties.Remove("Font");
			properties.Remove("ForeColor");
			properties.Remove("RightToLeft");
		}

		private void OnLightSkyStyle(object sender, EventArgs e)
		{
			// The change is announced before and after the style is applied, and Changed reports
			// the new Style as the new value with the old value null. Any errors from the
			// notifications are swallowed.
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]);
			}
			catch
			{
			}
			m_TaskPanel.SetLightSkyStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style);
			}
			catch
			{
			}
		}

		/// <summary>
		/// This handler and the two below follow the same notify, apply and notify pattern as
		/// OnLightSkyStyle, each applying a different preset.
		/// </summary>
		private void OnRoyalBlueStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]);
			}
			catch
			{
			}
			m_TaskPanel.SetRoyalBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style);
			}
			catch
			{
			}
		}

		private void OnOutlookBlueStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]);
			}
			catch
			{
			}
			m_TaskPanel.SetOutlookBlueStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style);
			}
			catch
			{
			}
		}

		private void OnDefaultStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Style"]);
			}
			catch
			{
			}
			m_TaskPanel.SetDefaultStyle();
			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Style"], null, m_TaskPanel.Style);
			}
			catch
			{
			}
		}
		
		private void OnAddTaskPanelItem(object sender, EventArgs e)
		{
			// Creation and insertion share one transaction, so they undo as one step; if an
			// exception occurs before Commit, disposing the transaction cancels it.
			using (DesignerTransaction transaction = m_oDesignerHost.CreateTransaction("Adding TaskPanel item"))
			{
				TaskPanelItem tmp = CreateTaskPanelItemComponent();
				m_TaskPanel.Items.Add(tmp);
				transaction.Commit();
				// Selecting the new item in the designer and on the panel makes the property grid
				// and the panel show the same item.
				m_oSelectionService.SetSelectedComponents(new TaskPanelItem[] { tmp });
				m_TaskPanel.ItemSelected = tmp;
			}
			m_TaskPanel.Invalidate();
			
			try
			{
				// Changed is raised with null old and new values only to mark the items property
				// as modified; any failure is ignored.
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"]);
			
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"], null, null);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same sequence as OnAddTaskPanelItem, but it creates a separator component.
		/// </summary>
		private void OnAddTaskPanelItemSeparator(object sender, EventArgs e)
		{
			using (DesignerTransaction transaction = m_oDesignerHost.CreateTransaction("Adding TaskPanel item separator"))
			{
				TaskPanelItem tmp = CreateTaskPanelItemSeparatorComponent();
				m_TaskPanel.Items.Add(tmp);
				transaction.Commit();
				m_oSelectionService.SetSelectedComponents(new TaskPanelItem[] { tmp });
				m_TaskPanel.ItemSelected = tmp;
			}
			m_TaskPanel.Invalidate();
			
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"]);
			
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["TaskPanelItemsList"], null, null);
			}
			catch
			{
			}
		}

		/// <summary>
		/// When a TaskPanel is removed, its items are copied aside and the list is cleared before
		/// each item is destroyed through the host. Destroying an item raises this event again, and
		/// with the list already empty the second branch finds nothing to remove.
		/// </summary>
		private void OnComponentRemoving(object sender, ComponentEventArgs e)
		{
			if (e.Component is TaskPanel)
			{
				TaskPanel tmp = e.Component as TaskPanel;
				
				ArrayList items = new ArrayList();
				foreach(TaskPanelItem item in tmp.Items)
				{
					items.Add(item);
				}

				tmp.Items.Clear();
				// destroy the components
				foreach(TaskPanelItem item in items)
				{
					m_oDesignerHost.DestroyComponent(item);
				}
			}

			// A single item being removed is taken out of this designer's panel only if that panel
			// holds it.
			if (e.Component is TaskPanelItem && m_TaskPanel.Items.Contains(e.Component as TaskPanelItem))
			{
				m_TaskPanel.Items.Remove(e.Component as TaskPanelItem);
			}
		}

		private void OnSelectionServiceSelectionChanged(object sender, EventArgs e)
		{
			// When anything other than an item becomes the primary selection, the panel drops its
			// selected item, so it does not keep showing an old selection.
			if (!(m_oSelectionService.PrimarySelection is TaskPanelItem))
			{
				m_TaskPanel.ItemSelected = null;
			}
		}

		/// <summary>
		/// Both factories create a sited component through the host under a fresh name; separators
		/// use the same TaskPanelItem prefix.
		/// </summary>
		private TaskPanelItem CreateTaskPanelItemComponent()
		{
			string sTmpl = GenerateNewTaskPanelItemName();

			TaskPanelItem item = m_oDesignerHost.CreateComponent(typeof(TaskPanelItem), sTmpl) as TaskPanelItem;

			return item;
		}

		private TaskPanelItem CreateTaskPanelItemSeparatorComponent()
		{
			string sTmpl = GenerateNewTaskPanelItemName();

			TaskPanelItem item = m_oDesignerHost.CreateComponent(typeof(TaskPanelItemSeparator), sTmpl) as TaskPanelItemSeparator;

			return item;
		}

		private string GenerateNewTaskPanelItemName()
		{
			return GenerateNewName("TaskPanelItem");
		}

		/// <summary>
		/// Tries sTmpl1, sTmpl2 and so on, and returns the first name that no component in the
		/// container already has, comparing case-insensitively. With TaskPanelItem1 and
		/// taskpanelitem2 present, it rejects 1 and 2 and returns TaskPanelItem3.
		/// </summary>
		private string GenerateNewName(string sTmpl)
		{
			bool bResult = true;
			int iCounter = 1;

			string sNewName;
			bool bExists;

			IReferenceService oReferenceService = GetService(typeof(IReferenceService)) as IReferenceService;

			do
			{
				// this will loop through the form controls and bump up the counter
				// if name already exists
				// until the counter gets to a new value
				sNewName = sTmpl + iCounter;

				ComponentCollection components = m_oDesignerHost.Container.Components;
				bExists = false;

				foreach (IComponent component in components)
				{	
					string strComponentName = oReferenceService.GetName(component);

					if (strComponentName.ToLower() == sNewName.ToLower())
					{
						bExists |= bResult;
					}
				}

				// The counter is bumped even on the last pass, but sNewName was built before the
				// increment, so the returned name is the one that was checked.
				iCounter++;

			} while (bExists);

			return sNewName;
		}

		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// After the toggle, the selection is set to the container and then back to this
			// control, so this control ends up selected again.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
		
			m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);
		}

		public override DesignerVerbCollection Verbs
		{
			get 
			{
				// Contains keeps the two add verbs from being added again on repeated reads of the
				// property.
				DesignerVerbCollection verbs = base.Verbs;

				if (!verbs.Contains(m_VerbAddItem))
				{
					verbs.Add(m_VerbAddItem);
				}
				if (!verbs.Contains(m_VerbAddItemSeparator))
				{
					verbs.Add(m_VerbAddItemSeparator);
				}

				// Only the nearest ContainerPanel ancestor counts: the previous lock verb is
				// removed and a new one labelled for the current lock state is added, so the label
				// flips after each toggle. With no such ancestor, no lock verb is added.
				for (Control ctrl = this.Control.Parent; ctrl != null; ctrl = ctrl.Parent)
				{
					if (ctrl is ContainerPanel)
					{
						m_ContainerPanel = ctrl as ContainerPanel;

						if (verbs.Contains(m_VerbLock))
						{
							verbs.Remove(m_VerbLock);
						}
						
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
				}
				
				return verbs;
			}
		}
		
		/// <summary>
		/// SelectionRules
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get 
			{
				Control parent;
				ContainerPanel cp;

				// A locked ContainerPanel ancestor at any depth limits the panel to Visible, so it
				// cannot be moved or resized; otherwise it can be moved and resized from the right
				// edge only.
				for (parent = this.Control.Parent; parent != null; parent = parent.Parent)
				{
					if (parent == null)
						break;

					if (parent is ContainerPanel)
					{
						cp = parent as ContainerPanel;
						if (cp.LockSubcontrols)
						{
							return System.Windows.Forms.Design.SelectionRules.Visible;
						}
					}
				}
				
				SelectionRules selectionRules = System.Windows.Forms.Design.SelectionRules.Visible | System.Windows.Forms.Design.SelectionRules.Moveable | System.Windows.Forms.Design.SelectionRules.RightSizeable;

				return selectionRules;
			}
		}



		public override ICollection AssociatedComponents
		{
			get 
			{
				// Returning the items makes the designer treat them as part of the panel, for
				// example when the panel is copied.
				return m_TaskPanel.Items;
			}
		}



		/// <summary>
		/// Mouse messages sent to the panel window itself are handled here. Messages for other
		/// windows, such as the help button, go to the base designer and clear the panel's selected
		/// item. Any exception falls back to base handling of the message.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			try
			{
				if (m.HWnd != m_TaskPanel.Handle)
				{
					base.WndProc(ref m);
					m_TaskPanel.ItemSelected = null;
				}
				else
				{
					// LParam packs the client position with X in the low word and Y in the high
					// word, and Point(int) unpacks it the same way: 0x00280010 gives (16, 40).
					Point pos = new Point((int)m.LParam);
			
					if (m.Msg == WM_LBUTTONUP)
					{
						// Cursor.Position is in screen coordinates; a click that the help button
						// handles skips all drag handling.
						if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position))
						{
							DefWndProc (ref m);
							return;
						}

						if (m_DragDropPop != null && m_DragDropPop.Visible)
						{
							m_DragDropPop.Hide();
						}

						// hit test to find the drop target for m_DragItem
						TaskPanelItem item = m_TaskPanel.GetItem(pos);

						// The item is moved only when the button is released over a different item
						// during an active drag; a release on the dragged item or on empty space
						// ends the gesture without moving anything.
						if (item != null && item != m_DragItem && m_DragItem != null)
						{
							if (m_IsDragging && m_DragItem != null)
							{
								// The dragged item is removed before the target's index is read,
								// so idx is the target's position in the shortened list. With
								// [A,B,C], dropping A below C gives [B,C] with C at 1, and the
								// insert at 2 yields [B,C,A].
								m_TaskPanel.Items.Remove(m_DragItem);
							
								int idx = m_TaskPanel.Items.IndexOf(item);

								if (idx < 0)
									idx = 0;
	

								// Up and None both insert before the target; Down inserts after
								// it.
								if (m_TaskPanel.m_DropItemMode == TaskPanel.DropItemMode.Down)
								{
									m_TaskPanel.Items.Insert(idx + 1, m_DragItem);
								}
								else
								{
									m_TaskPanel.Items.Insert(idx, m_DragItem);
								}

								try
								{
									RaiseComponentChanging(TypeDescriptor.GetProperties(m_TaskPanel)["Items"]);
								
									RaiseComponentChanged(TypeDescriptor.GetProperties(m_TaskPanel)["Items"], null, null);
								}
								catch
								{
								}
							
							}
							
							m_MouseDown	= false;
							m_IsDragging = false;
							m_DragItem = null;
						}
						else
						{
							m_MouseDown	= false;
							m_IsDragging = false;
							
							// A release on an item returns without passing the message on; on
							// empty space the default window procedure runs.
							if (item != null)
								return;
							else
							{
								DefWndProc (ref m);
							}
						}
					}
						// over the taskpanel
					else if (m.Msg == WM_LBUTTONDOWN)
					{
						// Every press on the panel records the drag origin. A press on an item
						// also selects it in the designer and on the panel and clears any previous
						// drag item, while a press on empty space gets default processing.
						m_MouseDown = true;
						m_MouseDownPoint = pos;

						TaskPanelItem item = m_TaskPanel.GetItem(pos);

						if (item != null)
						{
							m_oSelectionService.SetSelectedComponents(new TaskPanelItem[] { item }, SelectionTypes.Replace);
							m_TaskPanel.ItemSelected = item;
							
							// start mouse down
							m_MouseDown = true;
							m_IsDragging = false;
							m_DragItem = null;
						}
						else
						{
							DefWndProc (ref m);
						}
					}
					else if (m.Msg == WM_MOUSEMOVE)
					{
						// The help button is attached on the first move over the panel and
						// positioned from the panel's current height.
						if (!m_TaskPanel.Controls.Contains(m_HelpMeButtonCtrl))
						{
							m_HelpMeButtonCtrl.Left = 2;
							m_HelpMeButtonCtrl.Top = m_TaskPanel.Height - 16;
						
							m_TaskPanel.Controls.Add(m_HelpMeButtonCtrl);
							m_HelpMeButtonCtrl.BringToFront();
						}

						TaskPanelItem item = m_TaskPanel.GetItem(pos);
						// The drop mode is reset on every move and set again below only while a
						// drag is in progress, so it stays None when no drag is active.
						m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.None;
						if (m_TaskPanel.ItemHighlighted != item)
						{
							m_TaskPanel.ItemHighlighted = item;
						}

						// The preview follows the pointer, offset 10 pixels right and 10 pixels
						// down in screen coordinates.
						if (m_IsDragging && m_MouseDown && m_MouseDownPoint != pos && m_DragDropPop != null)
						{
							m_DragDropPop.Left = this.Control.PointToScreen(pos).X + 10;
							m_DragDropPop.Top = this.Control.PointToScreen(pos).Y + 10;
							
							if (item != null && item != m_DragItem)
							{
								// The drop side depends on the vertical midpoint of the hovered
								// item's bounds: for Top 40 and Height 20, mid is 50, so a pointer
								// at Y 45 gives Up and one at Y 55 gives Down.
								RectangleF rect = item.Region.GetBounds(Graphics.FromHwnd(this.Control.Handle));

								int mid = (int)(rect.Top + (rect.Height / 2));

								if (pos.Y < mid)
								{
									m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.Up;
								}
								else
								{
									m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.Down;
								}

								m_TaskPanel.Invalidate();
							}
							else
							{
								m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.None;
								m_TaskPanel.Invalidate();
							}
						}

						// A drag can start only while the button is down over an item and the
						// pointer has left the press point; the item under the pointer at that
						// moment becomes the dragged item.
						if (item	!= null &&
									m_IsDragging == false	&&
									m_MouseDown && 
									m_MouseDownPoint != pos)
						{
							if (m_DragDropPop == null || m_DragDropPop.Visible == false)
							{
								// need to check to see if we have a real drag/drop action
								if (Math.Abs(m_MouseDownPoint.X - pos.X) > 1 ||
									Math.Abs(m_MouseDownPoint.Y - pos.Y) > 0)
								{
									// Reached when X moved by more than one pixel or Y by any
									// amount: from (10,10), a move to (11,10) does not start a
									// drag but one to (10,11) does.
									m_IsDragging = true;
									m_DragItem = item;
								
									if (m_DragItem != null)
									{
										m_DragDropPop = new TaskPanelDragDropPopup(m_DragItem, m_TaskPanel.Style);
										m_DragDropPop.Width = this.Control.Width;
										m_DragDropPop.Show();
										// Showing the preview form can take focus, so focus is
										// given back to the panel.
										this.Control.Focus();
									}
								}
							}
						}
					}
					else if (m.Msg == WM_MOUSELEAVE)
					{
						// On leave, the help button is removed only if the reported position is
						// outside the client area, while any drag, preview and drop indicator is
						// always cancelled.
						if (!m_TaskPanel.ClientRectangle.Contains(pos))
						{
							m_TaskPanel.Controls.Remove(m_HelpMeButtonCtrl);
						}

						if (m_DragDropPop != null && m_DragDropPop.Visible)
						{
							m_DragDropPop.Hide();
						}

						m_IsDragging = false;
						m_MouseDown = false;
						m_TaskPanel.m_DropItemMode = TaskPanel.DropItemMode.None;
						m_TaskPanel.Invalidate();
					}
					else
					{
						base.WndProc(ref m);
					}
				}
			}
			catch
			{
				base.WndProc(ref m);
			}
		}

		protected override void OnPaintAdornments(PaintEventArgs pe)
		{	
			base.OnPaintAdornments (pe);

			// The dashed outline keeps the panel's edges visible on the design surface; Width - 1
			// and Height - 1 keep the right and bottom lines inside the control.
			if (m_TaskPanel.Style.PanelStyle.BorderStyle == BorderStyle.None)
			{
				pe.Graphics.DrawRectangle(m_BorderPen, 0, 0, m_TaskPanel.Width - 1, m_TaskPanel.Height - 1);
			}
		}
	}	
}
