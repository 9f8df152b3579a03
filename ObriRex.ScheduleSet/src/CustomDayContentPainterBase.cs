/*
 * Gives day-content painters a base in which each member shown here has a do-nothing or neutral
 * default: no painting, clicks not handled, the date drawn, and one fixed cell size. Subclasses
 * override only what they need. SetParentControl stores the host control and cell size, then calls
 * RecalcLayout. RecalcLayout makes a Graphics for that control and passes it to the virtual
 * RecalcLayout(Graphics) overload, where subclasses do their layout work. Subclasses call
 * OnInvalidate or OnResize to raise the Invalidate or Resize event to listeners.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars.Common;

namespace ObriRex.ScheduleSet.Calendars
{
    public abstract class CustomDayContentPainterBase : IDayContentPainter
	{
		// funcs
        #region IDayContentPainter.SetParentControl
        public void SetParentControl(Control parentControl, Size cellSize)
		{
			// Both fields are assigned before RecalcLayout runs, because RecalcLayout needs
			// m_ParentControl and overrides may read m_Size.
			m_ParentControl = parentControl;
			m_Size = cellSize;
			RecalcLayout();
		}
		#endregion

        #region IDayContentPainter.Populate
        public virtual void Populate(DateTime dateFrom, DateTime dateTo)
        { }
        #endregion

        #region IDayContentPainter.RecalcLayout
        public void RecalcLayout()
        {
            // Before SetParentControl has been called, or when it was given null, layout is
            // skipped, so overrides must cope with RecalcLayout(Graphics) never having run.
            if (m_ParentControl == null)
                return;

            // Reading Handle forces the control's window handle to be created if it doesn't exist
            // yet. The Graphics is disposed as soon as the overload returns.
            using (Graphics g = Graphics.FromHwnd(m_ParentControl.Handle))
                RecalcLayout(g);
        }
        #endregion

        #region IDayContentPainter.RecalcLayout(Graphics)
        public virtual void RecalcLayout(Graphics g)
        { }
        #endregion

        #region IDayContentPainter.OnPaint
        public virtual void OnPaint(DayContentPaintEventArgs e)
        { }
        #endregion

        #region IDayContentPainter.OnDayClick
        public virtual bool OnDayClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems)
        {
            return false;
        }
        #endregion

        #region IDayContentPainter.OnDayDoubleClick
        public virtual bool OnDayDoubleClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems)
        {
            return false;
        }
        #endregion

        // props
        #region IDayContentPainter.DayFullSize
        public virtual Size GetDayFullSize(DateTime date, CalendarDateItemCollectionBase dateItems)
        {
            // Every date gets the same size: the cell size passed to SetParentControl, or 26x22 if
            // it was never called.
            return m_Size;
        }
        #endregion

        #region IDayContentPainter.Invalidate
        protected void OnInvalidate()
        {
            // The null check skips raising the event when no handler is attached.
            if (Invalidate != null)
                Invalidate(this, new EventArgs());
        }
        #endregion

        #region IDayContentPainter.Resize
        protected void OnResize()
        {
            if (Resize != null)
                Resize(this, new EventArgs());
        }
        #endregion

        #region IDayContentPainter.Invalidate
        public event EventHandler Invalidate;
        #endregion

        #region IDayContentPainter.Resize
        public event EventHandler Resize;
        #endregion

        // variables & constants
        protected Size m_Size = new Size(26, 22);
		
		protected Control m_ParentControl = null;


        #region IDayContentPainter.DrawDate
        public virtual bool DrawDate { get { return true; } }
        #endregion
    }
}
