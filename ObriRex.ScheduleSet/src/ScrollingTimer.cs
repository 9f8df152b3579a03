/*
 * Timer that holds the state of a stepped scroll animation: the outgoing and final bitmaps, the
 * total pixel distance and the direction. Each Next call uses up one of ten steps, and
 * PixelsToScroll grows linearly with the steps used. For example, with a total of 200, three Next
 * calls leave 7 steps and give (10 - 7) * 200 / 10 = 60. Finished becomes true after eleven Next
 * calls, once the count falls to -1. Disposing the timer also disposes both bitmaps.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ObriRex.ScheduleSet;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Summary description for ScrollingTimer.
	/// </summary>
	class ScrollingTimer : System.Timers.Timer
	{
        public enum ScrollingDirection
        {
            Horizontal,
            Vertical,
            None
        };

        const int SCROLL_TOTAL_STEPS = 10; 
		Bitmap m_ScrollingBitmapHiding;
		Bitmap m_ScrollingBitmapFinal;
		int m_ScrollStepsLeft;
		int m_PixelsToScroll;
        ScrollingDirection m_Direction = ScrollingDirection.Vertical;

		public ScrollingTimer()
		{
			m_ScrollStepsLeft = SCROLL_TOTAL_STEPS;
		}

		protected override void Dispose( bool disposing )
		{
			if( m_ScrollingBitmapFinal != null)
				m_ScrollingBitmapFinal.Dispose();
			if( m_ScrollingBitmapHiding != null)
				m_ScrollingBitmapHiding.Dispose();
			base.Dispose (disposing);
		}

		public void Next()
		{
			m_ScrollStepsLeft--;
		}

		public bool Finished
		{
			get
			{
				return (m_ScrollStepsLeft < 0);
			}
		}
		public Bitmap ScrollingBitmapHiding
		{
			get
			{
				return m_ScrollingBitmapHiding;
			}
			set
			{
				m_ScrollingBitmapHiding = value;
			}
		}
		public Bitmap ScrollingBitmapFinal 
		{
			get
			{
				return m_ScrollingBitmapFinal;
			}
			set
			{
				m_ScrollingBitmapFinal = value;
			}
		}
		public int PixelsToScrollTotal
		{
			get
			{
				return m_PixelsToScroll;
			}
			set
			{
				m_PixelsToScroll = value;
			}
		}
        internal ScrollingDirection Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }
		/// <summary>
		/// Integer division truncates; with a total of 25, one step gives 2 rather than 2.5.
		/// </summary>
		public int PixelsToScroll
		{
			get
			{
                return ((SCROLL_TOTAL_STEPS - m_ScrollStepsLeft) * m_PixelsToScroll) / SCROLL_TOTAL_STEPS;
			}
		}
	}
}
