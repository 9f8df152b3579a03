using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars.Common;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// IDayContentPainter component for RichCalendar that provides a full-featured content display.
	/// </summary>
	[
	Serializable,
	LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider)),
	ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")
	]
	public class DayContentPainter : Component, IDayContentPainter
	{
		/// <summary>
		/// Scroll state for one date. Position is the index of the first visible item. Complete is
		/// true when no down arrow was drawn.
		/// </summary>
		private struct DateInfo
		{
			public int Position;
			public bool Complete;
		}

		private DayContentPainterStyle m_Style;
		private bool m_ShowDate = true;
		private bool m_ShowTime = true;
		private bool m_ShowImage = true;
		private bool m_ShowText = true;
		private bool m_ShowDescription = true;
		private bool m_ShowDivider = true;
		private bool m_DescriptionIndent = false;
		private bool m_UseLocalDateStyle = true;
		private bool m_UseLocalTextStyle = true;
		private bool m_UseLocalDescriptionStyle = true;
		private bool m_WordWrap = true;
		private StringAlignment m_DateAlign = StringAlignment.Far;
		private string m_DateFormat = "d";

		private Size m_Size;
		private Control m_ParentControl;
		private CalendarStyleBase m_CalendarStyle;

		/// <summary>
		/// The arrow triangles are drawn 1 to 6 pixels into this band.
		/// </summary>
		private int ARROW_HEIGHT = 7;
		private int DIVIDER_HEIGHT = 3;
		private int m_DateHeight;
		private StringFormat m_DateStringFormat;
		/// <summary>
		/// Keyed by DateTime and holding boxed DateInfo values. Entries are added by OnPaint.
		/// </summary>
		SortedList m_DateInfoMap = new SortedList();

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Initializes a new instance of the <see cref="DayContentPainter"/> class.
		/// </summary>
		public DayContentPainter()
		{
			InitializeComponent();
			// Default cell size, used until SetParentControl supplies the real one.
			m_Size = new Size(60, 20);

			this.Style = new DayContentPainterStyle();
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DayContentPainter"/> class.
		/// </summary>
		/// <param name="container">Container for the designer.</param>
		public DayContentPainter(System.ComponentModel.IContainer container)
		{
			ObriRex.ScheduleSet.Common.RuntimeEngine.Run(this.GetType(), this);
			// Adding the component to the container lets the designer's container dispose it.
			container.Add(this);

			InitializeComponent();
			m_Size = new Size(60, 20);

			this.Style = new DayContentPainterStyle();
		}
		/// <summary>
		/// Initializes the specified parent control with the day size.
		/// </summary>
		/// <param name="parentControl">The parent control that will use this painter.</param>
		/// <param name="cellSize">The size of the day.</param>
		public void SetParentControl(Control parentControl, Size cellSize)
		{
			m_ParentControl = parentControl;
			m_Size = cellSize;

			RecalcLayout();
		}
		/// <summary>
		/// Called to populate the calendar with information.
		/// <remarks>This method will be called after Schedule objects are display and layed out.</remarks>
		/// </summary>
		/// <param name="dateFrom">First visible date.</param>
		/// <param name="dateTo">Last visible date.</param>
		public void Populate(DateTime dateFrom, DateTime dateTo)
		{
		}
		/// <summary>
		/// Called when day is clicked by the user.
		/// </summary>
		/// <param name="mouse">Mouse event arguments.</param>
		/// <param name="date">Date of the particular painter (day).</param>
		/// <param name="location">Mouse location within the day.</param>
		/// <param name="dateItems">Content items to display.</param>
		/// <returns>true if painter consumed this event, or false otherwise</returns>
		public bool OnDayClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems)
		{
			// Dates that were never painted have no entry, so clicks on them are not consumed.
			if (m_DateInfoMap.ContainsKey(date))
			{
				DateInfo di = (DateInfo)m_DateInfoMap[date];
				// The up arrow zone is the ARROW_HEIGHT band just below the date row, and it is
				// live only while Position > 0. This matches where OnPaint draws the up arrow.
				if (di.Position > 0 && location.Y > m_DateHeight && location.Y < m_DateHeight + ARROW_HEIGHT)
				{
					di.Position -= 1;
					// DateInfo is a struct, so the changed copy must be written back to the map or
					// the scroll is lost.
					m_DateInfoMap[date] = di;
					OnInvalidate();
					return true;
				}
				else if (!di.Complete && location.Y > m_Size.Height - ARROW_HEIGHT)
				{
					di.Position += 1;
					m_DateInfoMap[date] = di;
					OnInvalidate();
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Called when day is double clicked by the user.
		/// </summary>
		/// <param name="mouse">Mouse event arguments.</param>
		/// <param name="date">Date of the particular painter (day).</param>
		/// <param name="location">Mouse location within the day.</param>
		/// <param name="dateItems">Content items to display.</param>
		/// <returns>true if painter consumed this event, or false otherwise</returns>
		public bool OnDayDoubleClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems)
		{
			return false;
		}
		/// <summary>
		/// Gets the size of the day big enough to hold all the content.
		/// </summary>
		/// <param name="date">Date of the particular painter (day).</param>
		/// <param name="dateItems">Content items to display.</param>
		/// <returns></returns>
		public Size GetDayFullSize(DateTime date, CalendarDateItemCollectionBase dateItems)
		{
			// Before SetParentControl there is no window to measure with, so the current cell size
			// is returned.
			if (m_ParentControl == null)
				return m_Size;

			Graphics g = Graphics.FromHwnd(m_ParentControl.Handle);
			// Items are measured at a fixed width of 150, so the height depends on that width, not
			// on the cell.
			Size size = new Size(150, 0);

			if (dateItems.Count == 0)
			{
				SizeF dateSize = g.MeasureString(date.ToString(m_DateFormat), m_Style.DateFont);
				size.Width = (int)dateSize.Width + 1;
			}
			else // more arrow is here
			{
				// Room for the up or down arrow. An empty day has no arrows, and its width is just
				// the date text.
				size.Height += ARROW_HEIGHT;
			}

			size.Height += m_DateHeight;

			StringFormat format = new StringFormat();
			format.Trimming = StringTrimming.Word;

			bool bFirst = true;
			foreach (CalendarDateItem item in dateItems)
			{
				// Same divider rule as OnPaint: no divider before the first item when the date is
				// hidden.
				if (m_ShowDivider)
					if (m_ShowDate || !bFirst)
						size.Height += DIVIDER_HEIGHT;

				int imageHeight = 0;
				if (m_ShowImage)
				{
					Image image = null;
					if (item.Image != null)
						image = item.Image;
					else if (item.ImageIndex >= 0 && item.ImageList != null && item.ImageIndex < item.ImageList.Images.Count)
						image = item.ImageList.Images[item.ImageIndex];

					if (image != null)
						imageHeight = image.Height;
				}

				int textHeight = 0;
				if (m_ShowText)
				{
					SizeF textSize = g.MeasureString(item.Text, m_Style.TextFont, size.Width, format);
					textHeight = (int)textSize.Height + 1;
				}
				
				int timeHeight = 0;
				if (m_ShowTime)
				{
					SizeF timeSize = g.MeasureString(item.Date.ToShortTimeString(), m_Style.TextFont, size.Width, format);
					timeHeight = (int)timeSize.Height + 1;
				}

				// A row is as tall as its tallest part. Example: image 16, text 14, time 14 gives
				// 16.
				int rowHeight = textHeight;
				if (imageHeight > rowHeight)
					rowHeight = imageHeight;
				if (timeHeight > rowHeight)
					rowHeight = timeHeight;
				size.Height += rowHeight;

				if (m_ShowDescription)
				{
					SizeF descriptionSize = g.MeasureString(item.Description, m_Style.DescriptionFont, size.Width, format);
					size.Height += (int)descriptionSize.Height + 1;
				}

				bFirst = false;
			}
			g.Dispose();

			//full size is the size of all the items specific to the parent control
			return size;
		}
		/// <summary>
		/// Occurs when a part of the control or the whole control needs to be painted.
		/// </summary>
		public event EventHandler Invalidate;
		/// <summary>
		/// Occurs when a size of the painter has changed.
		/// </summary>
		public event EventHandler Resize;

		/// <summary>
		/// Triggers an event to indicate that this painter needs to be repainted.
		/// </summary>
		private void OnInvalidate()
		{
			if (Invalidate != null)
				Invalidate(this, new EventArgs());
		}
		/// <summary>
		/// Triggers an event to indicate that this painter needs to be resized<br />
		/// and parent calendar needs to redo all the layout logic and repaint itself.
		/// </summary>
		private void OnResize()
		{
			if (Resize != null)
				this.Resize(this, new EventArgs());
		}
		/// <summary>
		/// This event handle is is called when the Style has been changed
		/// </summary>
		protected void style_InvalidateStyle(object sender, EventArgs e)
		{
			// Invalidate to have it redrawn
			this.OnInvalidate();
		}
		/// <summary>
		/// Recalculates layout based on settngs.
		/// </summary>
		public void RecalcLayout()
		{
			if (m_ParentControl == null)
				return;

			Graphics g = Graphics.FromHwnd(m_ParentControl.Handle);

			if (m_ParentControl is CalendarBase)
				m_CalendarStyle = ((CalendarBase)m_ParentControl).GetStyle();
			// After this, m_CalendarStyle is never null, even for parents that are not
			// CalendarBase.
			if (m_CalendarStyle == null)
				m_CalendarStyle = new CalendarStyle();

			// This is zero when the date is hidden, so items start at the top and the up arrow
			// zone moves there too.
			m_DateHeight = 0;
			if (m_ShowDate)
			{
				// A two-digit sample sets the date row height. The height does not depend on
				// DateFormat, so DateFormat only needs a repaint.
				SizeF dateSize = g.MeasureString("28", m_Style.DateFont);
				m_DateHeight = (int)dateSize.Height;
			}

			m_DateStringFormat = new StringFormat();
			// The horizontal position follows DateAlign, and the date is centered vertically in
			// its row.
			m_DateStringFormat.Alignment = m_DateAlign;
			m_DateStringFormat.LineAlignment = StringAlignment.Center;

			OnInvalidate();
		}
		/// <summary>
		/// Paints the specified event arguments.
		/// </summary>
		/// <param name="e">Painting event arguments.</param>
		public void OnPaint(DayContentPaintEventArgs e)
		{
			if (m_ParentControl == null)
				return;

			Common.Common.AreaPainter.PaintRectangle(e.Graphics, e.DayRectangle, e.DayShape, e.DayStyle.FillStyle, e.DayStyle.BackColor,
											 e.DayStyle.FadeColor, BorderStyle.None, Color.Transparent);

			DateInfo di;
			if (m_DateInfoMap.ContainsKey(e.Date))
				di = (DateInfo)m_DateInfoMap[e.Date];
			else
			{
				// Unseen dates start unscrolled, with no down arrow clickable.
				di.Position = 0;
				di.Complete = true;
			}

			// The date color brush is also used for both arrows.
			Brush brush = new SolidBrush(m_UseLocalDateStyle ? m_Style.DateColor : e.DayStyle.ForeColor);
			if (m_ShowDate)
			{
				e.Graphics.DrawString(e.Date.ToString(this.m_DateFormat), m_Style.DateFont,
					brush, new Rectangle(e.DayRectangle.X, e.DayRectangle.Y, e.DayRectangle.Width, m_DateHeight), m_DateStringFormat);
			}

			int posY = e.DayRectangle.Y + m_DateHeight;

			if (di.Position > 0 && e.DateItems.Count > 0)
			{
				//draw arrow
				SmoothingMode mode = e.Graphics.SmoothingMode;
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

				// The triangle spans posY+1 to posY+6, which keeps it inside the ARROW_HEIGHT
				// band.
				Point top = new Point(e.DayRectangle.X + e.DayRectangle.Width / 2, posY + 1);
				Point left = new Point(top.X + 3, posY + 6);
				Point right = new Point(top.X - 3, posY + 6);

				e.Graphics.FillPolygon(brush, new Point[] { top, left, right });
				e.Graphics.SmoothingMode = mode;
				posY += ARROW_HEIGHT;
			}

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Near;
			format.Trimming = StringTrimming.EllipsisCharacter;
			if (!this.m_WordWrap)
				format.FormatFlags = StringFormatFlags.NoWrap;

			Rectangle rect = e.DayRectangle;
			// This reserves the bottom strip for the down arrow. All item parts are clipped to
			// rect.
			rect.Height -= ARROW_HEIGHT;

			int item = 0;
			bool bFirst = true;
			foreach (CalendarDateItem cdi in e.DateItems)
			{
				// Items before Position are skipped but still counted, so item stays an absolute
				// index into DateItems.
				if (di.Position > item)
				{
					item++;
					continue;
				}

				Image image = null;
				Rectangle rectImage = new Rectangle();
				rectImage.X = e.DayRectangle.X;
				if (m_ShowImage)
				{
					if (cdi.Image != null)
						image = cdi.Image;
					else if (cdi.ImageIndex >= 0 && cdi.ImageList != null && cdi.ImageIndex < cdi.ImageList.Images.Count)
						image = cdi.ImageList.Images[cdi.ImageIndex];
				}
				if (image != null)
				{
					rectImage.Size = new Size(image.Width, image.Height);
					if (rectImage.Width > e.DayRectangle.Width)
						rectImage.Width = e.DayRectangle.Width;
				}

				// The time is measured unwrapped, so the text column leaves exactly that width on
				// its right.
				Size timeSize = e.Graphics.MeasureString(cdi.Date.ToShortTimeString(), m_Style.TextFont).ToSize();

				Rectangle rectText = new Rectangle();
				if (m_ShowText)
				{
					rectText.X = rectImage.Right;
					if (m_ShowTime)
						rectText.Width = e.DayRectangle.Width - rectImage.Width - timeSize.Width;
					else
						rectText.Width = e.DayRectangle.Width - rectImage.Width;

					Size textSize = e.Graphics.MeasureString(cdi.Text, m_Style.TextFont, rectText.Width, format).ToSize();
					// The text row is at least as tall as the image.
					rectText.Height = textSize.Height > rectImage.Height ? textSize.Height : rectImage.Height;
				}

				Rectangle rectTime = new Rectangle();
				if (m_ShowTime)
				{
					rectTime.X = m_ShowText ? rectText.Right : rectImage.Right;
					rectTime.Width = e.DayRectangle.Width - rectImage.Width - rectText.Width;
					rectTime.Height = e.Graphics.MeasureString(cdi.Date.ToShortTimeString(), m_Style.TextFont, rectText.Width, format).ToSize().Height;
				}

				Rectangle rectDescription = new Rectangle();
				if (m_ShowDescription)
				{
					// description
					rectDescription.X = e.DayRectangle.Left;
					rectDescription.Width = e.DayRectangle.Width;
					if (this.m_DescriptionIndent)
					{
						rectDescription.X += rectImage.Width;
						rectDescription.Width -= rectImage.Width;
					}

					Size descriptionSize = e.Graphics.MeasureString(cdi.Description, m_Style.DescriptionFont, rectDescription.Width, format).ToSize();
					rectDescription.Height = descriptionSize.Height;
				}

				if (item + 1 == e.DateItems.Count)// last item
				{
					int height = 0;
					if (m_ShowDivider)
						if (m_ShowDate || !bFirst)
							height += DIVIDER_HEIGHT;
					height += rectText.Height > rectImage.Height ? rectText.Height : rectImage.Height;
					height += rectDescription.Height;

					// The last item may use the bottom arrow strip, since no down arrow is needed
					// after it. That holds when the item fits within the full day, or when it is
					// the first visible item. Example: day bottom 100, rect bottom 93, posY 80,
					// height 18: 98 < 100, so rect grows back to 100.
					if (posY + height < rect.Bottom + ARROW_HEIGHT || item == di.Position)
						rect.Height += ARROW_HEIGHT;
				}

				bool bFitsRect = true;
				// The divider before the first visible item is left out only when no date row sits
				// above it.
				if (m_ShowDivider)
					if (m_ShowDate || !bFirst)
					{
						// A divider needs DIVIDER_HEIGHT pixels above rect's bottom. Its line is
						// drawn in the middle of that band. Without room, the item is treated as
						// not fitting and nothing of it is drawn.
						if (rect.Bottom > posY + 3)
						{
							e.Graphics.DrawLine(new Pen(m_Style.DividerColor), rect.X, posY + 1, rect.X + rect.Width - 1, posY + 1);
							posY += DIVIDER_HEIGHT;
						}
						else
							bFitsRect = false;
					}

				if (bFitsRect)
				{
					rectImage.Y = posY;
					if (image != null)
					{
						rectImage.Intersect(rect);
						e.Graphics.DrawImageUnscaledAndClipped(image, rectImage);
					}

					if (m_ShowText)
					{
						rectText.Y = rectImage.Y;
						rectText.Intersect(rect);
						if (rectText.Height > 0 && rectText.Width > 0)
						{
							Brush textBrush = new SolidBrush(m_UseLocalTextStyle ? m_Style.TextColor : e.DayStyle.ForeColor);
							e.Graphics.DrawString(cdi.Text, m_Style.TextFont, textBrush, rectText, format);

							textBrush.Dispose();
						}
						// An item that reaches rect's bottom is drawn clipped and then ends the
						// loop.
						if (rectText.Bottom >= rect.Bottom)
							bFitsRect = false;
					}

					if (m_ShowTime)
					{
						rectTime.Y = m_ShowText ? rectText.Y : rectImage.Y;
						Brush textBrush = new SolidBrush(m_UseLocalTextStyle ? m_Style.TextColor : e.DayStyle.ForeColor);
						e.Graphics.DrawString(cdi.Date.ToShortTimeString(), m_Style.TextFont, textBrush, rectTime.X, rectTime.Y);

						textBrush.Dispose();
						if (rectTime.Bottom >= rect.Bottom)
							bFitsRect = false;
					}

					int height = rectText.Height;
					if (rectImage.Height > height)
						height = rectImage.Height;
					if (rectTime.Height > height)
						height = rectTime.Height;
					posY += height;
				}

				if (m_ShowDescription)
				{
					if (bFitsRect)
					{
						// description
						rectDescription.Y = posY;
						rectDescription.Intersect(rect);
						if (rectDescription.Height > 0 && rectDescription.Width > 0)
						{
							Brush descriptionBrush = new SolidBrush(m_UseLocalDescriptionStyle ? m_Style.DescriptionColor : e.DayStyle.ForeColor);
							e.Graphics.DrawString(cdi.Description, m_Style.DescriptionFont, descriptionBrush, rectDescription, format);

							descriptionBrush.Dispose();
						}
						posY += rectDescription.Height;

						if (rectDescription.Bottom >= rect.Bottom)
							bFitsRect = false;
					}
				}

				// The loop breaks before item++, so a partly drawn item is not counted as shown.
				// It stays the index the down arrow scrolls to.
				if (!bFitsRect)
					break;

				item++;
				bFirst = false;
			}

			di.Complete = true;

			// item is the index of the item that was cut off, or Count when every item fit. An
			// arrow is needed when items follow the cut one, or when the cut item is not the first
			// visible one. A cut last item shown at the top gets no arrow, because scrolling
			// further would show nothing.
			if (item + 1 < e.DateItems.Count || (item < e.DateItems.Count && item > di.Position))
			{
				// display a down arrow
				posY = e.DayRectangle.Bottom - ARROW_HEIGHT;

				//draw arrow
				SmoothingMode mode = e.Graphics.SmoothingMode;
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

				Point bottom = new Point(e.DayRectangle.X + e.DayRectangle.Width / 2, posY + 6);
				Point left = new Point(bottom.X + 3, posY + 1);
				Point right = new Point(bottom.X - 3, posY + 1);

				e.Graphics.FillPolygon(brush, new Point[] { bottom, left, right });
				e.Graphics.SmoothingMode = mode;

				di.Complete = false;
			}
			brush.Dispose();

			// Written back on every paint, so OnDayClick sees the current Complete flag.
			m_DateInfoMap[e.Date] = di;
		}
		/// <summary>
		/// Gets/sets the style object for this painter.
		/// </summary>
		public DayContentPainterStyle Style
		{
			set
			{
				// Detach from previous owner
				if (null != m_Style)
				{
					// Unhooks the old style so its changes no longer repaint this painter.
					m_Style.InvalidateStyle -= new EventHandler(style_InvalidateStyle);
				}

				m_Style = value;

				// Attach style to owner
				if (null != m_Style)
				{
					m_Style.InvalidateStyle += new EventHandler(style_InvalidateStyle);
				}

				OnInvalidate();
			}
			get
			{
				return m_Style;
			}
		}

		/// <summary>
		/// Gets whether painter supports drawing of the date. Always returns false for this painter.
		/// </summary>
		public bool DrawDate
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Gets/sets whether to display a day number on top of the content.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowDate
		{
			get
			{
				return m_ShowDate;
			}
			set
			{
				m_ShowDate = value;
				// The date row height depends on ShowDate, so the layout must be redone, not just
				// repainted.
				RecalcLayout();
			}
		}
		/// <summary>
		/// Gets/sets whether to display time of the content.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowTime
		{
			get
			{
				return m_ShowTime;
			}
			set
			{
				m_ShowTime = value;
				RecalcLayout();
			}
		}
		/// <summary>
		/// Gets/sets whether to display images for the content.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowImage
		{
			get
			{
				return m_ShowImage;
			}
			set
			{
				m_ShowImage = value;
				OnInvalidate();
			}
		}
		/// <summary>
		/// Gets/sets whether to display text for the content.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowText
		{
			get
			{
				return m_ShowText;
			}
			set
			{
				m_ShowText = value;
				OnInvalidate();
			}
		}

		/// <summary>
		/// Gets/sets whether to display description for the content.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowDescription
		{
			get
			{
				return m_ShowDescription;
			}
			set
			{
				m_ShowDescription = value;
				OnInvalidate();
			}
		}
		[DefaultValue(true)]
		public bool ShowDivider
		{
			get
			{
				return m_ShowDivider;
			}
			set
			{
				m_ShowDivider = value;
				this.OnInvalidate();
			}
		}
		/// <summary>
		/// Gets/sets whether to leave space for an image and display description at full width.
		/// </summary>
		[DefaultValue(false)]
		public bool DescriptionIndent
		{
			get
			{
				return m_DescriptionIndent;
			}
			set
			{
				m_DescriptionIndent = value;
				OnInvalidate();
			}
		}
		[DefaultValue(true)]
		public bool UseLocalDateStyle
		{
			get
			{
				return m_UseLocalDateStyle;
			}
			set
			{
				m_UseLocalDateStyle = value;
				OnInvalidate();
			}
		}
		[DefaultValue(true)]
		public bool UseLocalTextStyle
		{
			get
			{
				return m_UseLocalTextStyle;
			}
			set
			{
				m_UseLocalTextStyle = value;
				OnInvalidate();
			}
		}
		[DefaultValue(true)]
		public bool UseLocalDescriptionStyle
		{
			get
			{
				return m_UseLocalDescriptionStyle;
			}
			set
			{
				m_UseLocalDescriptionStyle = value;
				OnInvalidate();
			}
		}
		[DefaultValue(true)]
		public bool WordWrap
		{
			get
			{
				return m_WordWrap;
			}
			set
			{
				m_WordWrap = value;
				OnInvalidate();
			}
		}

		[DefaultValue(StringAlignment.Far)]
		public StringAlignment DateAlign
		{
			get
			{
				return this.m_DateAlign;
			}
			set
			{
				this.m_DateAlign = value;
				// m_DateStringFormat is rebuilt only in RecalcLayout, so a repaint alone would
				// keep the old alignment.
				this.RecalcLayout();
			}
		}
		[DefaultValue("d")]
		public string DateFormat
		{
			get
			{
				return this.m_DateFormat;
			}
			set
			{
				this.m_DateFormat = value;
				OnInvalidate();
			}
		}

		/// <summary>
		/// Releases the resources used by the component.
		/// </summary>
		/// <param name="disposing">true to release managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
