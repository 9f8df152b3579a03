/*
 * Separator item whose group features are switched off while the inherited state stays in place.
 */
using System.Drawing;

using System.Windows.Forms;
using System.ComponentModel;

using ObriRex.ActionSet.Navigators.Collections;

namespace ObriRex.ActionSet.Navigators.Items
{
	/// <summary>
	/// Shadows base properties to hide them from the property grid and serialization. Some getters
	/// return fixed values no matter what was set: ShowPlusMinus and ShowFlag are always false,
	/// Expanded is always true, Flag, Items and MenuItems are always null. Setters still pass
	/// values to the base class, so base code reading its own members can see different values from
	/// callers using the separator type.
	/// </summary>
	public class NavigatorGroupItemSeparator : NavigatorGroupItem
	{
		private Color m_ForeColor = Color.Black;

		#region Constructors

		public NavigatorGroupItemSeparator()
		{
			// Separators start without an image and with "-" as text.
			m_Image = null;
			this.Text="-";
		}
		#endregion

		#region LimitedProperties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] // must do because of editors describing this one
		public new bool ShowPlusMinus
		{
			get{return false;}
			set{base.ShowPlusMinus = value;}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] // must do because of editors describing this one
		public new bool ShowFlag
		{
			get{return false;}
			set{base.ShowFlag = value;}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public new ActionSet.Common.NavigatorsFlag Flag
		{
			get{return null;}
			set{base.Flag = value;}
		}

		[DefaultValue(true), EditorBrowsable(EditorBrowsableState.Never),Browsable(false)]
		public new bool Expanded
		{
			get 
			{
				return true;
			}
			set 
			{
				base.Expanded=value;
				// The change notification is raised even though the getter keeps returning true.
				this.OnPropertyChanged(new PropertyChangedEventArgs("Expanded"));
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Category("Data"),Browsable(false)]
		public new NavigatorGroupSubitemCollection Items
		{
			get 
			{
				return null;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), Category("Appearance")]
		public new Image Image
		{
			get{return base.Image;}
			set{base.Image = value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), Category("Appearance")]
		public new string Text{
			get {
				return base.Text;
			}
			set 
			{
				base.Text= value;
			}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Appearance")]
		public new bool Enabled
		{
			get {
				return base.Enabled;
			}
			set {
				base.Enabled = value;
			}
		}

		[Category("Appearance"), Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FontStyle FontStyle
		{
			get
			{
				return base.FontStyle;
			}
			set
			{
				base.FontStyle = value;
				// Raises a change notification after the base style is stored.
				this.OnPropertyChanged(new PropertyChangedEventArgs("FontStyle"));
			}
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Appearance")]
		public new int MenuWidth
		{
			get{return base.MenuWidth;}
			set{base.MenuWidth = value;}
		}

		[Category("Appearance"),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
		public new NavigatorMenuItemCollection MenuItems
		{
			get{return null;}
			set{base.MenuItems=value;}
		}

		[Description("The Tag value associated with the Item."), TypeConverter(typeof(StringConverter)), Category("Data"),DefaultValue(null), Browsable(false)]
		public new object Tag
		{
			get{return base.Tag;}
			set{base.Tag = value;}
		}

		[Browsable(false), Description("Gets or sets the screen tip."), Category("Appearance")]
		public new ActionSet.Controls.ActionScreenTip ScreenTip
		{
			get
			{
				return base.ScreenTip;
			}
			set
			{
				base.ScreenTip = value;
			}
		}
		#endregion
	}
}
