/*
 * Gives the item binding extender its design-time behaviour. Initialize stores the extender and
 * subscribes to selection changes, so the primary selected control is passed to one shared
 * designer form. It also gives that form references to the extender and to this designer.
 * OnItemBindingEditor hides the form, places it beside the first Form in the extender's container
 * and shows it again. UpdateCode marks the extender as changed, and Dispose closes and releases
 * the form.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using ObriRex.EntrySet.Extenders.ItemBindingExtender;

namespace ObriRex.EntrySet.Extenders.Design
{
	/// <summary>
	/// Summary description for ItemBindingExtenderDesigner.
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class ItemBindingExtenderDesigner : ComponentDesigner
	{
		private ISelectionService m_oSelectionService;
		private ObriRex.EntrySet.Extenders.ItemBindingExtender.ItemBindingExtender m_Extender;
		/// <summary>
		/// Created along with the designer and reused each time it is shown.
		/// </summary>
		private ItemBindingExtenderDesignerForm m_DesignerForm = new ItemBindingExtenderDesignerForm();

		public ItemBindingExtenderDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			// The base call comes first because GetService resolves services through the
			// component's site.
			base.Initialize(component);

			//Get the extender
			m_Extender = component as ObriRex.EntrySet.Extenders.ItemBindingExtender.ItemBindingExtender;
			
			//Get the selection service
			m_oSelectionService = (ISelectionService) GetService(typeof (ISelectionService));
			
			//Add the selection changed event handler for new control selection
			m_oSelectionService.SelectionChanged += new EventHandler(OnSelectionServiceChanged);
			
			//Set the designer form extender and designer variables
			m_DesignerForm.Extender = m_Extender;
			m_DesignerForm.Designer = this;
		}

		protected  override void Dispose(bool disposing)
		{
			// Close and Dispose each have their own try, so a failure in either still lets
			// base.Dispose run.
			try
			{
				m_DesignerForm.Close();
			}catch{}
			
			try
			{
				m_DesignerForm.Dispose();
			}catch{}
			
			base.Dispose (disposing);
		}
		
		public void OnSelectionServiceChanged(object sender, EventArgs e)
		{
			// If the selection is not a Control, the form keeps its previously selected control.
			Control ctrl = m_oSelectionService.PrimarySelection as Control;
			if(ctrl == null)
				return;
			m_DesignerForm.SelectedControl = ctrl;
		}
		
		public void OnVisualAbout(object sender, EventArgs e)
		{
			ObriRex.EntrySet.Controls.Design.AboutForm oAbout = new ObriRex.EntrySet.Controls.Design.AboutForm();
			oAbout.ShowDialog();
		}

		public void UpdateCode()
		{
			// The Changing/Changed pair on Modifiers, with null old and new values, tells the
			// designer host that the extender was modified so it is serialized again.
			RaiseComponentChanging(TypeDescriptor.GetProperties(m_Extender)["Modifiers"]);
			RaiseComponentChanged(TypeDescriptor.GetProperties(m_Extender)["Modifiers"], null, null);
		}

		public void OnItemBindingEditor (object sender , EventArgs e)
		{
			m_DesignerForm.Hide();
			Form frm = null;
			// Only the first Form among the container's components is used as the anchor.
			foreach(System.ComponentModel.Component comp in m_Extender.Container.Components)
			{
				if(comp is Form)
				{
					frm = comp as Form;
					break;
				}
			}
			if(frm != null)
			{
				// Converts the form's location to screen coordinates. For example, a form at
				// screen x 100 that is 400 wide puts the designer form at x 502 on the same top
				// edge.
				Point pt = frm.Parent.PointToScreen(frm.Location);
				pt.Offset(frm.Width + 2, 0);
				m_DesignerForm.Location = pt;
			}
			m_DesignerForm.Show();
		}
		
		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection oVerbs = new DesignerVerbCollection();
				oVerbs.Add(new DesignerVerb("About", new EventHandler(OnVisualAbout)));
				return oVerbs;
			}
		}
	}
}
