/*
 * Frame is the abstract base for frames that draw into a given rectangle and report their border
 * thickness, which defaults to zero on every side. NullFrame and TransparentFrame both paint
 * nothing and return themselves from Alter, so a color function leaves them unchanged.
 * TransparentFrame differs only in reporting the padding it was built with as its border.
 */
namespace ObriRex.ActionSet.RibbonUI.Elements
{
    using ObriRex.ActionSet.Common;
    using System.Drawing;

    internal abstract class Frame
    {
        public Frame()
        {
        }

        public abstract void Draw(Graphics gr, Rectangle rect);

        /// <summary>
        /// Subclasses that do not override this report a zero border on all four sides.
        /// </summary>
        public virtual Padding Border
        {
            get
            {
                return new Padding(0);
            }
        }
    }

    internal class NullFrame : Frame, IAlterable
    {
        public NullFrame()
        {
        }

        public object Alter(ColorFunction fn)
        {
            return this;
        }

        public override void Draw(Graphics gr, Rectangle rect)
        {
        }
    }

    internal class TransparentFrame : Frame, IAlterable
    {
        private Padding m_Padding;

        public TransparentFrame(Padding padding)
        {
            this.m_Padding = padding;
        }

        public object Alter(ColorFunction fn)
        {
            return this;
        }

        public override void Draw(Graphics gr, Rectangle rect)
        {
        }

        /// <summary>
        /// Returns the constructor's padding, so the frame reports a border even though Draw paints
        /// nothing.
        /// </summary>
        public override Padding Border
        {
            get
            {
                return this.m_Padding;
            }
        }
    }
}
