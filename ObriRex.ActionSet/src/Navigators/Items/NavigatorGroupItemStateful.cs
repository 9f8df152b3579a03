/*
 * A navigator item with a three-state check, starting as Indeterminate, and a bool Checked view of
 * that state. It masks the plus/minus, flag and subitem members the same way the command item
 * does: through this type the getters return false or null, while the setters pass values to the
 * base. Image is redeclared only to hide it from the property grid and designer serialization, and
 * it passes through to the base unchanged.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Collections;

namespace ObriRex.ActionSet.Navigators.Items
{
	public class NavigatorGroupItemStateful : NavigatorGroupItem
	{		
		#region Data Members
		/// <summary>
		/// Starts as Indeterminate, which matches the DefaultValue attribute on CheckState.
		/// </summary>
		private CheckState m_CheckState = CheckState.Indeterminate;
		#endregion
		
		public NavigatorGroupItemStateful()
		{		    
			Text = "Navigator Item Stateful";
		}   
		
		#region Properties
		/// <summary>
		/// This is the serialized form of the check. Checked is hidden from serialization and only
		/// maps onto this state.
		/// </summary>
		[DefaultValue(CheckState.Indeterminate)]
		[Category("Behavior")]
		[Description("Gets or sets the state of the check.")]
		public CheckState CheckState
		{
			get{ return m_CheckState; }
			set 
			{ 
			    m_CheckState = value; 
			    OnPropertyChanged(new PropertyChangedEventArgs("CheckState"));
			}
		}		
		#endregion
		
		#region Hidden Properties
		[Browsable(false)]
		[Category("Behavior")]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets a value indicating whether this NavigatorGroupItemCheck is checked")]
		public bool Checked
		{			
			// Indeterminate reads as false, the same as Unchecked.
			get{ return m_CheckState == CheckState.Checked; }			
			set
			{			    
				// A bool can only give Checked or Unchecked, so once Checked has been written the
				// state can return to Indeterminate only through CheckState. The notification
				// raised is "Checked", even though the underlying check state changes.
				if(value == true)
				{
					m_CheckState = CheckState.Checked;
				}
				else
				{
					m_CheckState = CheckState.Unchecked;
				}
				OnPropertyChanged(new PropertyChangedEventArgs("Checked"));			    
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
            // Returns null here, so the subitem collection built by the base constructor cannot be
            // reached through this type.
            get{ return null; }                
        }
        
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]					
		[Category("Appearance")]	
	    public new Image Image 
	    { 
	        get{ return base.Image; } 
	        set
	        {
	            base.Image = value; 
	        }
	    }
		#endregion
	}
}
