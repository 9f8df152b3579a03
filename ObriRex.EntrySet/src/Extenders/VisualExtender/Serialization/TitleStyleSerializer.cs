/*
 * Converts a TitleStyle to and from an XML string through one lazily created, shared instance.
 * Serialize writes a TitleStyle element whose attributes hold the style's values, with a nested
 * TitleStrip element for the strip settings. Deserialize loads such a string and copies the
 * alignment, colors, fill style, indent and strip settings onto a new TitleStyle. Colors travel as
 * signed ARGB integers and enums as their names.
 */
using System;
using System.ComponentModel.Design;
using System.Xml;
using System.IO;

namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization
{
	/// <summary>
	/// Summary description for TitleStyleSerializer.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class TitleStyleSerializer 
	{
		private static TitleStyleSerializer m_Instance;

		private TitleStyleSerializer()
		{
			
		}

		internal string Serialize(TitleStyle style)
		{
			//serialization
			System.IO.MemoryStream  memStrm = new System.IO.MemoryStream();
			// ASCII encoding turns any non-ASCII character, for example in a font name, into a
			// question mark. No XML declaration is written because WriteStartDocument is never
			// called.
			XmlTextWriter writer = new XmlTextWriter(memStrm, System.Text.Encoding.ASCII);
			writer.Formatting = Formatting.Indented;
			writer.Indentation = 4;
			writer.IndentChar = ' ';

			writer.WriteStartElement("TitleStyle");
            writer.WriteAttributeString("Alignment", style.Alignment.ToString());
            // ToArgb packs alpha, red, green and blue into one signed int. So opaque white is
            // written as -1, and Int32.Parse reads it back to the same value.
            writer.WriteAttributeString("BackColor", style.BackColor.ToArgb().ToString());
			writer.WriteAttributeString("FadeColor", style.FadeColor.ToArgb().ToString());
			writer.WriteAttributeString("FillStyle", style.FillStyle.ToString());
			writer.WriteAttributeString("IndentX", style.Indent.X.ToString());
			writer.WriteAttributeString("IndentY", style.Indent.Y.ToString());
			writer.WriteAttributeString("SubtitleColor", style.SubtitleColor.ToArgb().ToString());
			writer.WriteAttributeString("SubtitleFont", style.SubtitleFont.ToString());
			writer.WriteAttributeString("TitleColor", style.TitleColor.ToArgb().ToString());
			writer.WriteAttributeString("TitleFont", style.TitleFont.ToString());

			//titlestrip
			writer.WriteStartElement("TitleStrip");
			writer.WriteAttributeString("Alignment", style.TitleStrip.Alignment.ToString());
			writer.WriteAttributeString("BackColor", style.TitleStrip.BackColor.ToArgb().ToString());
			writer.WriteAttributeString("FadeColor", style.TitleStrip.FadeColor.ToArgb().ToString());
			writer.WriteAttributeString("FillStyle", style.TitleStrip.FillStyle.ToString());
			writer.WriteAttributeString("Size", style.TitleStrip.Size.ToString());
			

			// Closes TitleStrip, which has no content and is written as a self-closing tag.
			// WriteFullEndElement then closes TitleStyle with an explicit end tag.
			writer.WriteEndElement();

			writer.WriteFullEndElement();
			// Flush pushes buffered output into the stream, and the seek rewinds it; without them
			// the reader would get an incomplete or empty string.
			writer.Flush();
			memStrm.Seek(0, SeekOrigin.Begin);
			System.IO.StreamReader textReader = new StreamReader(memStrm); 
			return textReader.ReadToEnd();
		}

		internal TitleStyle Deserialize(string xml)
		{		
			//deserialization
			
			TitleStyle style = new TitleStyle();

			XmlDocument doc = new XmlDocument();
			// With no resolver, loading does not fetch external DTDs or entities that the string
			// refers to.
			doc.XmlResolver = null;
			doc.LoadXml(xml);

			// This searches the whole document, so it finds TitleStyle as the root element, as
			// Serialize writes it, or nested inside some other root element; indexing an empty
			// node list gives null.
			XmlNode node = doc.GetElementsByTagName("TitleStyle")[0];

			if(node == null)
			{
				return null;
			}

			// A missing attribute makes Attributes[...] null and throws NullReferenceException. An
			// unknown enum name throws from Enum.Parse, and a non-integer throws from Int32.Parse.
			style.Alignment = (System.Drawing.ContentAlignment)System.Enum.Parse(typeof(System.Drawing.ContentAlignment), node.Attributes["Alignment"].Value.ToString());
			style.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(node.Attributes["BackColor"].Value.ToString()));
			style.FadeColor = System.Drawing.Color.FromArgb(Int32.Parse(node.Attributes["FadeColor"].Value.ToString()));
			style.FillStyle = (ObriRex.EntrySet.FillStyle)System.Enum.Parse(typeof(ObriRex.EntrySet.FillStyle), node.Attributes["FillStyle"].Value.ToString());
			style.Indent.X = Int32.Parse(node.Attributes["IndentX"].Value.ToString());
			style.Indent.Y = Int32.Parse(node.Attributes["IndentY"].Value.ToString());
			style.SubtitleColor = System.Drawing.Color.FromArgb(Int32.Parse(node.Attributes["SubtitleColor"].Value.ToString()));
			style.TitleColor = System.Drawing.Color.FromArgb(Int32.Parse(node.Attributes["TitleColor"].Value.ToString()));

			//read out the titlestrip
			XmlNode child = node.SelectSingleNode("TitleStrip");

			// SelectSingleNode searches only the direct children of TitleStyle; if no TitleStrip
			// is there, child is null and this line throws.
			style.TitleStrip.Alignment = (TitleStripAlignment)System.Enum.Parse(typeof(TitleStripAlignment), child.Attributes["Alignment"].Value.ToString());
			style.TitleStrip.BackColor = System.Drawing.Color.FromArgb(Int32.Parse(child.Attributes["BackColor"].Value.ToString()));
			style.TitleStrip.FadeColor = System.Drawing.Color.FromArgb(Int32.Parse(child.Attributes["FadeColor"].Value.ToString()));
				style.TitleStrip.FillStyle = (FillStyle)System.Enum.Parse(typeof(FillStyle), child.Attributes["FillStyle"].Value.ToString());
			style.TitleStrip.Size = Int32.Parse(child.Attributes["Size"].Value.ToString());
			
			return style;
		}



		public static TitleStyleSerializer Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new TitleStyleSerializer();
				}
				return m_Instance;
			}
		}
	}
}
