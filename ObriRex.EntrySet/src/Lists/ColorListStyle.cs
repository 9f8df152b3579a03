using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Contains available styles for a list box.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ColorListStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class ColorListStyle
	{			
		/// <summary>
		/// Creates a new ColorListStyle
		/// </summary>
		public ColorListStyle()
		{
			// The child styles forward their invalidation through this object, so a nested change
			// reaches the owner.
			m_BackgroundStyle = new ColorListBackgroundStyle();
			m_BackgroundStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
			m_ListStyle = new ColorListListStyle();
			m_ListStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
		}
		/// <summary>
		/// Returns the description of the ColorListStyle.
		/// </summary>
		/// <returns>String</returns>
		public override string ToString() 
		{
			// Empty so the property grid shows no summary text for this object.
			return string.Empty;
		}
		/// <summary>
		/// Occurs when styles need to be invalidated.
		/// </summary>
		internal event EventHandler OnInvalidate;		
		private void Invalidate()
		{
			if ( OnInvalidate != null )
			{
				OnInvalidate(this,EventArgs.Empty);
			}
		}
		private void OnInvalidateStyle(Object sender, EventArgs e)
		{
			Invalidate();
		}

		private ColorListListStyle m_ListStyle;
		/// <summary>
		/// Gets and sets the style of the item in the list.
		/// </summary>
		[Description("Gets or sets the style of the item in the list.")]
		public ColorListListStyle ListStyle
		{
			get {return m_ListStyle;}
			set 
			{
				// Unsubscribes from the old style before replacing it so a detached style no
				// longer triggers repaints; a null value is allowed.
				if ( m_ListStyle != null )
				{
					m_ListStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				}
				m_ListStyle = value;
				if ( m_ListStyle != null )
				{
					m_ListStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
				}
				Invalidate();
			}
		}

		private ColorListBackgroundStyle m_BackgroundStyle;
		/// <summary>
		/// Gets and sets the style of the background in the list.
		/// </summary>
		[Description("Gets or sets the style of the background in the list.")]
		public ColorListBackgroundStyle BackgroundStyle
		{
			get {return m_BackgroundStyle;}
			set 
			{
				// Same handler swap as ListStyle, so only the current background style forwards
				// invalidation.
				if ( m_BackgroundStyle != null )
				{
					m_BackgroundStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				}
				m_BackgroundStyle = value;
				if ( m_BackgroundStyle != null )
				{
					m_BackgroundStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
				}
				Invalidate();
			}
		}
	}
}
