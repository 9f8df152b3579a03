/*
 * Turns a CaptionStyle into an indented XML string and builds a CaptionStyle back from such a
 * string. Serialize writes a CaptionStyle root with four child elements, Default, Disabled, Focus
 * and Hover. Each child holds one sub-style: colors as signed ARGB integers, and enum values and
 * the font as their ToString text. Deserialize finds the same four elements by name and parses the
 * color and enum attributes into a new CaptionStyle, so element and attribute names in both
 * methods must match. Callers reach the class only through the lazily created Instance property,
 * because the constructor is private.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Text;
using System.ComponentModel;


namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization
{
	/// <summary>
	/// Summary description for CaptionStyleSerializer.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class CaptionStyleSerializer
	{
		/// <summary>
		/// Holds the one serializer that Instance hands out; it stays null until that property is
		/// first read.
		/// </summary>
		private static CaptionStyleSerializer m_Instance = null;

		/// <summary>
		/// Private, so instances can only come from Instance.
		/// </summary>
		private CaptionStyleSerializer()
		{
			
		}
		/// <summary>
		/// Builds the XML in memory and returns it as a string. Colors go through ToArgb, so
		/// Color.Red becomes the attribute value -65536 (0xFFFF0000 read as a signed int), and
		/// Deserialize passes that number back to Color.FromArgb. Throws if style, any of its four
		/// sub-styles or a sub-style's Font is null, since each is dereferenced.
		/// </summary>
		internal string Serialize(CaptionStyle style)
		{
			MemoryStream ms = new MemoryStream();
			// No WriteStartDocument call is made, so the output starts at the root element with no
			// XML declaration.
			XmlTextWriter writer = new XmlTextWriter(ms, Encoding.ASCII);
			writer.Formatting = Formatting.Indented;
			writer.Indentation = 4;
			// Character 32 is a space, giving four-space indentation.
			writer.IndentChar = (char)(32);

			writer.WriteStartElement("CaptionStyle");

			writer.WriteStartElement("Default");
			// ToArgb packs alpha, red, green and blue into one int. Opaque colors come out
			// negative because alpha 255 sets the sign bit.
			writer.WriteAttributeString("BackColor", style.DefaultStyle.BackColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderColor", style.DefaultStyle.BorderColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderStyle", style.DefaultStyle.BorderStyle.ToString());
			writer.WriteAttributeString("FadeColor", style.DefaultStyle.FadeColor.ToArgb().ToString());
			writer.WriteAttributeString("FillStyle", style.DefaultStyle.FillStyle.ToString());
			// Font is written as its ToString text rather than as a number.
			writer.WriteAttributeString("Font", style.DefaultStyle.Font.ToString());
			writer.WriteAttributeString("ForeColor", style.DefaultStyle.ForeColor.ToArgb().ToString());
			writer.WriteAttributeString("Shape", style.DefaultStyle.Shape.ToString());
			writer.WriteAttributeString("UnderlineColor", style.DefaultStyle.UnderlineColor.ToArgb().ToString());
			writer.WriteAttributeString("UnderlineStyle", style.DefaultStyle.UnderlineStyle.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("Disabled");
			writer.WriteAttributeString("BackColor", style.DisabledStyle.BackColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderColor", style.DisabledStyle.BorderColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderStyle", style.DisabledStyle.BorderStyle.ToString());
			writer.WriteAttributeString("FadeColor", style.DisabledStyle.FadeColor.ToArgb().ToString());
			writer.WriteAttributeString("FillStyle", style.DisabledStyle.FillStyle.ToString());
			writer.WriteAttributeString("Font", style.DisabledStyle.Font.ToString());
			writer.WriteAttributeString("ForeColor", style.DisabledStyle.ForeColor.ToArgb().ToString());
			writer.WriteAttributeString("Shape", style.DisabledStyle.Shape.ToString());
			writer.WriteAttributeString("UnderlineColor", style.DisabledStyle.UnderlineColor.ToArgb().ToString());
			writer.WriteAttributeString("UnderlineStyle", style.DisabledStyle.UnderlineStyle.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("Focus");
			writer.WriteAttributeString("BackColor", style.FocusStyle.BackColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderColor", style.FocusStyle.BorderColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderStyle", style.FocusStyle.BorderStyle.ToString());
			writer.WriteAttributeString("FadeColor", style.FocusStyle.FadeColor.ToArgb().ToString());
			writer.WriteAttributeString("FillStyle", style.FocusStyle.FillStyle.ToString());
			writer.WriteAttributeString("Font", style.FocusStyle.Font.ToString());
			writer.WriteAttributeString("ForeColor", style.FocusStyle.ForeColor.ToArgb().ToString());
			writer.WriteAttributeString("Shape", style.FocusStyle.Shape.ToString());
			writer.WriteAttributeString("UnderlineColor", style.FocusStyle.UnderlineColor.ToArgb().ToString());
			writer.WriteAttributeString("UnderlineStyle", style.FocusStyle.UnderlineStyle.ToString());
			writer.WriteEndElement();
		
			writer.WriteStartElement("Hover");
			writer.WriteAttributeString("BackColor", style.HoverStyle.BackColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderColor", style.HoverStyle.BorderColor.ToArgb().ToString());
			writer.WriteAttributeString("BorderStyle", style.HoverStyle.BorderStyle.ToString());
			writer.WriteAttributeString("FadeColor", style.HoverStyle.FadeColor.ToArgb().ToString());
			writer.WriteAttributeString("FillStyle", style.HoverStyle.FillStyle.ToString());
			writer.WriteAttributeString("Font", style.HoverStyle.Font.ToString());
			writer.WriteAttributeString("ForeColor", style.HoverStyle.ForeColor.ToArgb().ToString());
			writer.WriteAttributeString("Shape", style.HoverStyle.Shape.ToString());
			writer.WriteAttributeString("UnderlineColor", style.HoverStyle.UnderlineColor.ToArgb().ToString());
			writer.WriteAttributeString("UnderlineStyle", style.HoverStyle.UnderlineStyle.ToString());
			writer.WriteEndElement();

			writer.WriteFullEndElement();

			// Flush pushes the writer's buffered text into the MemoryStream; without it the end of
			// the document could be missing from the stream.
			writer.Flush();

			// Writing left the position at the end, where ReadToEnd would return an empty string,
			// so the stream is rewound first.
			ms.Seek(0 , System.IO.SeekOrigin.Begin);
			// ASCII output is also valid UTF-8, which is what StreamReader assumes when there is
			// no byte order mark.
			StreamReader reader = new StreamReader(ms);
			return reader.ReadToEnd();
		}
		/// <summary>
		/// Parses XML shaped like Serialize's output into a new CaptionStyle, whose four sub-styles
		/// must already exist after construction because their properties are set directly. A
		/// missing element or attribute causes a NullReferenceException, a malformed number a
		/// FormatException from Int32.Parse, and an unknown enum name an ArgumentException from
		/// Enum.Parse.
		/// </summary>
		internal CaptionStyle Deserialize(string xml)
		{
			CaptionStyle style = new CaptionStyle();
			XmlDocument doc = new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities that the input
			// refers to.
			doc.XmlResolver = null;

			doc.LoadXml(xml);
			// Takes the first CaptionStyle element anywhere in the document. If there is none, the
			// indexer yields null and the next SelectSingleNode call throws.
			XmlNode captionStyle = doc.GetElementsByTagName("CaptionStyle")[0];

			// A bare name matches only direct child elements of the root; if several share the
			// name, the first is used.
			XmlNode node = captionStyle.SelectSingleNode("Default");
			// Reverses ToArgb: the attribute -65536 parses to that int, and FromArgb rebuilds an
			// opaque red with alpha 255.
			style.DefaultStyle.BackColor = Color.FromArgb(Int32.Parse(node.Attributes["BackColor"].Value.ToString()));
			style.DefaultStyle.BorderColor = Color.FromArgb(Int32.Parse(node.Attributes["BorderColor"].Value.ToString()));
			// Enum.Parse is case-sensitive here and expects the names that Serialize wrote with
			// ToString.
			style.DefaultStyle.BorderStyle = (BorderStyle)System.Enum.Parse(typeof(BorderStyle), node.Attributes["BorderStyle"].Value.ToString());
			style.DefaultStyle.FadeColor = Color.FromArgb(Int32.Parse(node.Attributes["FadeColor"].Value.ToString()));
			style.DefaultStyle.FillStyle = (FillStyle)System.Enum.Parse(typeof(FillStyle), node.Attributes["FillStyle"].Value.ToString());
			style.DefaultStyle.ForeColor = Color.FromArgb(Int32.Parse(node.Attributes["ForeColor"].Value.ToString()));
			style.DefaultStyle.Shape = (Shape)System.Enum.Parse(typeof(Shape), node.Attributes["Shape"].Value.ToString());
			style.DefaultStyle.UnderlineColor = Color.FromArgb(Int32.Parse(node.Attributes["UnderlineColor"].Value.ToString()));
			style.DefaultStyle.UnderlineStyle = (UnderlineStyle)System.Enum.Parse(typeof(UnderlineStyle), node.Attributes["UnderlineStyle"].Value.ToString());

			// The Disabled, Focus and Hover blocks repeat the Default pattern, reusing the node
			// variable.
			node = captionStyle.SelectSingleNode("Disabled");
			style.DisabledStyle.BackColor = Color.FromArgb(Int32.Parse(node.Attributes["BackColor"].Value.ToString()));
			style.DisabledStyle.BorderColor = Color.FromArgb(Int32.Parse(node.Attributes["BorderColor"].Value.ToString()));
			style.DisabledStyle.BorderStyle = (BorderStyle)System.Enum.Parse(typeof(BorderStyle), node.Attributes["BorderStyle"].Value.ToString());
			style.DisabledStyle.FadeColor = Color.FromArgb(Int32.Parse(node.Attributes["FadeColor"].Value.ToString()));
			style.DisabledStyle.FillStyle = (FillStyle)System.Enum.Parse(typeof(FillStyle), node.Attributes["FillStyle"].Value.ToString());
			style.DisabledStyle.ForeColor = Color.FromArgb(Int32.Parse(node.Attributes["ForeColor"].Value.ToString()));
			style.DisabledStyle.Shape = (Shape)System.Enum.Parse(typeof(Shape), node.Attributes["Shape"].Value.ToString());
			style.DisabledStyle.UnderlineColor = Color.FromArgb(Int32.Parse(node.Attributes["UnderlineColor"].Value.ToString()));
			style.DisabledStyle.UnderlineStyle = (UnderlineStyle)System.Enum.Parse(typeof(UnderlineStyle), node.Attributes["UnderlineStyle"].Value.ToString());

			node = captionStyle.SelectSingleNode("Focus");
			style.FocusStyle.BackColor = Color.FromArgb(Int32.Parse(node.Attributes["BackColor"].Value.ToString()));
			style.FocusStyle.BorderColor = Color.FromArgb(Int32.Parse(node.Attributes["BorderColor"].Value.ToString()));
			style.FocusStyle.BorderStyle = (BorderStyle)System.Enum.Parse(typeof(BorderStyle), node.Attributes["BorderStyle"].Value.ToString());
			style.FocusStyle.FadeColor = Color.FromArgb(Int32.Parse(node.Attributes["FadeColor"].Value.ToString()));
			style.FocusStyle.FillStyle = (FillStyle)System.Enum.Parse(typeof(FillStyle), node.Attributes["FillStyle"].Value.ToString());
			style.FocusStyle.ForeColor = Color.FromArgb(Int32.Parse(node.Attributes["ForeColor"].Value.ToString()));
			style.FocusStyle.Shape = (Shape)System.Enum.Parse(typeof(Shape), node.Attributes["Shape"].Value.ToString());
			style.FocusStyle.UnderlineColor = Color.FromArgb(Int32.Parse(node.Attributes["UnderlineColor"].Value.ToString()));
			style.FocusStyle.UnderlineStyle = (UnderlineStyle)System.Enum.Parse(typeof(UnderlineStyle), node.Attributes["UnderlineStyle"].Value.ToString());

			node = captionStyle.SelectSingleNode("Hover");
			style.HoverStyle.BackColor = Color.FromArgb(Int32.Parse(node.Attributes["BackColor"].Value.ToString()));
			style.HoverStyle.BorderColor = Color.FromArgb(Int32.Parse(node.Attributes["BorderColor"].Value.ToString()));
			style.HoverStyle.BorderStyle = (BorderStyle)System.Enum.Parse(typeof(BorderStyle), node.Attributes["BorderStyle"].Value.ToString());
			style.HoverStyle.FadeColor = Color.FromArgb(Int32.Parse(node.Attributes["FadeColor"].Value.ToString()));
			style.HoverStyle.FillStyle = (FillStyle)System.Enum.Parse(typeof(FillStyle), node.Attributes["FillStyle"].Value.ToString());
			style.HoverStyle.ForeColor = Color.FromArgb(Int32.Parse(node.Attributes["ForeColor"].Value.ToString()));
			style.HoverStyle.Shape = (Shape)System.Enum.Parse(typeof(Shape), node.Attributes["Shape"].Value.ToString());
			style.HoverStyle.UnderlineColor = Color.FromArgb(Int32.Parse(node.Attributes["UnderlineColor"].Value.ToString()));
			style.HoverStyle.UnderlineStyle = (UnderlineStyle)System.Enum.Parse(typeof(UnderlineStyle), node.Attributes["UnderlineStyle"].Value.ToString());

			return style;
		}
		/// <summary>
		/// Creates the serializer on first access and returns that same object on every later call.
		/// </summary>
		public static CaptionStyleSerializer Instance
		{
			get
			{
				if(m_Instance == null)
				{
					m_Instance = new CaptionStyleSerializer();
				}
				return m_Instance;
			}
		}
	}
}
