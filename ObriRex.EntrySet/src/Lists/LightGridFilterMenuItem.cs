/*
 * Plain data holder for one filter menu entry: display text, filter text, an image, a divider
 * flag, a position, an item type and a total-row function. Each property only stores and returns
 * its field. The text fields start as empty strings rather than null, while the image starts null.
 */
using System;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
	// Represents an item of the LightGrid filter menu.
	internal class LightGridFilterMenuItem
	{
		private string		m_text = string.Empty;
		private string		m_filterText = string.Empty;
		private Bitmap		m_image;
		private bool		m_divider;

		/// <summary>
		/// The position is set by whatever code lays out the menu; nothing in this class computes
		/// it.
		/// </summary>
		private int			m_top;
		private int			m_left;
		private	LightGridFilterMenuItemType			m_type;
		private LightGridTotalRowFunction			m_TotalRowType;
		// Initializes a new instance of the LightGridFilterMenuItem class.
		public LightGridFilterMenuItem()
		{
		}

		public string Text
		{
			get { return m_text; }
			set { m_text = value; }
		}
		
		public string FilterText
		{
			get { return m_filterText; }
			set { m_filterText = value; }
		}
		
		public Bitmap Image
		{
			get { return m_image; }
			set { m_image = value; }
		}

		public int Top
		{
			get { return m_top; }
			set { m_top = value; }
		}

		public int Left
		{
			get { return m_left; }
			set { m_left = value; }
		}

		public bool Divider
		{
			get { return m_divider; }
			set { m_divider = value; }
		}

		public LightGridFilterMenuItemType Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public LightGridTotalRowFunction TotalRowType
		{
			get { return m_TotalRowType; }
			set { m_TotalRowType = value; }
		}

	}
}
