namespace ObriRex.ScheduleSet.Calendars
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using ObriRex.ScheduleSet.Calendars.Design;

	/// <summary>
	/// Paints images on each calendar day.
	/// </summary>
	[ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
    [System.ComponentModel.LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [Serializable()]
	internal class DayImagePainter : System.ComponentModel.Component, IDayContentPainter, ImageListProvider
	{
		private int m_DefaultImageIndex = -1;
		private Control m_ParentControl = null;
		private System.Drawing.Size m_Size = new System.Drawing.Size(36, 20);
		private CalendarStyleBase m_CalendarStyle = null;
		private ImageList m_ImageList = null;
		private System.Drawing.ContentAlignment m_ImageAlign = ContentAlignment.MiddleLeft;
		private System.Drawing.Rectangle m_ImageRectangle;
		private bool m_ShowDate = true;
		private System.Drawing.StringFormat m_StringFormat = new StringFormat();
		private System.ComponentModel.IContainer components;

		#region Life and death

		/// <summary>
		/// Initializes a new instance of the <see cref="DayImagePainter"/> class.
		/// </summary>
		public DayImagePainter()
		{
            ObriRex.ScheduleSet.Common.RuntimeEngine.Run(this.GetType(), this);
			InitializeComponent();			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DayImagePainter"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		public DayImagePainter(System.ComponentModel.IContainer container)
		{
			// Adding to the container makes the container dispose this component with itself.
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Releases the resources used by the component.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion

		/// <summary>
		/// Sets the parent control.
		/// </summary>
		/// <param name="parentControl">The parent control.</param>
		/// <param name="cellSize">Size of the cell.</param>
		public void SetParentControl(Control parentControl, Size cellSize)
		{
			m_ParentControl = parentControl;
			// The size must be stored before RecalcLayout, because the alignment offsets are
			// computed from it.
			m_Size = cellSize;
			this.RecalcLayout();
		}

		#region IDayContentPainter Members

		/// <summary>
		/// Occurs when an invalidate condition is met.
		/// </summary>
		public event System.EventHandler Invalidate;

		/// <summary>
		/// Occurs when a resize condition is met.
		/// </summary>
		public event System.EventHandler Resize;

		private void OnInvalidate()
		{
			if(Invalidate != null)
				Invalidate(this, new System.EventArgs());
		}

		private void OnResize()
		{
			if(Resize != null)
				Resize(this, new System.EventArgs());
		}

		/// <summary>
		/// Populates the dates from the specified date.
		/// It gets called when the calendar recalculates its view.
		/// </summary>
		/// <param name="dateFrom">The date from.</param>
		/// <param name="dateTo">The date to.</param>
		public void Populate(DateTime dateFrom, DateTime dateTo)
		{
		}

		/// <summary>
		/// Called when the user clicks on a day cell.
		/// </summary>
		/// <param name="mouse">Mouse event arguments.</param>
		/// <param name="date">The date.</param>
		/// <param name="location">The location of mouse click, relative to the topleft corner of the day cell.</param>
		/// <param name="dateItems">The date items of this day.</param>
		/// <returns><c>true</c> if handled the mouse event.</returns>
		public bool OnDayClick(MouseEventArgs mouse, DateTime date, System.Drawing.Point location, CalendarDateItemCollectionBase dateItems)
		{
			// Returning false leaves the click to the calendar.
			return false;
		}
		/// <summary>
		/// Called when the user double clicks on a day cell.
		/// </summary>
		/// <param name="mouse">Mouse event arguments.</param>
		/// <param name="date">The date.</param>
		/// <param name="location">The location of mouse click, relative to the topleft corner of the day cell.</param>
		/// <param name="dateItems">The date items of this day.</param>
		/// <returns><c>true</c> if handled the mouse event.</returns>
		public bool OnDayDoubleClick(System.Windows.Forms.MouseEventArgs mouse, System.DateTime date, System.Drawing.Point location, CalendarDateItemCollectionBase dateItems)
		{
			return false;
		}

		/// <summary>
		/// Gets the size of a full rectangle that is enough to paint the date.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <param name="dateItems">The date items.</param>
		/// <returns></returns>
		public System.Drawing.Size GetDayFullSize(System.DateTime date, CalendarDateItemCollectionBase dateItems)
		{
			// With no parent, the cell size given to SetParentControl is returned, or 36x20 before
			// any call.
			if(m_ParentControl == null)
				return m_Size;

			Graphics g = Graphics.FromHwnd(m_ParentControl.Handle);
			Size dateTextSize = g.MeasureString(date.Day.ToString(), m_CalendarStyle._DayStyle.Font).ToSize();
			g.Dispose();

			if(m_ImageList == null)
				return dateTextSize;
			
			// Text and image sit side by side, so the widths add and the taller one sets the
			// height. For text 14x13 and an image 16x16, the result is 30x16.
			return new Size(dateTextSize.Width + m_ImageList.ImageSize.Width, dateTextSize.Height > m_ImageList.ImageSize.Height ? dateTextSize.Height : m_ImageList.ImageSize.Height);
		}

		/// <summary>
		/// Recalculates the layout.
		/// </summary>
        public void RecalcLayout()
		{
			if(this.m_ParentControl == null)
				return;

			Graphics g = Graphics.FromHwnd(m_ParentControl.Handle);
			
			this.RecalcLayout(g);
		}

		private void RecalcLayout(Graphics g)
		{
			// After this, m_CalendarStyle is never null. A parent that is not a CalendarBase gets
			// a fresh default style.
			if(this.m_ParentControl != null && this.m_ParentControl is CalendarBase)
				this.m_CalendarStyle = ((CalendarBase)this.m_ParentControl).GetStyle();
			else
				this.m_CalendarStyle = new CalendarStyle();

			// With no image list, the previous offsets are kept, but the style is still refreshed
			// and listeners are still invalidated.
			if(this.m_ImageList != null)
			{
				switch(this.m_ImageAlign)
				{
					case ContentAlignment.BottomLeft:
					case ContentAlignment.BottomCenter:
					case ContentAlignment.BottomRight:
						// Bottom alignment leaves a one-pixel margin at the bottom edge. For the
						// default 36x20 cell and a 16x16 image, Y = 20 - 1 - 16 = 3.
						this.m_ImageRectangle.Y = this.m_Size.Height - 1 - this.m_ImageList.ImageSize.Height;
						break;
					case ContentAlignment.TopLeft:
					case ContentAlignment.TopCenter:
					case ContentAlignment.TopRight:
						this.m_ImageRectangle.Y = 0;
						break;
					default:
						// Vertical centring subtracts a two-pixel margin, and the integer division
						// truncates. For a 20-pixel cell and a 16-pixel image, Y = (20 - 2 - 16) /
						// 2 = 1.
						this.m_ImageRectangle.Y = (this.m_Size.Height - 2 - this.m_ImageList.ImageSize.Height) / 2;
						break;
				}
				switch(this.m_ImageAlign)
				{
					case ContentAlignment.TopLeft:
					case ContentAlignment.MiddleLeft:
					case ContentAlignment.BottomLeft:
						this.m_ImageRectangle.X = 0;
						break;
					case ContentAlignment.TopRight:
					case ContentAlignment.MiddleRight:
					case ContentAlignment.BottomRight:
						// Right alignment leaves a one-pixel margin at the right edge. For a
						// 36-pixel cell and a 16-pixel image, X = 36 - 1 - 16 = 19.
						this.m_ImageRectangle.X = this.m_Size.Width - 1 - this.m_ImageList.ImageSize.Width;
						break;
					default:
						// Horizontal centring gives X = (36 - 2 - 16) / 2 = 9 for a 36-pixel cell
						// and a 16-pixel image.
						this.m_ImageRectangle.X = (this.m_Size.Width - 2 - this.m_ImageList.ImageSize.Width) / 2;
						break;
				}
				
			}
			this.OnInvalidate();
		}

		/// <summary>
		/// Called when a date need to be painted.
		/// </summary>
		/// <param name="e">An <see cref="DayContentPaintEventArgs"/> instance that describes the event.</param>
		public void OnPaint(DayContentPaintEventArgs e)
		{
			if(this.m_ParentControl == null)
				return;

			// Layout has not run yet, so it is computed here with the paint Graphics.
			if(this.m_CalendarStyle == null)
				this.RecalcLayout(e.Graphics);

			int imageindex = this.m_DefaultImageIndex;
			// The first item with a non-negative ImageIndex wins and later items are ignored. With
			// no items, or none carrying an image, the default index is used.
			foreach(CalendarDateItem item in e.DateItems)
			{
                if (item.ImageIndex >= 0)
                {
					imageindex = item.ImageIndex;
					break;
				}
			}

			// A negative or out-of-range index, or a missing image list, draws nothing rather than
			// throwing.
			if(imageindex > -1 && this.m_ImageList != null && imageindex < this.m_ImageList.Images.Count)
			{
				// The stored offsets are relative to the cell, so the day rectangle's origin is
				// added. Only the X and Y of m_ImageRectangle are used.
				Point imagepoint = new Point(e.DayRectangle.X + this.m_ImageRectangle.X,
					e.DayRectangle.Y + this.m_ImageRectangle.Y);

				Image img = this.m_ImageList.Images[imageindex];
                e.Graphics.DrawImage(img, imagepoint);
			}
		}

		#endregion

		#region Properties

        /// <summary>
        /// Sub classes should return <c>true</c> to enable day painting.
        /// </summary>
        /// <value><c>true</c> to enable day painting; otherwise, <c>false</c>.</value>
        public bool DrawDate
        {
            get
            {
                return true;
            }
        }


		/// <summary>
		/// Gets list of <see cref="Image">Image</see> objects used by the <see cref="DayImagePainter"/>.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("ImageList to be used in calendar days.")]
		[Category("Behavior")]
		public System.Windows.Forms.ImageList ImageList
		{
			get{return this.m_ImageList;}
			set
			{
				this.m_ImageList = value;
				// The offsets depend on the image size, so the layout is recomputed.
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// Default index to the <see cref="DayImagePainter.ImageList"/> used when no item displays an image.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(ImageIndexEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ObriRex.ScheduleSet.Calendars.Design.ImageIndexConverter))]
		[DefaultValue(-1)]
		public int DefaultImageIndex
		{
			get{return this.m_DefaultImageIndex;}
			set
			{
				this.m_DefaultImageIndex = value;
				// The index does not affect layout, so a repaint is enough.
				this.OnInvalidate();
			}
		}

		/// <summary>
		/// Gets or sets the image alignment.
		/// </summary>
		[DefaultValue(ContentAlignment.MiddleLeft)]
		[Description("Gets or sets the image alignment.")]
		[Category("Appearance")]
		internal ContentAlignment ImageAlign
		{
			set
			{
				this.m_ImageAlign = value;
				this.RecalcLayout();
			}
			get{return this.m_ImageAlign;}
		}

		#endregion 

	}
}
