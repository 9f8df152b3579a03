using System.Drawing;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars.Common.Elements
{
    /// <summary>
    /// A frame drawn around (or over) a rectangle; Border tells how thick it is on each side.
    /// </summary>
    internal abstract class Frame
    {
        public Frame()
        {
        }

        public abstract void Draw(Graphics gr, Rectangle rect);

        public virtual Padding Border
        {
            get
            {
                return new Padding(0);
            }
        }
    }
}
