/*
 * Describes how a required sign looks: its color, shape and position, which start as red, Point
 * and RightSide. Each setter, and Copy, raises InvalidateStyle so listeners can react, and Dispose
 * drops those listeners. The ShouldSerialize methods tell the designer to persist only values that
 * differ from those starting values. The converter has generated code call the parameterless
 * constructor, with the changed properties then written separately.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	[
	Serializable, 
	TypeConverterAttribute(typeof(RequiredSignStyleConverter)), 
	DesignTimeVisible(false), 
	ToolboxItem(false)
	]
	public class RequiredSignStyle : IDisposable
	{
		public RequiredSignStyle()
		{
			m_Color=Color.Red;
			m_Shape=RequiredSignShape.Point;
			m_Position=Position.RightSide;
		}

		Color m_Color;
		RequiredSignShape m_Shape;
		Position m_Position;
		internal bool DesignMode=false;

		internal event EventHandler InvalidateStyle=null;
		/// <summary>
		/// Ignores its arguments and always sends this with EventArgs.Empty. It does nothing when
		/// no listener is attached.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			if(InvalidateStyle!=null)	InvalidateStyle(this,EventArgs.Empty);	
		}


		/// <summary>
		/// Gives empty text, so any display that relies on ToString shows nothing for the style
		/// itself.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Drops the listeners; the style holds nothing else to release.
		/// </summary>
		public void Dispose()
		{
			InvalidateStyle=null;
		}

		/// <summary>
		/// Reads the source through its properties and raises one event after all three fields
		/// change, not one per field. A null style throws NullReferenceException.
		/// </summary>
		public void Copy(RequiredSignStyle style)
		{
			m_Color=style.Color;
			m_Position=style.Position;
			m_Shape=style.Shape;
			OnInvalidateStyle(this,EventArgs.Empty);
		}

		[Description("Gets/Sets required sign color."), Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color Color
		{
			get
			{
				return m_Color;	
			}
			set
			{
				m_Color=value; 
				OnInvalidateStyle(this,EventArgs.Empty);
			}
		}
		/// <summary>
		/// Color.FromArgb(255,0,0) does not equal the named Color.Red, so such a value is still
		/// serialized.
		/// </summary>
		private bool ShouldSerializeColor() 
		{
			return (m_Color!=Color.Red);
		}

		[Description("Gets/Sets required sign shape.")]
		public RequiredSignShape Shape
		{
			get
			{
				return m_Shape;
			}
			set
			{
				m_Shape=value;
				OnInvalidateStyle(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializeShape() 
		{
			return (m_Shape!=RequiredSignShape.Point);
		}

		[Description("Gets/Sets required sign position.")]
		public Position Position
		{
			get
			{
				return m_Position;
			}
			set
			{
				m_Position=value;
				OnInvalidateStyle(this,EventArgs.Empty);
			}
		}
		private bool ShouldSerializePosition() 
		{
			return (m_Position!=Position.RightSide);
		}

	}

	/// <summary>
	/// Type converter for RequiredSignStyle
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class RequiredSignStyleConverter:ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Offering InstanceDescriptor lets code serialization rebuild the style through a
			// constructor call.
			if(destinationType==typeof(InstanceDescriptor)) return true;
			return base.CanConvertTo (context, destinationType);
		}		

		public override object ConvertTo(ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, object value, 
			Type destinationType)
		{
			if(destinationType==null) 
				throw new ArgumentNullException("null argument");
			if(destinationType==typeof(InstanceDescriptor)	)
			{
				// Passing false as isComplete tells the serializer the constructor alone does not
				// restore the object, so property assignments follow it.
				ConstructorInfo ci= typeof(RequiredSignStyle).GetConstructor(Type.EmptyTypes);
				if(ci!=null)
					return new InstanceDescriptor(ci,null,false);
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}		
	}

}
