/*
 * Keeps a FormManagerStyle's Name in step with the name the designer gives it. Initialize hooks
 * the component-change service, copies the current reference name into the style and hands the
 * style the reference service. Later renames and additions are caught by the two handlers. Dispose
 * removes the rename handler, so the change service must still be reachable at that point.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using ObriRex.EntrySet;


namespace ObriRex.EntrySet.Controls.Design
{
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	internal class FormManagerStyleDesigner : ComponentDesigner
	{
		
		public FormManagerStyleDesigner()
		{
		}

		#region "from interface"
		protected override void Dispose(bool disposing)
		{
			if(disposing) 
			{
				IComponentChangeService cs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				cs.ComponentRename -= new ComponentRenameEventHandler(changeService_ComponentRename);
			}
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// When defaults are applied, the style takes the name the reference service reports for
		/// it.
		/// </summary>
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults();
			IReferenceService rs = GetService(typeof(IReferenceService)) as IReferenceService;
			((FormManagerStyle)Component).Name = rs.GetName(Component);
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			IReferenceService rs = GetService(typeof(IReferenceService)) as IReferenceService;
			IComponentChangeService cs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			cs.ComponentRename += new ComponentRenameEventHandler(changeService_ComponentRename);
			cs.ComponentAdded += new ComponentEventHandler(changeService_ComponentAdded);
			((FormManagerStyle)component).Name = rs.GetName(component);
			((FormManagerStyle)component).ReferenceService = rs;
		}
		#endregion


		/// <summary>
		/// Fires for every rename on the design surface, but only a rename of this designer's own
		/// component is copied into its Name.
		/// </summary>
		private void changeService_ComponentRename(object sender, ComponentRenameEventArgs e)
		{
			if(Component == e.Component)
				((FormManagerStyle)e.Component).Name = e.NewName;
		}

		/// <summary>
		/// Unlike the rename handler, this acts on any FormManagerStyle that is added, not only
		/// this designer's component. It skips the update when no reference service is available.
		/// </summary>
		private void changeService_ComponentAdded(object sender, ComponentEventArgs e)
		{
			if(e.Component is FormManagerStyle)
			{
				IReferenceService rs = GetService(typeof(IReferenceService)) as IReferenceService;
				if(rs!=null)
				{
					((FormManagerStyle)e.Component).Name = rs.GetName(e.Component);
				}
			}
		}



	}
}
