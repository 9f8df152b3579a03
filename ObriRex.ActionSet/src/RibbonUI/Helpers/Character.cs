/*
 * A single character node in the formatted-text element tree, owned by a Word. The visitor pass
 * dispatches to VisitCharacter, and IsWhitespace classifies the character with char.IsWhiteSpace.
 */
using System;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{
    internal class Character : Element
    {
        internal char m_value;

        public Character( Word parent, char c )
            : base( parent )
        {
            m_value = c;
        }

        public override object AcceptVisitor( FTBVisitor visitor )
        {
            return visitor.VisitCharacter( this );
        }

        public char Value
        {
            get 
            {
                return m_value;
            }
        }

        public bool IsWhitespace
        {
            get
            {
                // char.IsWhiteSpace counts spaces, tabs, line breaks and other Unicode space
                // characters, not just the space character.
                return char.IsWhiteSpace( Value );
            }
        }
    }
}
