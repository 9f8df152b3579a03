/*
 * A navigator group entry that carries appearance settings (plus/minus, flag, fore color, font
 * style) and owns its own collection of subitems. Every property setter stores the value and then
 * raises OnPropertyChanged with the property name, so whatever handles that notification in the
 * base can react. The Reset and ShouldSerialize methods follow the naming pattern that the
 * designer finds by reflection to reset and serialize properties. Both constructors create the
 * subitem collection with this item as its owner and load the default small icon from
 * VisualManager.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Collections;

namespace ObriRex.ActionSet.Navigators.Items
{
	public class NavigatorGroupItem : NavigatorGroupBase
	{
		#region Data Members
		/// <summary>
		/// Field defaults match the DefaultValue attributes below. m_FontStyle starts at zero,
		/// which is FontStyle.Regular.
		/// </summary>
		private bool m_ShowPlusMinus = true;	
		private Color m_ForeColor = Color.Black;
		private bool m_ShowFlag = false;
	    private NavigatorsFlag m_Flag = new NavigatorsFlag();    
	    private NavigatorGroupSubitemCollection m_Items;
	    private FontStyle m_FontStyle;
		#endregion
		
		public NavigatorGroupItem()
		{
		    // The collection is given this item as its owner.
		    m_Items = new NavigatorGroupSubitemCollection(this);
			m_Image = VisualManager.Instance.GetImage(ImageTarget.NavigatorDefaultIconSmall);
			Text = "Navigator Item";
		}  
		
		/// <summary>
		/// Same setup as the parameterless constructor, except that the caller supplies the text.
		/// </summary>
		public NavigatorGroupItem(string text)
		{
		    m_Items = new NavigatorGroupSubitemCollection(this);
		    m_Image = VisualManager.Instance.GetImage(ImageTarget.NavigatorDefaultIconSmall);
			Text = text;
		} 
				
		#region Properties
		[DefaultValue(true)]
		[Category("Appearance")]
		public bool ShowPlusMinus
		{
			get{ return m_ShowPlusMinus; }
			set
			{ 
			    m_ShowPlusMinus = value; 
			    OnPropertyChanged(new PropertyChangedEventArgs("ShowPlusMinus"));
			}
		}
	    
	    [DefaultValue(false)]    
		[Category("Appearance")]
		public bool ShowFlag
		{
			get{ return m_ShowFlag; }
			set
			{ 
			    m_ShowFlag = value; 
			    OnPropertyChanged(new PropertyChangedEventArgs("ShowFlag"));
			}
		}
		
		[Category("Appearance")]
		public NavigatorsFlag Flag
	    {
	        get{ return m_Flag; }
	        set
	        { 
	            m_Flag = value;
	            OnPropertyChanged(new PropertyChangedEventArgs("Flag"));
	        }
	    }
	    
	    /// <summary>
	    /// Found by the designer to reset Flag; it assigns a fresh NavigatorsFlag through the
	    /// property, so a change notification is raised.
	    /// </summary>
	    private void ResetFlag()
	    {
	        Flag = new NavigatorsFlag();
	    }
							
		[Category("Appearance")] 
		public Color ForeColor
		{
			get{ return m_ForeColor; }
			set
			{ 
			    m_ForeColor = value; 
			    OnPropertyChanged(new PropertyChangedEventArgs("ForeColor"));
			}
		}		
		
		/// <summary>
		/// ForeColor has no DefaultValue attribute, so this method and ShouldSerializeForeColor
		/// give the designer Black as its default: reset restores Black, and only other colors are
		/// written out.
		/// </summary>
		private void ResetForeColor()
	    {
	        ForeColor = Color.Black;
	    }
	    
	    private bool ShouldSerializeForeColor()
	    {
	       return ForeColor != Color.Black;
	    }
			
		[Category("Appearance")]
		[DefaultValue(FontStyle.Regular)]
		public FontStyle FontStyle
		{
			get{ return m_FontStyle; }
			set
			{ 
			    m_FontStyle = value;
			    OnPropertyChanged(new PropertyChangedEventArgs("FontStyle"));
			}
		}			
		
		/// <summary>
		/// Items has no setter. With Content visibility the designer serializes the items inside
		/// the existing collection instead of assigning a new one.
		/// </summary>
		[Category("Data")]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content),
		System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public NavigatorGroupSubitemCollection Items
        {
            get{ return m_Items; } 
        }
		
		#region Hidden Properties
		/// <summary>
		/// Redeclared with new to hide it from the property grid and code completion, and to raise
		/// a change notification after writing the base value.
		/// </summary>
		[DefaultValue(true)]
		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false)]			
		public new bool Expanded
		{
			get{ return base.Expanded; }
			set
			{ 
			    base.Expanded = value; 
			    OnPropertyChanged(new PropertyChangedEventArgs("Expanded"));
			}
		}
		#endregion
		#endregion
	} 
}
