/*
 * Converts a BackgroundStyle to and from an XML string. Serialize writes a BackgroundStyle element
 * with ImageStyle and WatermarkStyle child elements. Colours are stored as signed ARGB integers
 * and enums by name. Deserialize reads the same attribute names back with int.Parse and
 * Enum.Parse. One shared instance is reached through Instance.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class BackgroundStyleSerializer
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards. The class keeps no other
        /// state, so each call works only on its arguments.
        /// </summary>
        static BackgroundStyleSerializer m_Instance = null;

        public static BackgroundStyleSerializer Instance
        {
            get
            {
                if (BackgroundStyleSerializer.m_Instance == null)
                {
                    BackgroundStyleSerializer.m_Instance = new BackgroundStyleSerializer();
                }
                return BackgroundStyleSerializer.m_Instance;
            }
        }
        /// <summary>
        /// Writes indented XML into a MemoryStream as ASCII, then rewinds the stream and reads it
        /// all back as the returned string. WriteStartDocument is never called, so the string
        /// begins at the BackgroundStyle element with no XML declaration. Colours go through
        /// ToArgb, so opaque white is written as -1 and opaque black as -16777216.
        /// </summary>
        internal string Serialize( BackgroundStyle style)
        {
            MemoryStream ms = new MemoryStream();
            XmlTextWriter xmlTextWriter = new XmlTextWriter( ms, Encoding.ASCII );
            xmlTextWriter.Formatting = Formatting.Indented;
            xmlTextWriter.Indentation = 4;
            xmlTextWriter.IndentChar = ' ';
            //Serialize settings node
            xmlTextWriter.WriteStartElement( "BackgroundStyle" );
            xmlTextWriter.WriteAttributeString( "BackColor", style.BackColor.ToArgb().ToString() );
            xmlTextWriter.WriteAttributeString( "BorderColor", style.BorderColor.ToArgb().ToString() );
            xmlTextWriter.WriteAttributeString( "BorderStyle", style.BorderStyle.ToString() );
            xmlTextWriter.WriteAttributeString( "FadeColor", style.FadeColor.ToArgb().ToString() );
            xmlTextWriter.WriteAttributeString( "FillStyle", style.FillStyle.ToString() );
            //Serialize imagestyle node
            xmlTextWriter.WriteStartElement( "ImageStyle" );
                xmlTextWriter.WriteAttributeString( "Alignment", style.ImageStyle.Alignment.ToString() );
                xmlTextWriter.WriteAttributeString( "IndentX", style.ImageStyle.Indent.X.ToString() );
                xmlTextWriter.WriteAttributeString( "IndentY", style.ImageStyle.Indent.Y.ToString() );
                xmlTextWriter.WriteAttributeString( "Transparency", style.ImageStyle.Transparency.ToString() );
            xmlTextWriter.WriteEndElement();
            //Serialize watermarkstyle node
            xmlTextWriter.WriteStartElement( "WatermarkStyle" );
                xmlTextWriter.WriteAttributeString( "Alignment", style.WatermarkStyle.Alignment.ToString() );
                xmlTextWriter.WriteAttributeString( "Color", style.WatermarkStyle.Color.ToArgb().ToString() );
                xmlTextWriter.WriteAttributeString( "Font", style.WatermarkStyle.Font.ToString() );
            xmlTextWriter.WriteEndElement();

            // Closes BackgroundStyle with an explicit end tag; both child elements were already
            // closed.
            xmlTextWriter.WriteFullEndElement();
            // Flush has to come before the rewind, or text still buffered in the writer would be
            // missing from the stream.
            xmlTextWriter.Flush();
            ms.Seek( 0, SeekOrigin.Begin );
            StreamReader sw = new StreamReader( ms );
            return sw.ReadToEnd();
        }
        /// <summary>
        /// Loads the XML with XmlResolver set to null, so no external resources are resolved during
        /// parsing. It takes the first BackgroundStyle element anywhere in the document and fills a
        /// new style from its attributes. It returns null when no such element exists. A missing
        /// attribute or child, or a number or enum name that fails to parse, ends in an exception.
        /// </summary>
        internal BackgroundStyle Deserialize( string xml)
        {
            BackgroundStyle style = new BackgroundStyle();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml( xml );

            //BackgroundStyle
            XmlNode backgroundStyleNode = xmlDoc.GetElementsByTagName( "BackgroundStyle" )[0];
            if (backgroundStyleNode == null)
                return null;
            // int.Parse accepts the signed values Serialize wrote; for example, -1 becomes the
            // ARGB value of opaque white.
            style.BackColor = Color.FromArgb(int.Parse(backgroundStyleNode.Attributes["BackColor"].Value.ToString()));
            style.BorderColor = Color.FromArgb(int.Parse(backgroundStyleNode.Attributes["BorderColor"].Value.ToString()));
            style.BorderStyle = (BorderStyle)System.Enum.Parse(typeof(BorderStyle), backgroundStyleNode.Attributes["BorderStyle"].Value.ToString());
            style.FadeColor = Color.FromArgb(int.Parse(backgroundStyleNode.Attributes["FadeColor"].Value.ToString()));
            style.FillStyle = (FillStyle)System.Enum.Parse(typeof(FillStyle), backgroundStyleNode.Attributes["FillStyle"].Value.ToString());
            // SelectSingleNode with a bare name looks only at direct children of the
            // BackgroundStyle element.
            XmlNode imageStyleNode = backgroundStyleNode.SelectSingleNode("ImageStyle");
            style.ImageStyle.Alignment = (System.Drawing.ContentAlignment)System.Enum.Parse(typeof(System.Drawing.ContentAlignment), imageStyleNode.Attributes["Alignment"].Value.ToString());
            style.ImageStyle.Indent.X = int.Parse(imageStyleNode.Attributes["IndentX"].Value.ToString());
            style.ImageStyle.Indent.Y = int.Parse(imageStyleNode.Attributes["IndentY"].Value.ToString());
            style.ImageStyle.Transparency = int.Parse(imageStyleNode.Attributes["Transparency"].Value.ToString());
            XmlNode watermarkStyleNode = backgroundStyleNode.SelectSingleNode("WatermarkStyle");
            style.WatermarkStyle.Alignment = (System.Drawing.ContentAlignment)System.Enum.Parse(typeof(System.Drawing.ContentAlignment), watermarkStyleNode.Attributes["Alignment"].Value.ToString());
            style.WatermarkStyle.Color = Color.FromArgb(int.Parse(watermarkStyleNode.Attributes["Color"].Value.ToString()));
           
            return style;
        }
    }
}
