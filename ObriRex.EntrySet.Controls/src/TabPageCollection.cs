/*
 * Holds a tab control's pages in a CollectionBase list. Add and Insert stamp each page with the
 * owner held in TabControl, and pages can be looked up by position, by reference or by exact text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Design;

using ObriRex.EntrySet.Controls.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{

	[ 
		ToolboxItem(false), 
		DesignTimeVisible(false),
		ListBindable(false), 
		Serializable
	]
	public class TabPageCollection : CollectionBase
	{
		/// <summary>
		/// Set by the owning control; a page added while this is still null gets a null TabControl.
		/// </summary>
		internal TabControl TabControl;

		public TabPageCollection() {}

		public TabPage Add(TabPage value)
		{
			value.TabControl = TabControl;

			List.Add(value);
			return value;
		}

		public void AddRange(TabPage[] values)
		{
			// Each page goes through Add, so each one is stamped. If a later element fails, the
			// earlier pages stay added.
			foreach(TabPage page in values) Add(page);
		}

		public void Remove(TabPage value)
		{
			List.Remove(value);
		}

		public void Insert(int index, TabPage value)
		{
			// The page is stamped before List.Insert, so an index outside 0..Count still leaves
			// the page's TabControl changed when the insert throws.
			value.TabControl = TabControl;

			List.Insert(index, value);
		}

		public bool Contains(TabPage value)
		{
			return List.Contains(value);
		}
	
		public TabPage this[int index]
		{
			get { return List[index] as TabPage; }
		}

		public TabPage this[string Text]
		{
			get 
			{
				// Returns the first page in list order whose Text matches exactly
				// (case-sensitive), or null when no page matches.
				foreach(TabPage page in List)
				{
					if(page.Text == Text) return page;
				}

				return null;
			}
		}

		public int IndexOf(TabPage value)
		{
			return List.IndexOf(value);
		}
	}
}
