/*
 * Converts Flag and Shadow values to single-element XML strings and back, for copying styles in
 * the designer. Each serializer has a private constructor and is reached through a static
 * Instance, which is created the first time it is read. Serialize writes the attributes with an
 * indented ASCII XmlTextWriter into a MemoryStream, rewinds the stream and reads the text back.
 * Deserialize loads the text with no resolver, takes the first element of the expected name and
 * parses its attributes into a new object.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Xml;
using System.Drawing;
using System.IO;

namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization
{
	/// <summary>
	/// Writes a Flag as one Flag element and reads it back, as the other style serializers of
	/// this folder do; used by the designer's copy and paste of styles.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem( false )]
	internal class FlagSerializer {
		/// <summary>
		/// Stays null until Instance is first read.
		/// </summary>
		private static FlagSerializer m_Instance;
		private FlagSerializer() {
		}

		internal string Serialize( Flag flag ) {
			MemoryStream ms = new MemoryStream();
			XmlTextWriter xmlWriter = new XmlTextWriter( ms, Encoding.ASCII );
			xmlWriter.Formatting = Formatting.Indented;
			xmlWriter.Indentation = 4;
			xmlWriter.IndentChar = ' ';

			xmlWriter.WriteStartElement( "Flag" );
			xmlWriter.WriteAttributeString( "Color", flag.Color.ToArgb().ToString() );
			xmlWriter.WriteAttributeString( "Shape", flag.Shape.ToString() );
			xmlWriter.WriteFullEndElement();
			xmlWriter.Flush();
			// Without rewinding, the reader would start at the end of the stream and return an
			// empty string.
			ms.Seek( 0, SeekOrigin.Begin );

			StreamReader sr = new StreamReader( ms );
			return sr.ReadToEnd();
		}

		internal Flag Deserialize( string xml ) {
			Flag flag = new Flag();

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml( xml );

			XmlNode node = doc.GetElementsByTagName( "Flag" )[ 0 ];
			// With no Flag element the indexer yields null, so the caller gets null rather than a
			// default Flag.
			if( node == null ) return null;

			// The signed ARGB integer goes back through FromArgb with alpha intact, so -1 becomes
			// opaque white again.
			flag.Color = Color.FromArgb( int.Parse( node.Attributes[ "Color" ].Value.ToString() ) );
			// Reads the member name that ToString wrote; a name FlagShape lacks makes Enum.Parse
			// throw.
			flag.Shape = (FlagShape)Enum.Parse( typeof( FlagShape ), node.Attributes[ "Shape" ].Value.ToString() );

			return flag;
		}

		internal static FlagSerializer Instance {
			get {
				if( m_Instance == null )
					m_Instance = new FlagSerializer();
				return m_Instance;
			}
		}
	}

	/// <summary>
	/// Writes a Shadow as one Shadow element and reads it back.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem( false )]
	internal class ShadowSerializer {
		private static ShadowSerializer m_Instance;
		private ShadowSerializer() {
		}

		internal string Serialize( Shadow shadow ) {
			MemoryStream ms = new MemoryStream();
			XmlTextWriter xmlWriter = new XmlTextWriter( ms, Encoding.ASCII );
			xmlWriter.Formatting = Formatting.Indented;
			xmlWriter.Indentation = 4;
			xmlWriter.IndentChar = ' ';

			xmlWriter.WriteStartElement( "Shadow" );
			xmlWriter.WriteAttributeString( "Color", shadow.Color.ToArgb().ToString() );
			// Writes "True" or "False", which bool.Parse reads back.
			xmlWriter.WriteAttributeString( "Visible", shadow.Visible.ToString() );
			xmlWriter.WriteFullEndElement();
			xmlWriter.Flush();
			ms.Seek( 0, SeekOrigin.Begin );

			StreamReader sr = new StreamReader( ms );
			return sr.ReadToEnd();
		}

		internal Shadow Deserialize( string xml ) {
			Shadow shadow = new Shadow();

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml( xml );

			XmlNode node = doc.GetElementsByTagName( "Shadow" )[ 0 ];
			if( node == null ) return null;

			shadow.Color = Color.FromArgb( int.Parse( node.Attributes[ "Color" ].Value.ToString() ) );
			// Text other than a true or false value makes bool.Parse throw a FormatException.
			shadow.Visible = bool.Parse( node.Attributes[ "Visible" ].Value.ToString() );

			return shadow;
		}

		internal static ShadowSerializer Instance {
			get {
				if( m_Instance == null )
					m_Instance = new ShadowSerializer();
				return m_Instance;
			}
		}
	}
}
