/*
 * Two Frame subclasses that paint nothing. NullFrame only overrides drawing and altering, while
 * TransparentFrame also reports the padding given to its constructor as its Border, so space can
 * be set aside without anything being drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Padding = ObriRex.EntrySet.Lists.Padding;

namespace ObriRex.EntrySet.Common
{
   internal class NullFrame : Frame, IAlterable
    {
       public NullFrame()
            : base()
        {
        }

        public override void Draw(System.Drawing.Graphics gr, System.Drawing.Rectangle rect)
        {
            }

        public object Alter(ColorFunction fn)
        {
            // There are no colors to change, so fn is never called and the same instance is
            // returned.
            return this;
        }
    }
    internal class TransparentFrame : Frame, IAlterable
    {
       // Fields
        private Padding m_Padding;

        // Methods
        public TransparentFrame(Padding padding)
            : base()
        {
            this.m_Padding = padding;
        }

        public override void Draw(Graphics gr, Rectangle rect)
        {
        }

        public object Alter(ColorFunction fn)
        {
            return this;
        }

        // Properties
        public override Padding Border
        {
            get
            {
                // Returns the constructor's padding unchanged.
                return this.m_Padding;
            }
        }
    }

}
