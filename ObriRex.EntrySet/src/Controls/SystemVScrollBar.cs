/*
 * Provides a vertical scroll bar that derives from SystemScrollBar and exposes it through the
 * IScrollbar interface. Every IScrollbar member is implemented explicitly and only forwards to the
 * inherited member of the same name, so code holding an IScrollbar reads and writes the control's
 * own state and no state is kept here. The only behaviour of its own is answering false to
 * IsHorizontal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	[
Serializable, 
	DefaultEvent("Scroll"),
	ToolboxItem(true), 
	System.Drawing.ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")
	,
	DefaultMember("")
	,
	DefaultProperty("")
	,
	LicenseProvider(typeof(EncryptedLicenseProvider))
	]
	public class SystemVScrollBar : SystemScrollBar, IScrollbar
	{
		/// <summary>
		/// GetType() gives the runtime type, so a derived class passes its own type to
		/// RuntimeEngine.Run, not SystemVScrollBar.
		/// </summary>
		public SystemVScrollBar()
		{
			RuntimeEngine.Run(this.GetType(), this);
		}

		/// <summary>
		/// Overrides the base orientation flag; returning false marks this bar as vertical.
		/// </summary>
		protected override bool IsHorizontal
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Handlers added through IScrollbar go onto the inherited Scroll event. They fire
		/// alongside handlers attached directly, and removing through either path detaches the same
		/// delegate.
		/// </summary>
		event ScrollEventHandler IScrollbar.Scroll
		{
			add
			{
				base.Scroll += value;
			}
			remove
			{
				base.Scroll -= value;
			}
		}

		/// <summary>
		/// This and the following explicit members are reachable only through an IScrollbar
		/// reference. Each reads or writes the base property directly, so a value set through
		/// either path is seen by the other.
		/// </summary>
		bool IScrollbar.CausesValidation
		{
			get
			{
				return base.CausesValidation;
			}
			set
			{
				base.CausesValidation = value;
			}
		}

		Point IScrollbar.Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		string IScrollbar.Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}

		Control IScrollbar.Parent
		{
			get
			{
				return base.Parent;
			}
			set
			{
				base.Parent = value;
			}
		}

		int IScrollbar.Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		int IScrollbar.Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		int IScrollbar.Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				base.Value = value;
			}
		}

		int IScrollbar.Maximum
		{
			get
			{
				return base.Maximum;
			}
			set
			{
				base.Maximum = value;
			}
		}

		int IScrollbar.Minimum
		{
			get
			{
				return base.Minimum;
			}
			set
			{
				base.Minimum = value;
			}
		}

		bool IScrollbar.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		int IScrollbar.Top
		{
			get
			{
				return base.Top;
			}
			set
			{
				base.Top = value;
			}
		}

		int IScrollbar.Left
		{
			get
			{
				return base.Left;
			}
			set
			{
				base.Left = value;
			}
		}

		int IScrollbar.LargeChange
		{
			get
			{
				return base.LargeChange;
			}
			set
			{
				base.LargeChange = value;
			}
		}

		int IScrollbar.SmallChange
		{
			get
			{
				return base.SmallChange;
			}
			set
			{
				base.SmallChange = value;
			}
		}

		/// <summary>
		/// Right and Bottom have getters only because the inherited values are derived from
		/// position and size. For example, Left 10 and Width 17 give Right 27.
		/// </summary>
		int IScrollbar.Right
		{
			get
			{
				return base.Right;
			}
		}

		int IScrollbar.Bottom
		{
			get
			{
				return base.Bottom;
			}
		}

	}
}
