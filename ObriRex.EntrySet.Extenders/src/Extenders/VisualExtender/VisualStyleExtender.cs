using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// PaintControlRequiredArgs - Event arguments for drawing the required sign of a control
	/// </summary>
	[ToolboxItem(false)]		//The class will not be visible in Toolbox
	[DesignTimeVisible(false)]	//The class will not be visible in designer
	[Serializable]
	public class PaintControlRequiredArgs: EventArgs
	{
		#region Public Properties

		/// <summary>
		/// Gets the X coordinate of the starting point
		/// </summary>
		public int X 
		{
			// The coordinates are given to the handler as passed in and are not checked against
			// the graphics bounds.
			get
			{
				return m_X;
			}
		}
		
		/// <summary>
		/// Gets the Y coordinate of the starting point
		/// </summary>
		public int Y
		{
			get
			{
				return m_Y;
			}
		}

		/// <summary>
		/// Gets the graphics surface on which the image needs to be drawn
		/// </summary>
		public Graphics Graphics
		{
			get
			{
				return m_Graphics;
			}
		}
		
		/// <summary>
		/// Gets the style of the required sign to be drawn
		/// </summary>
		public RequiredSignStyle Style
		{
			get
			{
				return m_Style;
			}
		}

		#endregion
		
		#region Private Variables

		int m_X;						//X-Coordinate
		int m_Y;						//Y-Coordinate
		Graphics m_Graphics;			//Graphics region
		RequiredSignStyle m_Style;		//The exact style

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Parameterised Constructor with required parameters
		/// </summary>
		/// <param name="g">Graphics Handle</param>
		/// <param name="x">X Coordinate</param>
		/// <param name="y">Y Coordinate</param>
		/// <param name="style">Required sign style</param>
		public PaintControlRequiredArgs(Graphics g,int x,int y,RequiredSignStyle style)
		{
			// The graphics object is held by reference for the handler to draw on; these arguments
			// do not dispose it.
			m_Graphics=g;
			m_Style=style;
			m_X=x;
			m_Y=y;
		}

		#endregion
	}

	/// <summary>
	/// PaintControlFlagArgs - Event arguments for drawing the flag of a control
	/// </summary>
	[ToolboxItem(false)]		//The class will not be visible in Toolbox
	[DesignTimeVisible(false)]	//The class will not be visible in designer
	[Serializable]
	public class PaintControlFlagArgs: EventArgs
	{
		#region Public Properties

		/// <summary>
		/// Gets the X coordinate of the starting point
		/// </summary>
		public int X
		{
			get
			{
				return m_X;
			}
		}

		/// <summary>
		/// Gets the Y coordinate of the starting point
		/// </summary>
		public int Y
		{
			get
			{
				return m_Y;
			}
		}

		/// <summary>
		/// Gets/Sets the rectangle of the image
		/// </summary>
		public Rectangle Rect
		{
			// Rect is the only settable member, so a handler can report back the area it used for
			// the flag image.
			get
			{
				return m_Rect;
			}
			set
			{
				m_Rect=value;
			}
		}
		
		/// <summary>
		/// Gets the flag to indicate its validity
		/// </summary>
		public Flag Flag
		{
			get
			{
				return m_Flag;
			}
		}

		/// <summary>
		/// Gets the graphics surface on which the image needs to be drawn
		/// </summary>
		public Graphics Graphics
		{
			get
			{
				return m_Graphics;
			}
		}

		#endregion

		#region Private Variables
		
		int m_X;					//X-Coordinate
		int m_Y;					//Y-Coordinate
		Rectangle m_Rect;			//Image rectangle
		Graphics m_Graphics;		//Graphics region
		Flag m_Flag;				//Identifying Flag

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Parameterised Constructor with required parameters
        /// </summary>
		/// <param name="g">Graphics Handle</param>
		/// <param name="x">X Coordinate</param>
		/// <param name="y">Y Coordinate</param>
		/// <param name="flag">Identifying Flag</param>
		public PaintControlFlagArgs(Graphics g,int x,int y,Flag flag)
		{
			m_Graphics=g;
			// Rect starts empty until a handler assigns it.
			m_Rect=Rectangle.Empty;
			m_Flag=flag;
			m_X=x;
			m_Y=y;
		}

		#endregion
	}
}
