/*
 * Event data that carries one colour as a ColorManagerWheel RGB value and an HSV value, both set
 * in the constructor and read-only afterwards.
 */
using System;
using System.Runtime;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.Drawing.Imaging;
using System.CodeDom;
using System.CodeDom.Compiler;

namespace ObriRex.EntrySet.Design
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class ColorChangedEventArgs : EventArgs
	{
		private ColorManagerWheel.RGB mRGB;
		private ColorManagerWheel.HSV mHSV;

		/// <summary>
		/// Both values are stored as given; nothing checks that they describe the same colour.
		/// </summary>
		public ColorChangedEventArgs(ColorManagerWheel.RGB RGB, ColorManagerWheel.HSV HSV)
		{
			mRGB = RGB;
			mHSV = HSV;
		}

		public ColorManagerWheel.RGB RGB
		{
			get { return mRGB; }
		}

		public ColorManagerWheel.HSV HSV
		{
			get { return mHSV; }
		}
	}

}
