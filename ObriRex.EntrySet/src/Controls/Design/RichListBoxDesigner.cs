/*
 * Designer for RichListBox that passes mouse messages over list items, and all scroll bar
 * messages, to the control, so these respond at design time while other input goes to the
 * designer. When an ancestor is a ContainerPanel, it offers a verb that toggles that panel's
 * LockSubcontrols, and a locked ancestor stops the list box from being moved or resized. Verbs
 * must be read before the verb runs, because it stores the panel the handler toggles.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.ComponentModel;

#endregion

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer for the RichListBox control.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class RichListBoxDesigner : ControlDesigner
	{
		private const int WM_MOUSELEAVE = 0x02A3;

		private ISelectionService m_oSelectionService;
		private DesignerVerb m_VerbLock;
		private ContainerPanel m_ContainerPanel = null;
	 

		public RichListBoxDesigner() 
		{
		  
		}

		public override void Initialize(IComponent component) 
		{
			base.Initialize (component);
			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
		}

		protected override void WndProc(ref Message m)
		{
			if (m.HWnd == Control.Handle)
			{
				// Mouse leave goes only to the default procedure and skips the designer.
				if (m.Msg == WM_MOUSELEAVE)
				{
					DefWndProc(ref m);
					return;
				}

				// lParam packs the point, low 16 bits as X and high as Y; for example 0x00140032
				// gives X 50, Y 20.
				Point p = new Point(unchecked((int)m.LParam.ToInt64()));
				// check if is over item
				if(m.Msg >= 0x0200 && m.Msg <= 0x0209 && RichListBox.GetItemAtPoint(p) != null)
				{
					DefWndProc(ref m);
					base.WndProc(ref m);
					return;
				}
			}

			// Scroll bar messages go only to the default procedure.
			ScrollBar sb = ((RichListBox)Control).ScrollBar;
			if (sb != null && m.HWnd == sb.Handle)
				DefWndProc(ref m);
			else
				base.WndProc (ref m);
		}

		private RichListBox RichListBox
		{
			get
			{
				return ((RichListBox)Control);
			}
		}

		public override SelectionRules SelectionRules 
		{
			get 
			{				
				// Any locked ContainerPanel ancestor, however far up, limits the rules to Visible.
				for(Control parent = Control.Parent; parent != null ; parent = parent.Parent)
				{
					if(parent == null )
						break;
					
					if(parent is ContainerPanel)
					{
						ContainerPanel entry = parent as ContainerPanel;
						if(entry.LockSubcontrols)
							return SelectionRules.Visible;
					}
				}
				return base.SelectionRules;
			}
		}

		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			// Selecting the panel and then this control again changes the selection twice, so the
			// verb label is read afresh.
			m_oSelectionService.SetSelectedComponents(new Control[]{m_ContainerPanel},SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[]{Control},SelectionTypes.Replace);
		}

		public override DesignerVerbCollection Verbs 
		{
			get 
			{
				// locks
				for(Control parent = Control.Parent; parent != null ; parent = parent.Parent)
				{
					if(parent is ContainerPanel)
					{
						// The nearest ContainerPanel is kept for OnLockUnlockControls.
						m_ContainerPanel = parent as ContainerPanel;

						DesignerVerbCollection verbs = new DesignerVerbCollection();

						if(m_ContainerPanel.LockSubcontrols)
							m_VerbLock = new DesignerVerb("Unlock Sub Controls",new EventHandler(OnLockUnlockControls));
						else
							m_VerbLock = new DesignerVerb("Lock Sub Controls",new EventHandler(OnLockUnlockControls));
						verbs.Add(m_VerbLock);
						return verbs;
					}
				}

				return base.Verbs;
			}
		}

		private DesignerActionListCollection actionLists;
		public override DesignerActionListCollection ActionLists
		{
			get {
				// Built once and cached.
				if (actionLists == null)
				{
					actionLists = new DesignerActionListCollection();
				 
					actionLists.Add(new RichListBoxActionList(this));

					actionLists.Add(new CommonDesignActionList(this.Component));
				}
				return actionLists;
			}
		}


	}
}
