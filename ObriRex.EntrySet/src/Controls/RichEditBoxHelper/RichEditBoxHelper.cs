using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	#region EntireRichEditBoxText: type Text for representation of the whole text that is stored in the textbox 

	[ToolboxItemAttribute(false)]
	[DesignTimeVisibleAttribute(false)]
	internal abstract class Element: IPointable, IContainable, IHavingLength, IVisitable 
	{
		#region Construction

		protected Element( Word parent ) 
		{
			m_parent = parent;
			m_isDeleted = false;
			// Delimiters built without a parent never register and keep uid -1. Clone relies on
			// this negative value to tell them apart.
			if ( Parent == null ) {
				//										   
				//  we are being constructed as 
				//  all EntrySetRichEditBox or paragraph begin- and end-of-line delimitters
				//
				m_uid = -1; // has no uid
			}
			else {
				m_uid = Parent.GetEntireTextObject().RegisterNewPointableObject( this );
			}
			m_prevFormatDataCacheVersion = -1;
		}

		#endregion Construction

		#region Manipulation

		public void DeleteSelf() 
		{
			if ( m_successor == null ) {
				// if we are being deleted implicitly (sideeffect of
				// delete child), then compute successor now, while we still
				// can; if we are being deleted explicitly our successor
				// will be set by the explicit deletion code, so keep it
				m_successor = GetNext();
			}
			Parent.DeleteChild( SelfIndex );
			// Set only after the parent has removed the child. From here on Successor can be read
			// and GetNext/GetPrev must not be called.
			m_isDeleted = true;
		}

		public bool CanBeDeleted() 
		{
			return true;
		}

		public IContainable Clone( TextContainer parent ) {
			Element result = (Element)MemberwiseClone();
			result.m_parent = (Word)parent;
			// A negative uid means the source never registered, so the clone gets a fresh uid.
			// Otherwise the clone takes over the same uid in the target text.
			if ( Uid < 0 ) {
				result.m_uid = parent.GetEntireTextObject().RegisterNewPointableObject( result );
			}
			else {
				parent.GetEntireTextObject().RegisterExistingPointableObject( result, result.Uid );
			}
			if ( Parent != null && parent.GetEntireTextObject() == Parent.GetEntireTextObject() ) {
				//
				// if we are being cloned back to the same text buffer, it 
				// must mean we're undoing a delete operation; restore
				// our original successor to make sure Redo works correctly
				//
				m_successor = result;
			}
			return result;
		}

		public IPointable GetNext() 
		{
			Debug.Assert( !IsDeleted );
			// Non-pointable children are skipped. When none follows, the end delimiter of the
			// parent is returned, so this never returns null and HasNext can always be true.
			int i = SelfIndex + 1;
			while ( i < Parent.Size && ! (Parent[i] is IPointable ) ) {
				++ i;
			}
			if ( i < Parent.Size ) {
				return (IPointable)Parent[i];
			} else {
				return Parent.End.Where;
			}
		}

		public IPointable GetPrev()
		{
			Debug.Assert( !IsDeleted );
			Debug.Assert( HasPrev );
			int i = SelfIndex - 1;
			while ( i >= 0 && ! (Parent[i] is IPointable ) ) {
				-- i;
			}
			if ( i >= 0 ) {
				return (IPointable)Parent[i];
			} else if ( ( (Word)Parent ).SelfIndex > 0 ) {
				Word   other = (Word)((Word)Parent).Parent[((Word)Parent).SelfIndex - 1];
				return other[other.Size - 1];
			}
			else {
				Paragraph other = ((Word)Parent).Parent;
				return other.Parent[other.SelfIndex - 1].m_endpoint;
			}
		}

		#endregion Manipulation

		#region Inquiry

		public TextContainer Parent 
		{
			get { return m_parent; }
		}

		public int SelfIndex 
		{
			get { return m_index; }
			set { m_index = value; }
		}

		public int Length 
		{
			get { return 1; } // all elements are simple
		}

		public bool IsDeleted 
		{
			get { return m_isDeleted;  }
		}

		public IPointable Successor 
		{
			// Successor only means something after deletion; reading it on a live element throws.
			get { if ( ! IsDeleted ) throw new System.InvalidOperationException(); else return m_successor; }
		}

		public int Uid 
		{
			get { return m_uid; }
		}

		public bool         HasNext
		{
			get { return true; }
		}

		public bool         HasPrev
		{
			get 
			{
				if ( SelfIndex > 0 ) {
					return true;
				}
				if ( ((IContainable)Parent).SelfIndex > 0 ) {
					return true;
				}
				Debug.Assert( ((IContainable)Parent).Parent is Paragraph );
				return ((IContainable)((IContainable)Parent).Parent).SelfIndex > 0;
			}
		}

		#endregion Inquiry

		#region Data

		private Word                        m_parent;
		private int                         m_index;
		private bool                        m_isDeleted;
		private IPointable                  m_successor;
		private int                         m_uid;

		// we use a bit of caching to avoid ascending containment
		// hierarchy any more than absolutely necessary
		internal FormatData                 m_prevFormatDataCache;
		/// <summary>
		/// -1 marks the cache as never filled, so the first lookup always recomputes.
		/// </summary>
		internal int                        m_prevFormatDataCacheVersion;

		#endregion Data

		#region Visiting

		public abstract object AcceptVisitor( Visitor visitor );

		#endregion Visiting
	}

	[ToolboxItemAttribute(false)]
	[DesignTimeVisibleAttribute(false)]
	internal class Character: Element
	{
		#region Construction

		public Character( Word parent, char c )
			: base( parent )
		{
			m_value = c;
		}

		#endregion Construction

		#region Visiting

		public override object AcceptVisitor( Visitor          visitor ) 
		{
			return visitor.VisitCharacter( this );
		}

		#endregion Visiting

		#region Inquiry

		public char Value 
		{
			get { return m_value;  }
		}

		public bool IsWhitespace 
		{
			get { return char.IsWhiteSpace(Value); }
		}

		#endregion Inquiry

		#region Data

		internal char                       m_value;

		#endregion Data
	}

	[ToolboxItemAttribute(false)]
	[DesignTimeVisibleAttribute(false)]
	internal class FormatData: Element
	{
		#region Construction

		public FormatData( Word parent, FontStyle fontStyle, Color color )
			: base( parent )
		{
			m_fontStyle = fontStyle;
			m_color = color;
		}

		public FormatData( Word parent, FormatData orig )
			: base( parent )
		{
			m_fontStyle = orig.FontStyle;
			m_color = orig.Color;
		}

		public FormatData( Word parent, CharacterFormat cf )
			: base( parent )
		{
			//
			// I would really like to have FormatData directly world with
			// System.Drawing parameters; unfortunately Font and Brush don't
			// quite mix with text containment tree semantics; so we use
			// this CharacterFormat adapter
			//
			m_fontStyle = cf.Font.Style;
			if ( cf.Brush is SolidBrush ) {
				m_color = ((SolidBrush)cf.Brush).Color;
			}
			else {
				// only solid brush supported in this adapter
				Debug.Assert( false ); 
				m_color = Color.Black;
			}
		}

		#endregion Construction

		#region Visiting

		public override object AcceptVisitor( Visitor          visitor ) 
		{
			return visitor.VisitFormatData( this );
		}

		#endregion Visiting

		#region Manipulation

		public FormatData   Clone( Word parent ) 
		{
			// Copies only style and colour. The uid and cache come fresh from the constructor with
			// the new parent.
			return new FormatData( parent, m_fontStyle, m_color );
		}

		#endregion Manipulation

		#region Inquiry

		public FontStyle FontStyle 
		{
			get { return m_fontStyle; }
			set 
			{
				m_fontStyle = value;
				// An element without a parent is not in a tree, so there is no one to notify.
				if ( Parent != null ) {
					Parent.ReportChildChange( false );
				}
			}
		}

		public Color Color 
		{
			get { return m_color;  }
			set 
			{
				m_color = value;
				if ( Parent != null ) {
					Parent.ReportChildChange( false );
				}
			}
		}

		public CharacterFormat ApplyToCharacterFormat( CharacterFormat cf ) 
		{
			// Works on a copy so the caller's format is left as it is. Only font style and brush
			// are replaced; family and size come from cf.
			CharacterFormat result = cf.ShallowCopy();
			result.Font = new Font( result.Font, FontStyle );
			result.Brush = new SolidBrush( Color );
			return result;
		}

		public bool ValuesEqual( FormatData      fd ) 
		{
			// Compares values, not identity, and GetValuesHashCode agrees with it: equal style and
			// colour give the same hash.
			return ( fd.FontStyle == FontStyle && fd.Color == Color );
		}

		public int GetValuesHashCode()
		{
			return FontStyle.GetHashCode() ^ Color.GetHashCode() ^ unchecked( (int)0x02ea8441 );
		}

		#endregion Inquiry

		#region Data

		private FontStyle                   m_fontStyle;
		private Color                       m_color;

		#endregion Data
	}

	#endregion EntireRichEditBoxText: type Text for representation of the whole text that is stored in the textbox}
}
