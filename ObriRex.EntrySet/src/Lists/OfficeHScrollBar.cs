/*
 * The horizontal form of OfficeScrollBar. IsHorizontal returns true, which makes the base load the
 * left and right images and frames, and give the control a default height of 15. The explicit
 * IScrollbar members pass each size, position, name, parent, visibility and validation property
 * straight to the matching Control property.
 */
using System.Drawing;
using System.Windows.Forms;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class OfficeHScrollBar : OfficeScrollBar, IScrollbar
	{
		#region Private members
		
		/// <summary>
		/// Read from the base constructor before this class's constructor runs, so it must return a
		/// constant and must not rely on fields of this class.
		/// </summary>
		protected override bool IsHorizontal
		{
			get
			{
				return true;
			}
		}

		#region Public members
		
		public OfficeHScrollBar() : base()
		{
		}
		
		bool IScrollbar.CausesValidation
		{
			get
			{
				return this.CausesValidation;
			}
			set
			{
				this.CausesValidation = value;
			}
		}
		
		Point IScrollbar.Location
		{
			get
			{
				return this.Location;
			}
			set
			{
				this.Location = value;
			}
		}
		
		string IScrollbar.Name
		{
			get
			{
				return this.Name;
			}
			set
			{
				this.Name = value;
			}
		}
		
		Control IScrollbar.Parent
		{
			get
			{
				return this.Parent;
			}
			set
			{
				this.Parent = value;
			}
		}
		
		
				
		

		#endregion

		int IScrollbar.Height
		{
			get
			{
				return this.Height;
			}
			set
			{
				this.Height = value;
			}
		}

		int IScrollbar.Width
		{
			get
			{
				return this.Width;
			}
			set
			{
				this.Width = value;
			}
		}

		bool IScrollbar.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}

		int IScrollbar.Top
		{
			get
			{
				return this.Top;
			}
			set
			{
				this.Top = value;
			}
		}

		int IScrollbar.Left
		{
			get
			{
				return this.Left;
			}
			set
			{
				this.Left = value;
			}
		}

		int IScrollbar.Right
		{
			get
			{
				return this.Right;
			}
		}

		int IScrollbar.Bottom
		{
			get
			{
				return this.Bottom;
			}
		}
		
		
		#endregion
	}
}
