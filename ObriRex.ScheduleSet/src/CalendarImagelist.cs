/*
 * Paints one image from an ImageList into each calendar day cell, placed inside the cell according
 * to ImageAlign. The host binds a control through SetParentControl or ParentControl, and that
 * triggers RecalcLayout. RecalcLayout fetches the calendar style, turns Size and the image size
 * into the offset m_ImageRectangle, and raises Invalidate. OnPaint picks the first date item with
 * a non-negative ImageIndex, or DefaultImageIndex if there is none, and draws that image at the
 * cell corner plus the offset. Setting Size, ImageList or ImageAlign recomputes the layout, and
 * setting Size also raises Resize.
 */
namespace ObriRex.ScheduleSet.Calendars
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;

	using ObriRex.ScheduleSet.Calendars.Design;

	/// <summary>
	/// A class to implement day content painter with an imagelist.
	/// </summary>
	[
	Serializable(),
	ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")
	]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    internal class CalendarImageList : System.ComponentModel.Component, IDayContentPainter
	{
		// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stays null until a control is supplied; while it is null, measurement returns Size and
		/// the parameterless RecalcLayout does nothing.
		/// </summary>
		Control m_ParentControl = null;

		private int m_DefaultImageIndex = -1;
		private CalendarStyleBase m_CalendarStyle = null;
		private ImageList m_ImageList = null;
		private Size m_Size = new Size(36, 20);
		private ContentAlignment m_ImageAlign = ContentAlignment.MiddleLeft;
		/// <summary>
		/// Offset of the image from a cell's top-left corner, computed by RecalcLayout; only X and
		/// Y are ever set, and width and height stay zero.
		/// </summary>
		private Rectangle m_ImageRectangle;


		private bool m_ShowDate = true;
		private StringFormat m_StringFormat = new System.Drawing.StringFormat();
		#region IComponent Members 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{ 
			if( disposing ) 
			{ 
				if(components != null) 
				{ 
					components.Dispose(); 
				} 
			} 
			base.Dispose( disposing ); 
		} 
		#endregion


		#region IDayContentPainter Members

		/// <summary>
		/// Constructor
		/// </summary>
		public CalendarImageList() 
		{ 
			ObriRex.ScheduleSet.Common.RuntimeEngine.Run(this.GetType(), this);

			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CalendarImageList(IContainer container)
		{
			ObriRex.ScheduleSet.Common.RuntimeEngine.Run(this.GetType(), this);

			// Adding the component to the container means the container's disposal also disposes
			// this component.
			container.Add(this);
			InitializeComponent();
		}

		#region private void InitializeComponent()
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{ 
			components = new System.ComponentModel.Container(); 
		}
		#endregion


		#region public event System.EventHandler Invalidate
		/// <summary>
		/// Backing delegate for Invalidate, raised after a layout pass or a change of
		/// DefaultImageIndex.
		/// </summary>
		EventHandler m_InvalidateHandler;
		/// <summary>
		/// Thrown if the day style component wants to force the calendar class to repaint itself.
		/// </summary>
		public event EventHandler Invalidate
		{
			add
			{
				m_InvalidateHandler += value;
			}
			remove
			{
				m_InvalidateHandler -= value;
			}
		}
		#endregion

		#region public event System.EventHandler Resize
		EventHandler m_ResizeHandler;
		/// <summary>
		/// Thrown if the day style component wants to force the calendar class to resize itself.
		/// </summary>
		public event EventHandler Resize
		{
			add
			{
				m_ResizeHandler += value;
			}
			remove
			{
				m_ResizeHandler -= value;
			}
		}
		#endregion



		/// <summary>
		/// Raises the event only when at least one handler is attached, so calls made before the
		/// host subscribes have no effect.
		/// </summary>
		private void OnInvalidate()
		{
			if(m_InvalidateHandler != null)
				m_InvalidateHandler(this, new EventArgs());
		}

		private void OnResize()
		{
			if(m_ResizeHandler != null)
				m_ResizeHandler(this, new EventArgs());
		}

		/// <summary>
		/// Populates the day style object.
		/// </summary>
		/// <param name="dateFrom">First date.</param>
		/// <param name="dateTo">Last date.</param>
		public void Populate(DateTime dateFrom, DateTime dateTo)
		{
			// Nothing to do
		}

		#region public bool OnDayClick(MouseEventArgs mouse, DateTime date)
		public bool OnDayClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems)
		{
			return false;
		}
		#endregion

		#region public bool OnDayDoubleClick(MouseEventArgs mouse, DateTime date)
		public bool OnDayDoubleClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems)
		{
			return false;
		}
		#endregion

		#region public Size GetDayFullSize(DateTime date)
		/// <summary>
		/// Without a parent there is no window handle to measure with, so the configured Size is
		/// returned. Otherwise the width is the day number's text width plus the image width, and
		/// the height is the larger of the two. For example, text 14x13 with 16x16 images gives
		/// 30x16. This relies on m_CalendarStyle having been set by an earlier RecalcLayout.
		/// </summary>
		public Size GetDayFullSize(DateTime date, CalendarDateItemCollectionBase dateItems)
		{
			if(m_ParentControl == null)
				return this.Size;

			using(Graphics g = Graphics.FromHwnd(m_ParentControl.Handle))
			{
				Size dim = g.MeasureString(date.Day.ToString(), m_CalendarStyle._DayStyle.Font).ToSize();
				Size imageSize = (m_ImageList != null) ? m_ImageList.ImageSize : Size.Empty;
				return new Size(dim.Width+imageSize.Width, 
					(dim.Height>imageSize.Height)?dim.Height:imageSize.Height);
			}
		}
		#endregion

		public void RecalcLayout()
		{
			if(m_ParentControl == null)
				return; 

			// The Graphics object made from the window handle is disposed once the layout pass
			// ends.
			using(Graphics g = Graphics.FromHwnd(m_ParentControl.Handle))
			{
				RecalcLayout(g);
			}
		}

		/// <summary>
		/// Recalculates the different drawing elements.
		/// </summary>
		public void RecalcLayout(Graphics g)
		{
			// The style comes from the parent when the parent is a CalendarBase; any other parent,
			// or none (as when OnPaint calls this overload), gets a new CalendarStyle.
			if(m_ParentControl != null && m_ParentControl is CalendarBase)
				m_CalendarStyle = ((CalendarBase) m_ParentControl).GetStyle();
			else
				m_CalendarStyle = new CalendarStyle();

			// With no image list the offset keeps its previous value, because there is no image
			// size to align.
			if(m_ImageList != null)
			{
				// Recalc attributes
				switch(m_ImageAlign)
				{
					// Vertical placement: the top alignments pin the image to 0, the bottom ones
					// to the cell height minus the image height, and the middle ones centre it.
					// With a 36x20 cell and 16x16 images, MiddleLeft gives Y = (20-16)/2 = 2. An
					// image taller than the cell gives a negative offset.
					case ContentAlignment.TopLeft:
					case ContentAlignment.TopCenter:
					case ContentAlignment.TopRight:
						m_ImageRectangle.Y = 0;
						break;

					case ContentAlignment.BottomLeft:
					case ContentAlignment.BottomCenter:
					case ContentAlignment.BottomRight:
						m_ImageRectangle.Y = Size.Height - m_ImageList.ImageSize.Height;
						break;

					default:
						m_ImageRectangle.Y = (Size.Height - m_ImageList.ImageSize.Height)/2;
						break;
				}

				switch(m_ImageAlign)
				{
					// Horizontal placement works the same way: with a 36x20 cell and 16x16 images,
					// MiddleCenter gives X = (36-16)/2 = 10, and the right alignments give X = 20.
					case ContentAlignment.TopLeft:
					case ContentAlignment.MiddleLeft:
					case ContentAlignment.BottomLeft:
						m_ImageRectangle.X = 0;
						break;

					case ContentAlignment.TopRight:
					case ContentAlignment.MiddleRight:
					case ContentAlignment.BottomRight:
						m_ImageRectangle.X = this.Size.Width - m_ImageList.ImageSize.Width;
						break;

					default:
						m_ImageRectangle.X = (Size.Width - m_ImageList.ImageSize.Width)/2;
						break;
				}
			}

			// Raised even when there is no image list, so the host still repaints.
			OnInvalidate();
		}


		#region public void OnPaint(Graphics g, System.DateTime date, Rectangle rect, ObriRex.ScheduleSet.Calendars.Shape shape)
		public void OnPaint(Graphics g, System.DateTime date, Rectangle rect, Shape shape, CalendarSpecialDayStyle dayStyle, CalendarDateItemCollectionBase dateItems)
		{
			// Layout runs lazily on the first paint if no style has been fetched yet.
			if(m_CalendarStyle == null)
				RecalcLayout(g);

			// Items are checked in collection order and the first non-negative ImageIndex wins. If
			// none qualifies, DefaultImageIndex is used, and its default of -1 draws nothing.
			int image = m_DefaultImageIndex;
			foreach(CalendarDateItem item in dateItems)
			{
				if(item.ImageIndex >= 0)
				{
					image = item.ImageIndex;
					break;
				}
			}


			// An index past the end of the list draws nothing instead of failing.
			if(image > -1 && m_ImageList != null && image < m_ImageList.Images.Count)
			{
				// The image is drawn at its natural size; the width and height of rect are not
				// used.
				Point p = new Point(rect.X + this.m_ImageRectangle.X, rect.Y + this.m_ImageRectangle.Y);
				Image i = m_ImageList.Images[image];
				g.DrawImage(i, p);
			}
		}
		#endregion

		#region public Size Size
		/// <summary>
		/// Gets or sets the default List Item Size
		/// </summary>
		public Size Size
		{
			get
			{
				return m_Size;
			}

			set
			{
				// The new size is stored before RecalcLayout so the offset uses it, and only then
				// is Resize raised.
				m_Size = value;
				RecalcLayout();
				OnResize();
			}
		}

		/// <summary>
		/// The designer writes Size to code only when it differs from the 36x20 the field starts
		/// with, and ResetSize restores that value.
		/// </summary>
		private bool ShouldSerializeSize()
		{ 
			return Size != new Size(36, 20);
		}

		private void ResetSize()
		{ 
			Size = new Size(36, 20);
		}
		#endregion

		public bool Transparent
		{	
			get { return true; }
		}

		/// <summary>
		/// Assigning Size after the parent is stored makes its setter run RecalcLayout with the new
		/// parent, so this one call both binds the control and lays out the cell.
		/// </summary>
		public void SetParentControl(Control parentControl, Size cellSize)
		{
			m_ParentControl = parentControl;
			Size = cellSize;
		}

		public bool DrawDate
		{
			get { return true; }
		}

		/// <summary>
		/// Unpacks the event arguments into the six-parameter overload.
		/// </summary>
		public void OnPaint(DayContentPaintEventArgs e)
		{
			OnPaint(e.Graphics, e.Date, e.DayRectangle, e.DayShape, e.DayStyle, e.DateItems);
		}

		public Control ParentControl
		{
			set
			{
				// Unlike SetParentControl, this keeps the current Size and raises no Resize.
				m_ParentControl = value;
				RecalcLayout();
			}
		}

		#region public System.Windows.Forms.ImageList ImageList
		/// <summary>
		/// Gets or sets the imagelist.
		/// </summary>
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("ImageList to be used in calendar days.")]
		[Category("Behavior")]
		public System.Windows.Forms.ImageList ImageList
		{ 
			get { return m_ImageList; }
			set
			{
				// A null list is accepted; OnPaint then draws nothing.
				m_ImageList = value;
				RecalcLayout();
			}
		}
		#endregion

		#region public int DefaultImageIndex
		/// <summary>
		/// Index of the image that shall be drawn by default.
		/// </summary>
		[DefaultValue(-1)]
		public int DefaultImageIndex
		{ 
			get { return m_DefaultImageIndex; }
			set 
			{	
				// The index does not affect the offset, so a repaint is requested without a layout
				// pass.
				m_DefaultImageIndex = value;
				OnInvalidate();
			}
		}
		#endregion

		#region public ContentAlignment ImageAlign
		/// <summary>
		/// Gets or sets the image alignment.
		/// </summary>
		[DefaultValue(ContentAlignment.MiddleLeft)]
		[Category("Appearance"), Description("Gets or sets the image alignment.")]
		public ContentAlignment ImageAlign
		{
			get { return m_ImageAlign; }
			set
			{
				// The offset depends on the alignment, so it is recomputed immediately.
				m_ImageAlign = value;
				RecalcLayout();
			}
		}
		#endregion

		#endregion
	}
}
