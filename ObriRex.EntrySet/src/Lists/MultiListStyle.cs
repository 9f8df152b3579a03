using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Contains available styles for a multi list.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(MultiListStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class MultiListStyle
	{			
		/// <summary>
		/// Creates a new MultiListStyle
		/// </summary>
		public MultiListStyle()
		{
			// The child styles forward their invalidation through this object, so a nested change
			// reaches the owner.
			m_BackgroundStyle = new MultiListBackgroundStyle();
			m_BackgroundStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
			m_ListStyle = new MultiListListStyle();
			m_ListStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
			m_ActionItemStyle = new MultiListActionItemStyle();
			m_ActionItemStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
		}
		/// <summary>
		/// Returns the description of the MultiListStyle.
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

		private MultiListListStyle m_ListStyle;
		/// <summary>
		/// Gets and sets the style of the item in the list.
		/// </summary>
		[Description("Gets or sets the style of the item in the list.")]
		public MultiListListStyle ListStyle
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

		private MultiListBackgroundStyle m_BackgroundStyle;
		/// <summary>
		/// Gets and sets the style of the background in the list.
		/// </summary>
		[Description("Gets or sets the style of the background in the list.")]
		public MultiListBackgroundStyle BackgroundStyle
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

		private MultiListActionItemStyle m_ActionItemStyle;
		/// <summary>
		/// Gets and sets the style of the action item of the list.
		/// </summary>
		[Description("Gets or sets the style of the action item of the list.")]
		public MultiListActionItemStyle ActionItemStyle
		{
			get {return m_ActionItemStyle;}
			set 
			{
				// Same handler swap as ListStyle, so only the current action item style forwards
				// invalidation.
				if ( m_ActionItemStyle != null )
				{
					m_ActionItemStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				}
				m_ActionItemStyle = value;
				if ( m_ActionItemStyle != null )
				{
					m_ActionItemStyle.OnInvalidate +=new EventHandler(OnInvalidateStyle);
				}
				Invalidate();
			}
		}
	}

	/// <summary>
	/// Lets the designer write a MultiListStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class MultiListStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
											object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Lists.MultiListStyle")
			{
				ConstructorInfo ci = typeof(MultiListStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
