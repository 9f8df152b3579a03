/*
 * Holds a colour paired with a name; its text form is the name alone.
 */
using System;
using System.Drawing;

namespace ObriRex.ActionSet.Design
{
    [Serializable]
    class ColourAndNameListItem
    {
        public Color Colour;
        public string Name;

        public override string ToString()
        {
            return Name;
        }
    }
}
