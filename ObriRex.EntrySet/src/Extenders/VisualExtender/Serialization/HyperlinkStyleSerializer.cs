/*
 * Converts a HyperlinkStyle to and from a small XML string holding one HyperlinkStyle element with
 * Color, HoverColor and LinkBehavior attributes. Colors are stored as signed ARGB integers and the
 * behavior as its enum name, and Deserialize rebuilds the values that Serialize wrote. The private
 * constructor leaves Instance as the only way to obtain a serializer.
 */
namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization
{
    using System;
    using System.Xml;
    using System.IO;
    using System.Drawing;
    using System.ComponentModel;

    [DesignTimeVisible(false), ToolboxItem(false)]
    class HyperlinkStyleSerializer
    {
        #region Constructor
        HyperlinkStyleSerializer()
        {

        }
        #endregion

        #region Methods
        internal string Serialize(HyperlinkStyle style)
        {
            MemoryStream stream = new MemoryStream();
            XmlTextWriter xml = new XmlTextWriter(stream, System.Text.Encoding.ASCII);

            xml.Formatting = Formatting.Indented;
            xml.Indentation = 4;
            xml.IndentChar = ' ';
            xml.WriteStartElement("HyperlinkStyle");

            // ToArgb gives a signed int, so opaque colors become negative: opaque red, 0xFFFF0000,
            // is written as -65536.
            xml.WriteAttributeString("Color", style.Color.ToArgb().ToString());
            xml.WriteAttributeString("HoverColor", style.HoverColor.ToArgb().ToString());
            xml.WriteAttributeString("LinkBehavior", style.LinkBehavior.ToString());

            xml.WriteFullEndElement();

            // Flush pushes the writer's buffered text into the stream before rewinding. Without
            // it, the reader could see an empty or partial string.
            xml.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }

        internal HyperlinkStyle Deserialize(string xml)
        {
            HyperlinkStyle style = new HyperlinkStyle();

            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the input are not fetched.
            document.XmlResolver = null;
            document.LoadXml(xml);

            // GetElementsByTagName on the document searches the whole tree, so a root element that
            // is itself HyperlinkStyle matches. With no match the indexer gives null.
            XmlNode node = document.GetElementsByTagName("HyperlinkStyle")[0];

            if (null == node)
                return null;

            // A missing attribute makes the indexer return null and this line throw. A non-numeric
            // value makes Int32.Parse throw FormatException.
            style.Color = Color.FromArgb (Int32.Parse (node.Attributes["Color"].Value.ToString ()));
            style.HoverColor = Color.FromArgb (Int32.Parse (node.Attributes["HoverColor"].Value.ToString ()));
            // Enum.Parse here is case-sensitive and throws ArgumentException for a name that is
            // not a HyperlinkBehavior member.
            style.LinkBehavior = (HyperlinkBehavior)Enum.Parse(typeof (HyperlinkBehavior), node.Attributes["LinkBehavior"].Value.ToString());
            return style;
        }
        #endregion

        #region Properties
        static HyperlinkStyleSerializer m_Instance;
        
        public static HyperlinkStyleSerializer Instance
        {
            get
            {                
                // Created on first access and reused on every later call.
                if (null == m_Instance)
                {
                    m_Instance = new HyperlinkStyleSerializer();
                }
                return m_Instance;
            }
        }
        #endregion
    }
}
