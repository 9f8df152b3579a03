/*
 * Groups the appearance of a Header: font, text and background colours, fill style and one
 * HeaderBorderStyle per edge. The constructor fills in the default look, and SetHeader hands the
 * header to the four borders so that changing either this object or a border repaints it.
 * HeaderStyleConverter serializes it the same way HeaderBorderStyleConverter does, as a new
 * instance followed by the changed properties.
 */
using System; 
using System.ComponentModel; 
using System.ComponentModel.Design; 
using System.ComponentModel.Design.Serialization; 
using System.Drawing; 
using System.Reflection; 
using ObriRex.EntrySet.Common; 
using ObriRex.EntrySet.Design; 
namespace ObriRex.EntrySet.Controls {
 	[ToolboxItem(false),DesignTimeVisible(false),Serializable(),TypeConverter(typeof(HeaderStyleConverter))]public class HeaderStyle  {
		Header m_Header;
		Font m_Font;
		Color m_ForeColor;
		Color m_BackColor;
		Color m_FadeColor;
		FillStyle m_FillStyle;
		HeaderBorderStyle m_BorderLeft;
		HeaderBorderStyle m_BorderRight;
		HeaderBorderStyle m_BorderTop;
		HeaderBorderStyle m_BorderBottom;
		
		/// <summary>
		/// These border defaults differ from HeaderBorderStyle's own: left, right and top are set
		/// to width 0, while the bottom gets width 3 and keeps the colours HeaderBorderStyle starts
		/// with.
		/// </summary>
		public HeaderStyle() {
			
			m_BorderLeft = new HeaderBorderStyle();
			m_BorderRight = new HeaderBorderStyle();
			m_BorderTop = new HeaderBorderStyle();
			m_BorderBottom = new HeaderBorderStyle();
			m_BorderLeft.FadeColor = Color.FromArgb(160,191,245);
			m_BorderLeft.LineColor = Color.FromArgb(160,191,245);
			m_BorderLeft.Width = 0;
			m_BorderRight.FadeColor = Color.FromArgb(160,191,245);
			m_BorderRight.LineColor = Color.FromArgb(158,190,245);
			m_BorderRight.Width = 0;
			m_BorderTop.FadeColor = Color.FromArgb(160,191,245);
			m_BorderTop.LineColor = Color.FromArgb(158,190,245);
			m_BorderTop.Width = 0;
			m_BorderBottom.Width = 3;
			m_ForeColor = Color.White;
			m_BackColor = Color.FromArgb(0,111,215);
			m_FadeColor = Color.FromArgb(0,51,102);
			m_FillStyle = FillStyle.Gradient;
			m_Font = new Font("Verdana",12.75F,FontStyle.Bold,GraphicsUnit.Point,238);
			}
		/// <summary>
		/// Only the borders held at call time receive the header, so a border assigned afterwards
		/// through a Border setter repaints the header only if SetHeader is called again.
		/// </summary>
		internal void SetHeader(Header header) {
			m_Header = header;
			m_BorderLeft.SetHeader(header);
			m_BorderRight.SetHeader(header);
			m_BorderTop.SetHeader(header);
			m_BorderBottom.SetHeader(header);
			}
		/// <summary>
		/// Before SetHeader runs, the setters only store their value, which lets a template build a
		/// style without repainting anything.
		/// </summary>
		void Invalidate() {
			if(m_Header == null)
				return;
			m_Header.Invalidate();
			}
		
		public override string ToString() {
			return string.Empty;
			}
		
		public Font Font {
			get {
				return m_Font;
				}
			set {
				m_Font = value;
				Invalidate();
				}
			}
		
		public HeaderBorderStyle BorderLeft {
			
			get {
				return m_BorderLeft;
				}
			set {
				m_BorderLeft = value;
				Invalidate();
				}
			}
		
		public HeaderBorderStyle BorderRight {
			
			get {
				return m_BorderRight;
				}
			set {
				m_BorderRight = value;
				Invalidate();
				}
			}
		
		public HeaderBorderStyle BorderTop {
			
			get {
				return m_BorderTop;
				}
			set {
				m_BorderTop = value;
				Invalidate();
				}
			}
		
		public HeaderBorderStyle BorderBottom {
			
			get {
				return m_BorderBottom;
				}
			set {
				m_BorderBottom = value;
				Invalidate();
				}
			}
		
		/// <summary>
		/// The DefaultValue matches the constructor's Gradient, so the fill style is written only
		/// after it has been changed.
		/// </summary>
		[DefaultValue(FillStyle.Gradient), Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]public FillStyle FillStyle {
			get {
				return m_FillStyle;
				}
			set {
				m_FillStyle = value;
				Invalidate();
				}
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
		
		/// <summary>
		/// Each ShouldSerialize method compares against the colour the constructor sets, so only
		/// colours changed from that default are written.
		/// </summary>
		bool ShouldSerializeFadeColor() {
			return m_FadeColor != Color.FromArgb(0,51,102);
			}
		
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]public Color BackColor {
			get {
				return m_BackColor;
				}
			set {
				m_BackColor = value;
				Invalidate();
				}
			}
		
		bool ShouldSerializeBackColor() {
			return m_BackColor != Color.FromArgb(0,111,215);
			}
		
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]public Color ForeColor {
			get {
				return m_ForeColor;
				}
			set {
				m_ForeColor = value;
				Invalidate();
				}
			}
		
		bool ShouldSerializeForeColor() {
			return m_ForeColor != Color.White;
			}
		}
	
	[ToolboxItem(false), DesignTimeVisible(false)]internal sealed class HeaderStyleConverter : ExpandableObjectConverter {
		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			
			if(destinationType == typeof(InstanceDescriptor)) {
				
				return true;
				}
			
			return base.CanConvertTo(context, destinationType);
			}
		
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			
			if(destinationType == null) {
				
				throw new ArgumentNullException("null argument");
				}
			
			if(destinationType == typeof(InstanceDescriptor)) {
				
ConstructorInfo ci = typeof(HeaderStyle).GetConstructor(Type.EmptyTypes); 
				
				if(ci != null) {
					
					// With isComplete false, the serializer follows the constructor call with
					// assignments for the changed properties.
					return new InstanceDescriptor(ci, null, false);
					}
				}
			
			return base.ConvertTo(context, culture, value, destinationType);
			}
		}
	}
