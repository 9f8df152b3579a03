/*
 * Serializable pairing of a colour with a name; ToString returns only the name, which is what a
 * list displays.
 */
using System;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace ObriRex.EntrySet.Design
{
	[Serializable]
	class ColourAndNameListItem
	{
		public Color Colour;
		public string Name;
		public override string ToString()
		{
			return this.Name;
		}
	}
}
