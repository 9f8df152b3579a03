using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer actions shared by the controls.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class CommonDesignActionList : DesignerActionList
	{
		private DesignerActionUIService m_DesignerActionUISvc;

		/// <summary>
		/// Constructs a new CommonDesignActionList
		/// </summary>
		public CommonDesignActionList(IComponent component) : 
			base(component)
		{
			// The service is fetched once here. The as-cast yields null if the host does not
			// provide it.
			m_DesignerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
		}
		
		/// <summary>
		/// Returns about action item
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems() 
		{
			DesignerActionItemCollection actions = new DesignerActionItemCollection();

			// Create a verb  group and add the buttons to it.
			actions.Add(new DesignerActionHeaderItem("Information"));
			// "About" must match the method name below, and "Information" places it under the
			// header above. The final true also offers it as a designer verb.
			actions.Add(new DesignerActionMethodItem(this,
				"About", 
				"About", 
				"Information",
				true));
			
			return actions;
		}
		
		/// <summary>
		/// Displays the about form
		/// </summary>
		public void About() 
		{
			AboutForm af = new AboutForm();
			// The smart-tag panel is hidden before the modal dialog opens, so it does not stay
			// open behind it.
			m_DesignerActionUISvc.HideUI(this.Component);
			af.ShowDialog();
		}

	}
}
