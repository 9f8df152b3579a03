using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;
namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents the style of the TabControl.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false),Serializable,TypeConverter(typeof(TabPageStyleConverter))]
	public class TabControlStyle:IDisposable
	{
	
		/// <summary>
		/// Creates an instance of the TabControlStyle class.
		/// </summary>
		public TabControlStyle()
		{
			// The nested button style's own change notices are forwarded through OnInvalidate, so
			// a change inside it repaints the container as well as a change made here.
			m_TabButtonStyle.Invalidate +=new EventHandler(OnInvalidate);
		}
		
		/// <summary>
		/// Finalize the object.
		/// </summary>
		~TabControlStyle()
		{
			// The finalizer reuses Dispose to unhook from the button style; SuppressFinalize here
			// has no further effect because the object is already being finalized.
			Dispose();
			GC.SuppressFinalize(this);
		}
		
		
		/// <summary>
		/// Re-raises a change from the button style with this object as the sender, so listeners
		/// see a single source for every style change.
		/// </summary>
		private void OnInvalidate(object sender,EventArgs e)
		{
			if(Invalidate!=null)
				Invalidate(this,EventArgs.Empty);
		}
					
		/// <summary>
		/// Raised after any appearance property is set, including settings that leave the value
		/// unchanged; listeners are expected to repaint.
		/// </summary>
		internal event EventHandler Invalidate;
		/// <summary>
		/// The defaults below must stay in step with the ShouldSerialize methods and DefaultValue
		/// attributes, or the designer writes out values that equal the defaults or leaves out
		/// values that do not.
		/// </summary>
		private Font m_Font=new Font("Microsoft Sans Serif",8.25f);
		private TabControlTheme m_Theme=TabControlTheme.Classic;
		private Color m_HeaderForeColor=Color.Black;
		private Color m_HeaderBackColor=Color.Gainsboro;
		private Color m_HeaderFadeColor=Color.Gray;
		private BorderStyle m_BorderStyle=BorderStyle.Solid;
		private FillStyle m_HeaderFillStyle=FillStyle.VerticalFading;
		private Color m_BorderColor=Color.Gray;
		private Color m_HeaderForeColorSelected=Color.Black;
		private Color m_HeaderBackColorSelected=Color.FromArgb(148,179,236);
		private Color m_HeaderFadeColorSelected=Color.CornflowerBlue;
		private BorderStyle m_BorderStyleSelected=BorderStyle.Solid;
		private FillStyle m_HeaderFillStyleSelected=FillStyle.VerticalFading;
		private Color m_BorderColorSelected=Color.RoyalBlue;
		private Color m_BackColor=Color.FromArgb(239,239,239);
		private Color m_FadeColor=Color.CornflowerBlue;
		private FillStyle m_FillStyle=FillStyle.Flat;
		private TabButtonStyle m_TabButtonStyle=new TabButtonStyle();
		/// <summary>
		/// Converts this object to a string.
		/// </summary>
		/// <returns>String that represents this object.</returns>
		public override string ToString()
		{
			// An empty string keeps the property grid from showing a type name beside the
			// expandable node.
			return string.Empty;
		}
				
		//Properties
		/// <summary>
		/// Gets or sets the font of the control.
		/// </summary>
		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get{return m_Font;}
			set
			{
				// A null font is stored but raises no repaint notice.
				m_Font=value;
				if(m_Font!=null && Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeFont()
		{
			// The value is written out only when it is non-null and differs from 8.25pt regular in
			// the default face. A null font is never written out.
			return m_Font!=null && (m_Font.Name!="Microsoft Sans Serif" || m_Font.Size!=8.25f || m_Font.Style!=FontStyle.Regular);
		}
		
		/// <summary>
		/// Gets or sets the fore color of the header of the control.
		/// </summary>
		[Description("Gets or sets the fore color of the header of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color HeaderForeColor
		{
			get
			{
				return m_HeaderForeColor;
			}
			set
			{
				m_HeaderForeColor=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeHeaderForeColor()
		{
			return m_HeaderForeColor!=Color.Black;
		}

		/// <summary>
		/// Gets or sets the selected fore color of the header of the control.
		/// </summary>
		[Description("Gets or sets the selected fore color of the header of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectedHeaderForeColor
		{
			get
			{
				return m_HeaderForeColorSelected;
			}
			set
			{
				m_HeaderForeColorSelected=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeSelectedHeaderForeColor()
		{
			return m_HeaderForeColorSelected!=Color.Black;
		}
	
		/// <summary>
		/// Gets or sets the back color of the header of the control.
		/// </summary>
		[Description("Gets or sets the back color of the header of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color HeaderBackColor
		{
			get
			{
				return m_HeaderBackColor;
			}
			set
			{
				m_HeaderBackColor=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeHeaderBackColor()
		{
			return m_HeaderBackColor!=Color.Gainsboro;
		}
		
		/// <summary>
		/// Gets or sets the fade color of the header of the control.
		/// </summary>
		[Description("Gets or sets the fade color of the header of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color HeaderFadeColor
		{
			get
			{
				return m_HeaderFadeColor;
			}
			set
			{
				m_HeaderFadeColor=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeHeaderFadeColor()
		{
			return m_HeaderFadeColor!=Color.Gray;
		}
		
		
		/// <summary>
		/// Gets or sets the fill style of the header of the control.
		/// </summary>
		[Description("Gets or sets the fill style of the header of the control.")]
		[Editor(typeof(FillStyleEditor),typeof(UITypeEditor))]
		public FillStyle HeaderFillStyle
		{
			get
			{
				return m_HeaderFillStyle;
			}
			set
			{
				m_HeaderFillStyle=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeHeaderFillStyle()
		{
			return m_HeaderFillStyle!=FillStyle.VerticalFading;
		}
		

		
		/// <summary>
		/// Gets or sets the back color of the control.
		/// </summary>
		[Description("Gets or sets the back color of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeBackColor()
		{
			// Color equality compares the stored name as well as ARGB, so a named colour with
			// these same channel values still counts as non-default and is written out.
			return m_BackColor!=Color.FromArgb(239,239,239);
		}
		
		/// <summary>
		/// Gets or sets the fade color of the control.
		/// </summary>
		[Description("Gets or sets the fade color of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor!=Color.CornflowerBlue;
		}
		
		/// <summary>
		/// Gets or sets the border color of the control.
		/// </summary>
		[Description("Gets or sets the border color of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeBorderColor()
		{
			return m_BorderColor!=Color.Gray;
		}

		/// <summary>
		/// Gets or sets the border style of the control.
		/// </summary>
		[Description("Gets or sets the border style of the control."),DefaultValue(BorderStyle.Solid)]
		public BorderStyle BorderStyle
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Gets or sets the back color of selected header of the control.
		/// </summary>
		[Description("Gets or sets the back color of selected header of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectedHeaderBackColor
		{
			get
			{
				return m_HeaderBackColorSelected;
			}
			set
			{
				m_HeaderBackColorSelected=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeSelectedHeaderBackColor()
		{
			return m_HeaderBackColorSelected!=Color.FromArgb(148,179,236);
		}
		
		/// <summary>
		/// Gets or sets the fade color of selected header of the control.
		/// </summary>
		[Description("Gets or sets the fade color of selected header of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectedHeaderFadeColor
		{
			get
			{
				return m_HeaderFadeColorSelected;
			}
			set
			{
				m_HeaderFadeColorSelected=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeSelectedHeaderFadeColor()
		{
			return m_HeaderFadeColorSelected!=Color.CornflowerBlue;
		}

		/// <summary>
		/// Gets or sets the border color of selected header of the control.
		/// </summary>
		[Description("Gets or sets the border color of selected header of the control.")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectedBorderColor
		{
			get
			{
				return m_BorderColorSelected;
			}
			set
			{
				m_BorderColorSelected=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeSelectedBorderColor()
		{
			return m_BorderColorSelected!=Color.RoyalBlue;
		}
		/// <summary>
		/// Gets or sets the border style of selected header of the control.
		/// </summary>
		[Description("Gets or sets the border style of selected header of the control."),DefaultValue(BorderStyle.Solid)]
		public BorderStyle SelectedBorderStyle
		{
			get
			{
				return m_BorderStyleSelected;
			}
			set
			{
				m_BorderStyleSelected=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		/// <summary>
		/// Gets or sets the fill style of selected header of the control.
		/// </summary>
		[Description("Gets or sets the fill style of selected header of the control."),Editor(typeof(FillStyleEditor),typeof(UITypeEditor)),DefaultValue(FillStyle.VerticalFading)]
		public FillStyle SelectedHeaderFillStyle
		{
			get
			{
				return m_HeaderFillStyleSelected;
			}
			set
			{
				m_HeaderFillStyleSelected=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the fill style of the control.
		/// </summary>
		[Description("Gets or sets the fill style of the control."),Editor(typeof(FillStyleEditor),typeof(UITypeEditor)),DefaultValue(FillStyle.Flat)]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		
		
		/// <summary>
		/// Gets or sets the shape style of the control.
		/// </summary>
		[Description("Gets or sets the shape style of the control."),DefaultValue(TabControlTheme.Classic)]
		public TabControlTheme Theme
		{
			get
			{
				return m_Theme;
			}
			set
			{
				m_Theme=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		
			
		/// <summary>
		/// Gets or sets the style of the control's buttons when pages do not fit.
		/// </summary>
		[Description("Gets or sets the style of the control's buttons when pages do not fit.")]		
		public TabButtonStyle TabButtonStyle
		{
			get
			{
				return m_TabButtonStyle;
			}
			set
			{
				// Unhooking the old instance before replacing it stops a replaced style from still
				// raising repaints on this object.
				if(m_TabButtonStyle!=null)
					m_TabButtonStyle.Invalidate-=new EventHandler(OnInvalidate);
				// Assigning a new button style raises no notice itself; only later changes inside
				// it are forwarded.
				m_TabButtonStyle=value;
				if(m_TabButtonStyle!=null)
					m_TabButtonStyle.Invalidate+=new EventHandler(OnInvalidate);
			}
		}
		
		#region IDisposable Members
		/// <summary>
		/// Releases resources.
		/// </summary>
		public void Dispose()
		{
			// After this runs the button style is null, so reading TabButtonStyle returns null
			// until a new one is assigned.
			if(m_TabButtonStyle!=null)
			{
				m_TabButtonStyle.Invalidate-=new EventHandler(OnInvalidate);
				m_TabButtonStyle.Dispose();
				m_TabButtonStyle=null;
			}
		}
		#endregion			
		
	}


	/// <summary>
	/// This class is used internally to format the property grid.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal sealed class TabPageStyleConverter:ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context,Type destinationType)
		{
			if(destinationType==typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo (context,destinationType);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context,System.Globalization.CultureInfo culture,object value,Type destinationType)
		{
			// The type is checked by full name, so a derived style type goes to the base
			// conversion rather than to the parameterless constructor.
			if(destinationType!=typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) || value.GetType().FullName!="ObriRex.EntrySet.Controls.TabControlStyle")
				return base.ConvertTo(context,culture,value,destinationType);

			// Generated code calls only the parameterless constructor. Individual property values
			// are then written as separate assignments, because the descriptor is marked
			// incomplete.
			return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(TabControlStyle).GetConstructor(Type.EmptyTypes),null,false);
		}
		
	}

	

}
