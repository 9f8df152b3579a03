/*
 * Holds a font style and a color as a formatting node inside a Word. It can be built from raw
 * values, copied from another node, or read from a CharacterFormat. ApplyToCharacterFormat
 * produces an adjusted copy of a CharacterFormat. ValuesEqual and GetValuesHashCode compare by
 * value, and changing either property through its setter tells the parent Word that a child
 * changed.
 */
using System.Drawing;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{
    internal class FormatData : Element
    {
        private FontStyle m_fontStyle;
        private Color m_color;

        public FormatData( Word parent, FontStyle fontStyle, Color color )
            : base( parent )
        {
            // Constructors assign fields directly, so building a node never triggers
            // ReportChildChange on the parent.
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
            m_fontStyle = cf.Font.Style;

            // Only a solid brush has a single color to read; any other brush type is recorded as
            // black.
            if( cf.Brush is SolidBrush )
            {
                m_color = ( (SolidBrush)cf.Brush ).Color;
            }
            else
            {
                m_color = Color.Black;
            }
        }

        public override object AcceptVisitor( FTBVisitor visitor )
        {
            return visitor.VisitFormatData( this );
        }

        public FormatData Clone( Word parent )
        {
            return new FormatData( parent, FontStyle, Color );
        }

        public CharacterFormat ApplyToCharacterFormat( CharacterFormat cf )
        {
            // The copy receives a new Font and a new SolidBrush, so the caller's CharacterFormat
            // keeps its own font and brush references.
            CharacterFormat tmp = cf.ShallowCopy();
            
            // This Font constructor keeps the family and size of the existing font and replaces
            // only the style.
            tmp.Font = new Font( tmp.Font, FontStyle );
            tmp.Brush = new SolidBrush( Color );

            return tmp;
        }

        public bool ValuesEqual( FormatData fd )
        {
            // Compares values only, so two nodes under different parents with the same style and
            // color are equal here.
            return fd.FontStyle == FontStyle && fd.Color == Color;
        }

        public int GetValuesHashCode()
        {
            // Mixing in a fixed constant does not affect consistency: nodes that ValuesEqual
            // reports as equal always get the same hash.
            return FontStyle.GetHashCode() ^ Color.GetHashCode() ^ 0x2EA8441;
        }

        public FontStyle FontStyle
        {
            get
            {
                return m_fontStyle;
            }
            set
            {
                m_fontStyle = value;
                // A node without a parent can be changed silently; otherwise the parent is told
                // with false as the argument.
                if( Parent != null )
                {
                    Parent.ReportChildChange( false );
                }
            }
        }

        public Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
                if( Parent != null )
                {
                    Parent.ReportChildChange( false );
                }
            }
        }
    }
}
