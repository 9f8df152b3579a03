/*
 * A command-style variant of NavigatorGroupItem that masks the plus/minus sign, the flag and the
 * subitems. Through this type the getters return false or null, while the setters still write to
 * the base. Because these members are redeclared with new rather than overridden, code holding a
 * NavigatorGroupItem reference still sees the base values. The constructor sets the default text
 * and creates the menu item collection.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Collections;

namespace ObriRex.ActionSet.Navigators.Items
{
	public class NavigatorGroupItemCommand : NavigatorGroupItem
	{		
		public NavigatorGroupItemCommand()
		{    
			Text = "Navigator Item Command";
			// m_MenuItems is declared in a base type. This constructor fills it with an empty
			// collection.
			m_MenuItems = new NavigatorMenuItemCollection();
		}  
		
		#region Hidden Properties
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2223:mark properties with a DefaultValue")]
		public new bool ShowPlusMinus
		{
		    get
		    {
		        return false;
		    }
		    set
		    {
		        base.ShowPlusMinus = value;
		    }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2223:mark properties with a DefaultValue")]
		public new bool ShowFlag
		{
		    get
		    {
		        return false;
		    }
		    set
		    {
		        base.ShowFlag = value;
		    }
		}
		
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new NavigatorsFlag Flag
	    {
	        get
	        {
	            return null;
	        }
	        set
	        {
	            base.Flag = value;
	        }
	    }   
		
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]	
		[Category("Data")]
        public new NavigatorGroupSubitemCollection Items
        {
            // Returns null although the base collection created in NavigatorGroupItem's
            // constructor still exists, so callers using this type must not iterate Items.
            get{ return null; } 
        }
		#endregion
	} 
}
