/*
 * Holds the settings for one edge of a Header's border: width, line style, fading and two colours.
 * Each property setter repaints the owning header once SetHeader has attached one, and only stores
 * the value while none is attached. HeaderBorderStyleConverter lets the properties window expand
 * the object and lets the designer serialize it as a parameterless construction followed by
 * property assignments.
 */
using System; 
using System.ComponentModel; 
using System.Drawing; 
using ObriRex.EntrySet.Design; 

namespace ObriRex.EntrySet.Controls {
	
	[Serializable(),TypeConverter(typeof(HeaderBorderStyleConverter)),ToolboxItem(false),DesignTimeVisible(false)]public class HeaderBorderStyle {
		
		Header m_Header;
		int m_Width = 1;
		HeaderLineStyle m_LineStyle = HeaderLineStyle.Simple;
		HeaderBorderFading m_Fading = HeaderBorderFading.None;
		Color m_FadeColor = Color.FromArgb(255,224,192);
		Color m_LineColor = Color.FromArgb(255,192,128);
		
		public HeaderBorderStyle() {}
		
		/// <summary>
		/// Records the header to repaint; HeaderStyle.SetHeader calls this for each of its four
		/// borders.
		/// </summary>
		internal void SetHeader(Header header) {
			
			m_Header = header;
			}
		void Invalidate() {
			
			if(m_Header == null) {
				
				return;
				}
			
			m_Header.Invalidate();
			}
		
		/// <summary>
		/// An empty string leaves the collapsed row in the properties window blank, while the
		/// expanded sub-properties show the values.
		/// </summary>
		public override string ToString() {
			return string.Empty;
			}
		
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]public Color LineColor {
			
			get {
				
				return m_LineColor;
				}
			set {
				
				m_LineColor = value;
				Invalidate();
				}
			}
		/// <summary>
		/// Found by the designer through the ShouldSerialize naming pattern; the colour is written
		/// only when it differs from the field's initial value, and FadeColor below works the same
		/// way.
		/// </summary>
		bool ShouldSerializeLineColor() {
			
			return m_LineColor != Color.FromArgb(255,192,128);
			}
		
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]public Color FadeColor {
			
			get {
				
				return m_FadeColor;
				}
			set {
				
				m_FadeColor = value;
				Invalidate();
				}
			}
		bool ShouldSerializeFadeColor() {
			
			return m_FadeColor != Color.FromArgb(255,224,192);
			}
		
		[DefaultValue(HeaderBorderFading.None)]public HeaderBorderFading Fading {
			
			get {
				
				return m_Fading;
				}
			set {
				
				m_Fading = value;
				Invalidate();
				}
			}
		internal int FadingSize {
			
			get {
				
				switch(m_Fading) {
					
					case HeaderBorderFading.FadeInwards:
						
						return 0;
						
					case HeaderBorderFading.FadeOutwards:
						
						return 0;
						}
				
				return 0;
				}
			}
		
		[DefaultValue(HeaderLineStyle.Simple)]public HeaderLineStyle LineStyle {
			
			get {
				
				return m_LineStyle;
				}
			set {
				
				m_LineStyle = value;
				Invalidate();
				}
			}
		
		[DefaultValue(1)]public int Width {
			
			get {
				
				return m_Width;
				}
			set {
				
				m_Width = value;
				Invalidate();
				}
			}
		}
	
	/// <summary>
	/// Supplying an InstanceDescriptor is what lets the code serializer emit this object as a
	/// constructor call.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]internal sealed class HeaderBorderStyleConverter : ExpandableObjectConverter {
		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
				
				return true;
				}
			
			return base.CanConvertTo(context, destinationType);
			}
		
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			
			if(destinationType == null) {
				
				throw new ArgumentNullException("null argument");
				}
			
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
				
				System.Type type = typeof(HeaderBorderStyle); 
				System.Reflection.ConstructorInfo constructorInfo; 
				constructorInfo = type.GetConstructor(new System.Type[] {});
				
				if(constructorInfo != null) {
					
					// With isComplete false, the serializer does not treat the constructor call as
					// enough and also writes the properties that differ from their defaults.
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructorInfo, new object[] {}, false);
					}
				
				}
			
			return base.ConvertTo(context, culture, value, destinationType);
			}
		}
	}
