/*
 * When a grid column is deleted on the design surface, this designer removes that column's cells
 * from every row of the column's grid. It then clears the grid's InsertRow. It subscribes to the
 * designer's component change service in Initialize. Only the ComponentRemoving handler has a
 * body.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Lists
{
	// Removes the cells of a column from all rows when the column is deleted in the designer.
	[ToolboxItem(false),DesignTimeVisible(false)]
	class LightGridColumnComponentDesigner : ComponentDesigner
	{
		private IDesignerHost m_oDesignerHost						= null;// Holds the designer interface.
		private IComponentChangeService m_oComponentChangeService	= null;// Holds the event handler for change events in the designer.
		/// <summary>
		/// Set while a removal is being handled, so a removal raised from inside that handling
		/// returns at once.
		/// </summary>
		private bool m_removing										= false;

		public LightGridColumnComponentDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			m_oDesignerHost				= (IDesignerHost)GetService( typeof( IDesignerHost ) );
			m_oComponentChangeService	= (IComponentChangeService)GetService(typeof (IComponentChangeService));
			m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_oComponentChangeService_ComponentRemoving);
			m_oComponentChangeService.ComponentRemoved	+= new ComponentEventHandler(m_oComponentChangeService_ComponentRemoved);
			m_oComponentChangeService.ComponentChanging	+= new ComponentChangingEventHandler(m_oComponentChangeService_ComponentChanging);
		}
		
		private void m_oComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{
			// The guard is reset in finally, so it is cleared again even after the early return
			// for components that are not columns.
			if (m_removing == true)
			{
				return;
			}
				
			try
			{
				m_removing	= true;
				bool bSubcol = (e.Component is LightGridColumn);
				if (bSubcol == false)
				{
					return;
				}
			
				LightGridColumn oColumn	= (LightGridColumn)e.Component;
				if (oColumn != null && oColumn.Parent != null)
				{
					foreach (LightGridRow oRow in oColumn.Parent.Rows)
					{
						for (int nI = 0; nI < oRow.Cells.Count; nI++)
						{
							// IsColumnDeleting stops the cell indexer from adding new cells to
							// fill the row up to the column count while cells are being removed.
							oRow.Cells.IsColumnDeleting	= true;
							LightGridCell oCell			= oRow.Cells[nI];
							if (oCell.ColumnGUID == oColumn.GUID)
							{
								oRow.Cells.Remove(oCell);
								// Removing shifts the next cell into index nI, so nI is stepped
								// back to test it too. For example, if the cell at index 1 is
								// removed, the old cell at index 2 is then checked at index 1.
								nI--;
							}
							oRow.Cells.IsColumnDeleting	= false;
						}
					}
					oColumn.Parent.InsertRow				= null;
				}
			}
			catch (Exception err)
			{
				// Errors are shown to the designer user in a message box rather than passed on to
				// the change service.
				MessageBox.Show(err.Message);
			}
			finally
			{
				m_removing	= false;
			}
		}

		private void m_oComponentChangeService_ComponentRemoved(object sender, ComponentEventArgs e)
		{
		}

		private void m_oComponentChangeService_ComponentChanging(object sender, ComponentChangingEventArgs e)
		{
		}
	}
}
