using System;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Plain data for one menu row; Top and Left are set during painting and read by hit testing.
	/// </summary>
	internal class LightGridMenuItem
	{

		public LightGridMenuItem()
		{
		}

		private string m_text = String.Empty;
		public string Text
		{
			get { return m_text; }
			set { m_text = value; }
		}

		/// <summary>
		/// Holds the value of the row, such as the total row function it stands for.
		/// </summary>
		private object m_value;
		public object Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		private Bitmap m_image;
		public Bitmap Image
		{
			get {return m_image;}
			set {m_image = value;}
		}

		private int m_top;
		public int Top
		{
			get {return m_top;}
			set {m_top = value;}
		}

		private int m_left;
		public int Left
		{
			get {return m_left;}
			set {m_left = value;}
		}

		private bool m_divider;
		public bool Divider
		{
			get {return m_divider;}
			set {m_divider = value;}
		}
	}
}
