using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Holds the drawing information of a grid cell.
	/// </summary>
	internal class LightGridCellInfo
	{
		/// <summary>
		/// Default drawing colours for a cell; each may be overridden before painting.
		/// </summary>
		private Rectangle m_Rectangle = new Rectangle();
		private Color m_TextColor = Color.Black;
        private Color m_CheckBackColor = Color.RoyalBlue;
        private Color m_CheckForeColor =  Color.Green;
		private Color m_CheckFadeColor = Color.White;
        private Color m_CheckBorderColor = Color.Blue;
        private Color m_CheckGlassEffectColor = Color.AliceBlue;
		/// <summary>
		/// The cell this drawing information belongs to; equality is judged only against it.
		/// </summary>
		private LightGridCell m_cell;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LightGridCellInfo"/> class.
		/// </summary>
		internal LightGridCellInfo()
		{
			
		}

		/// <summary>
		/// Gets or sets the check back color.
		/// </summary>
		/// <value>The color of the check back.</value>
		public Color CheckBackColor
		{
			get
			{
				return m_CheckBackColor;
			}
			set
			{
				m_CheckBackColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the check fore color.
		/// </summary>
		/// <value>The color of the check fore.</value>
		public Color CheckForeColor
		{
			get
			{
				return m_CheckForeColor;
			}
			set
			{
				m_CheckForeColor = value;
			}
		}
        
		/// <summary>
		/// Gets or sets the color of the check fade.
		/// </summary>
		/// <value>The color of the check fade.</value>
		public Color CheckFadeColor
		{
			get
			{
				return m_CheckFadeColor;
			}
			set
			{
				m_CheckFadeColor = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the color of the check border.
        /// </summary>
        /// <value>The color of the check border.</value>
        public Color CheckBorderColor
        {
            get
            {
                return m_CheckBorderColor;
            }
			set
			{
				m_CheckBorderColor = value;
			}
        }
		
        /// <summary>
        /// Gets or sets the color of the check glass effect.
        /// </summary>
        /// <value>The color of the check glass effect.</value>
        public Color CheckGlassEffectColor
        {
            get
            {
                return m_CheckGlassEffectColor;
            }
			set
			{
				m_CheckGlassEffectColor = value;
			}
        }
		
        /// <summary>
		/// Gets or sets the cell rectangle.
		/// </summary>
		/// <value>The rectangle.</value>
		public Rectangle Rectangle
		{
			get
			{
				return m_Rectangle;
			}
			set
			{
				m_Rectangle = value;
			}
		}

		/// <summary>
		/// Gets or sets an color for the Draw of the Text
		/// </summary>
		/// <value>The color of the text.</value>
		public Color TextColor
		{
			get
			{
				return m_TextColor;
			}
			set
			{
				m_TextColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the cell.
		/// </summary>
		/// <value>The cell.</value>
		public LightGridCell Cell
		{
			get
			{
				return m_cell;
			}
			set
			{
				m_cell = value;
			}
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			// Equality holds only when obj is the very same LightGridCell instance as the stored
			// cell, compared by reference. Two LightGridCellInfo objects are never equal to each
			// other, and GetHashCode is not overridden to match.
			if (obj is LightGridCell && obj == m_cell)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
