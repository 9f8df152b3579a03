/*
 * Converts a RequiredSignStyle to a small XML string and back, through one shared instance reached
 * via Instance. Serialize writes a single RequiredSignStyle element with Color, Position and Shape
 * attributes. Color is stored as a signed ARGB integer and the two enums are stored by name.
 * Deserialize reads that element back into a new style.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Xml;
using System.Drawing;
using System.IO;

namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization {
	[DesignTimeVisible(false)]
	[ToolboxItem( false )]
	internal class RequiredSignStyleSerializer {
		private static RequiredSignStyleSerializer m_Instance;
		private RequiredSignStyleSerializer() {

		}
		internal string Serialize( RequiredSignStyle style ) {
			MemoryStream ms = new MemoryStream();
			XmlTextWriter xmlWriter = new XmlTextWriter( ms, Encoding.ASCII );
			xmlWriter.Formatting = Formatting.Indented;
			xmlWriter.Indentation = 4;
			xmlWriter.IndentChar = ' ';

			xmlWriter.WriteStartElement( "RequiredSignStyle" );
			// ToArgb packs alpha, red, green and blue into one int, so opaque red is written as
			// -65536.
			xmlWriter.WriteAttributeString( "Color", style.Color.ToArgb().ToString() );
			xmlWriter.WriteAttributeString( "Position", style.Position.ToString() );
			xmlWriter.WriteAttributeString( "Shape", style.Shape.ToString() );
			xmlWriter.WriteFullEndElement();
			xmlWriter.Flush();
			// The writer leaves the stream at its end, so the stream must be rewound or the reader
			// returns an empty string.
			ms.Seek( 0, SeekOrigin.Begin );

			StreamReader sr = new StreamReader( ms );
			return sr.ReadToEnd();
		}

		internal RequiredSignStyle Deserialize( string xml ) {
			RequiredSignStyle sign = new RequiredSignStyle();

			XmlDocument doc = new XmlDocument();
			// With no resolver, external entities and DTDs referenced by the input are not
			// fetched.
			doc.XmlResolver = null;
			doc.LoadXml( xml );

			XmlNode node = doc.GetElementsByTagName( "RequiredSignStyle" )[ 0 ];
			// The list indexer gives null when no such element exists in the document.
			// A missing attribute or an unknown enum name throws instead.
			if( node == null ) return null;

			sign.Color = Color.FromArgb( int.Parse( node.Attributes[ "Color" ].Value.ToString() ) );
			sign.Position = (Position)Enum.Parse( typeof( Position ), node.Attributes[ "Position" ].Value.ToString() );
			sign.Shape = (RequiredSignShape)Enum.Parse( typeof( RequiredSignShape ), node.Attributes[ "Shape" ].Value.ToString() );

			return sign;
		}

		public static RequiredSignStyleSerializer Instance {
			get {
				if( m_Instance == null ) m_Instance = new RequiredSignStyleSerializer();
				return m_Instance;
			}
		}
	}
}
