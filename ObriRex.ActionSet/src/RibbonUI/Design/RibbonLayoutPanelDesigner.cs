/*
 * Design-time host for a ribbon layout panel. It paints a dashed gray border around the panel's
 * inner area and offers two designer verbs that move the selected child one place earlier or later
 * in its parent's control collection. Initialize gets the selection service and subscribes to its
 * changes. Each change swaps the verbs in the menu command service, so the panel holding the
 * selected control can offer its own pair. Dispose unsubscribes, then removes this designer's
 * verbs and any other registered verbs with the same texts.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

namespace ObriRex.ActionSet.RibbonUI.Design
{
	internal class RibbonLayoutPanelDesigner : ParentControlDesigner
	{
		/// <summary>
		/// The two verbs are created once per designer and added to or removed from the command
		/// service by reference; the texts are also used to find verbs registered by other panels.
		/// </summary>
		private DesignerVerb m_ControlMovePrev;
		
		private DesignerVerb m_ControlMoveNext;
		
		/// <summary>
		/// Kept so Dispose can unsubscribe and so the move handlers can read the primary selection.
		/// </summary>
		private ISelectionService m_SelectionService = null;

		public RibbonLayoutPanelDesigner ()
		{
			m_ControlMovePrev = new DesignerVerb("Control MovePrev", new EventHandler(OnControlMovePrev));
			m_ControlMoveNext = new DesignerVerb("Control MoveNext", new EventHandler(OnControlMoveNext));
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			
			// The service is cast and used without a null check, so Initialize expects the host to
			// supply it.
			m_SelectionService = (ISelectionService) GetService(typeof(ISelectionService));
			m_SelectionService.SelectionChanged += new EventHandler(OnSelectionServiceChanged);
			
			PropertyDescriptor propDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(Control)["SnapToGrid"];
			if (propDescriptor != null)
				propDescriptor.SetValue (Control, false);
			
			// Subscribing here means the border is drawn whenever the panel paints its design-time
			// adornment.
			Panel.PaintAdornment += new PaintEventHandler(Panel_PaintAdornment);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (m_SelectionService != null) 
				{
					m_SelectionService.SelectionChanged -= new EventHandler(OnSelectionServiceChanged);
				}
				
				{
					// When the class in ActionBand is not specified in the top-level form,
					// the MenuCommands are not unregistered when the component is Disposed.
					// In this case, you must remove these MenuCommands manually.
					IMenuCommandService mcs = (IMenuCommandService) GetService(typeof(IMenuCommandService));
					
					if (mcs != null)
					{
						DesignerVerb verbPrev = null;
						DesignerVerb verbNext = null;
						
						// Verbs are matched by text because another panel designer's verbs are
						// different instances with the same labels.
						foreach (DesignerVerb verb in mcs.Verbs)
						{
							if (verb != null)
							{
								if (verb.Text == "Control MovePrev")
								{
									verbPrev = verb;
								}
								else if (verb.Text == "Control MoveNext")
								{
									verbNext = verb;
								}
							}
						}
						
						// Removing a verb that is not registered may throw, so each removal is
						// guarded on its own, and the second is still tried if the first fails.
						try
						{
							mcs.RemoveVerb(m_ControlMovePrev);
						}
						catch
						{}
						try
						{
							mcs.RemoveVerb(m_ControlMoveNext);
						}
						catch
						{}
						
						if (verbPrev != null)
						{
							mcs.RemoveVerb(verbPrev);
						}
						if (verbNext != null)
						{
							mcs.RemoveVerb(verbNext);
						}
					}
				}				
			}

			base.Dispose (disposing);
		}

		private void Panel_PaintAdornment(object sender, PaintEventArgs e)
		{	
			// Draws a border around the Panel.
			Rectangle inRect = Panel.InnerRect;
			// Trimming the size keeps the dashed outline inside the panel, since DrawRectangle
			// covers one pixel past the width and height.
			inRect.Size -= new Size(2, 1);
			Pen pen = new Pen(Color.Gray);
			pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			e.Graphics.DrawRectangle(pen, inRect);
			pen.Dispose();
		}

		private void OnControlMoveNext(object sender, System.EventArgs e)
		{
			Control control = m_SelectionService.PrimarySelection as Control;

			if (control == null) 
			{
				return;
			}

			// The child moves one slot toward the end of the collection; for example, index 2
			// becomes 3.
			int iControlIndex = control.Parent.Controls.IndexOf(control);

			control.Parent.Controls.SetChildIndex(control, iControlIndex + 1);
		}

		private void OnControlMovePrev(object sender, System.EventArgs e)
		{
			Control control = m_SelectionService.PrimarySelection as Control;

			if (control == null) 
			{
				return;
			}

			// The child moves one slot toward the start; for example, index 2 becomes 1.
			int iControlIndex = control.Parent.Controls.IndexOf(control);

			control.Parent.Controls.SetChildIndex(control, iControlIndex - 1);
		}

		private void OnSelectionServiceChanged(object sender, System.EventArgs e)
		{			
			// Any selection change removes this panel's move verbs from the command service and
			// adds them back when a child of this panel is selected; every exception is swallowed
			// so selection handling never fails.
			try
			{
				try
				{
					IMenuCommandService mcs = (IMenuCommandService) GetService(typeof(IMenuCommandService));
					
					if (mcs != null)
					{
						DesignerVerb verbPrev = null;
						DesignerVerb verbNext = null;
						
						foreach (DesignerVerb verb in mcs.Verbs)
						{
							if (verb != null)
							{
								if (verb.Text == "Control MovePrev")
								{
									verbPrev = verb;
								}
								else if (verb.Text == "Control MoveNext")
								{
									verbNext = verb;
								}
							}
						}
						
						try
						{
							mcs.RemoveVerb(m_ControlMovePrev);
						}
						catch
						{}
						try
						{
							mcs.RemoveVerb(m_ControlMoveNext);
						}
						catch
						{}
						
						// Only the panel holding the selected control removes the other panels'
						// verbs, so a panel handled later cannot remove the verbs just added.
						Control selected = m_SelectionService.PrimarySelection as Control;
						if (selected != null && selected.Parent == Control)
						{
							if (verbPrev != null)
							{
								mcs.RemoveVerb(verbPrev);
							}
							if (verbNext != null)
							{
								mcs.RemoveVerb(verbNext);
							}
							mcs.AddVerb(m_ControlMovePrev);
							mcs.AddVerb(m_ControlMoveNext);
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch
			{}
		}

		/// <summary>
		/// The designed component is cast to the layout panel type, so the designer must be
		/// attached to a RibbonLayoutPanel.
		/// </summary>
		public RibbonLayoutPanel	Panel
		{
			get
			{
				return (RibbonLayoutPanel) Component;
			}
		}
	}
}
