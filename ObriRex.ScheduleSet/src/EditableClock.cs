using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The clock a TimePicker drops down. The hands are set by dragging them (the minute hand
	/// snaps to MinuteSnap minutes) or by the mouse wheel; the digital time is shown where the
	/// style's DigitsPosition says. OK takes the time shown, Now the current time and Cancel none
	/// (Value TimeSpan.MinValue); each raises TimeChange.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class EditableClock : ClockBase
	{
		private int m_MinuteSnap = 1;
		private string m_ButtonNowText = "Now";
		private string m_ButtonCancelText = "Cancel";
		private string m_ButtonOKText = "OK";

		private Button m_ButtonNow;
		private Button m_ButtonCancel;
		private Button m_ButtonOK;

		private TimeSpan m_EditValue;
		// 0: no hand is dragged, 1: the hour hand, 2: the minute hand.
		private int m_DraggedHand;

		public EditableClock()
		{
			m_ButtonNow = AddButton(m_ButtonNowText);
			m_ButtonCancel = AddButton(m_ButtonCancelText);
			m_ButtonOK = AddButton(m_ButtonOKText);
			RecalcLayout();
		}

		private Button AddButton(string text)
		{
			Button button = new Button();
			button.Text = text;
			button.FlatStyle = FlatStyle.System;
			button.Click += new EventHandler(OnButtonClick);
			Controls.Add(button);
			return button;
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			if (sender == m_ButtonNow)
			{
				TimeSpan now = DateTime.Now.TimeOfDay;
				m_Value = new TimeSpan(now.Hours, now.Minutes, 0);
			}
			else if (sender == m_ButtonCancel)
				m_Value = TimeSpan.MinValue;
			else
				m_Value = m_EditValue;
			OnTimeChange();
		}

		/// <summary>
		/// The buttons take a row at the bottom, the digital time a row at the top or bottom (or
		/// over the dial), and the dial the largest square left, centred.
		/// </summary>
		internal override void RecalcLayout(Graphics g)
		{
			if (m_ButtonNow == null)
				return;

			int buttonHeight = (int)Math.Ceiling(g.MeasureString("Ag", m_Style.Font).Height) + 6;
			int digitsHeight = (int)Math.Ceiling(g.MeasureString("00:00", m_Style.Font).Height) + 2;
			int buttonWidth = (Width - 8) / 3;
			int buttonTop = Height - buttonHeight - 2;
			m_ButtonNow.SetBounds(2, buttonTop, buttonWidth, buttonHeight);
			m_ButtonCancel.SetBounds(4 + buttonWidth, buttonTop, buttonWidth, buttonHeight);
			m_ButtonOK.SetBounds(6 + 2 * buttonWidth, buttonTop, buttonWidth, buttonHeight);
			foreach (Button button in new Button[] { m_ButtonNow, m_ButtonCancel, m_ButtonOK })
				button.Font = m_Style.Font;

			Rectangle area = new Rectangle(2, 2, Width - 4, buttonTop - 4);
			m_TimeDisplayRectangle = Rectangle.Empty;
			switch (m_Style.DigitsPosition)
			{
				case ClockDigitsPosition.Top:
					m_TimeDisplayRectangle = new Rectangle(area.X, area.Y, area.Width, digitsHeight);
					area.Y += digitsHeight;
					area.Height -= digitsHeight;
					break;
				case ClockDigitsPosition.Bottom:
					m_TimeDisplayRectangle = new Rectangle(area.X, area.Bottom - digitsHeight, area.Width, digitsHeight);
					area.Height -= digitsHeight;
					break;
			}

			int side = Math.Max(Math.Min(area.Width, area.Height), 1);
			m_ClockRectangle = new Rectangle(area.X + (area.Width - side) / 2, area.Y + (area.Height - side) / 2, side, side);
			m_CenterPoint = new Point(m_ClockRectangle.X + side / 2, m_ClockRectangle.Y + side / 2);
			if (m_Style.DigitsPosition == ClockDigitsPosition.Clock)
				m_TimeDisplayRectangle = new Rectangle(m_ClockRectangle.X, m_CenterPoint.Y + side / 6, side, digitsHeight);

			// ClockHandSize is the minute hand's length in percent of the dial radius; the hour
			// hand is 60 % of it.
			m_MinuteHandSize = (int)(side / 2.0 * m_ClockHandSize / 100.0 * 0.9);
			m_HourHandSize = (int)(m_MinuteHandSize * 0.6);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ObriRex.ScheduleSet.Common.RuntimeEngine.EvalEnd)
			{
				e.Graphics.DrawRectangle(Pens.Red, this.ClientRectangle);
				e.Graphics.DrawLine(Pens.Red, 0, 0, this.Width, this.Height);
				e.Graphics.DrawLine(Pens.Red, 0, this.Height, this.Width, 0);
				return;
			}

			TimeSpan time = m_EditValue;
			double minuteAngle = time.Minutes * ONE_MINUTE_ANGLE;
			double hourAngle = ((time.Hours % 12) * 60 + time.Minutes) * ONE_MINUTE_ANGLE / 12;
			m_HandPainter.OnPaint(e.Graphics, m_CenterPoint, m_HourHandSize, hourAngle, m_Style.ForeColor, m_DraggedHand == 1);
			m_HandPainter.OnPaint(e.Graphics, m_CenterPoint, m_MinuteHandSize, minuteAngle, m_Style.ForeColor, m_DraggedHand == 2);

			if (!m_TimeDisplayRectangle.IsEmpty)
			{
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				using (Brush brush = new SolidBrush(m_Style.ForeColor))
					e.Graphics.DrawString(new DateTime(time.Ticks).ToString("t"), m_Style.Font, brush, m_TimeDisplayRectangle, format);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || !m_ClockRectangle.Contains(e.Location))
				return;
			// The hand is picked by the distance from the centre: inside the hour hand's length
			// the hour hand, beyond it the minute hand.
			m_DraggedHand = GetDistanceFromCenter(e.Location) <= m_HourHandSize ? 1 : 2;
			SetHand(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_DraggedHand != 0)
				SetHand(e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_DraggedHand = 0;
			Invalidate();
		}

		/// <summary>
		/// One wheel notch moves the time by MinuteSnap minutes; up goes forward.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int minutes = (int)m_EditValue.TotalMinutes + (e.Delta > 0 ? m_MinuteSnap : -m_MinuteSnap);
			minutes = (minutes % (24 * 60) + 24 * 60) % (24 * 60);
			m_EditValue = TimeSpan.FromMinutes(minutes);
			Invalidate();
		}

		private void SetHand(Point point)
		{
			int minutes = GetAngleFromPointInMinutes(point) % 60;
			if (m_DraggedHand == 1)
			{
				// Twelve positions; a.m. or p.m. is kept.
				int hour = (int)Math.Round(minutes / 5.0) % 12;
				if (m_EditValue.Hours >= 12)
					hour += 12;
				m_EditValue = new TimeSpan(hour, m_EditValue.Minutes, 0);
			}
			else
			{
				minutes = (int)Math.Round((double)minutes / m_MinuteSnap) * m_MinuteSnap % 60;
				m_EditValue = new TimeSpan(m_EditValue.Hours, minutes, 0);
			}
			Invalidate();
		}

		/// <summary>
		/// Setting the value also sets the time shown for editing; Cancel's TimeSpan.MinValue shows
		/// midnight.
		/// </summary>
		public override TimeSpan Value
		{
			get { return base.Value; }
			set
			{
				base.Value = value;
				m_EditValue = value == TimeSpan.MinValue ? TimeSpan.Zero : new TimeSpan(value.Hours, value.Minutes, 0);
			}
		}

		public int MinuteSnap
		{
			get { return m_MinuteSnap; }
			set { m_MinuteSnap = Math.Max(1, Math.Min(60, value)); }
		}

		public string ButtonNowText
		{
			get { return m_ButtonNowText; }
			set { m_ButtonNowText = value; m_ButtonNow.Text = value; }
		}

		public string ButtonCancelText
		{
			get { return m_ButtonCancelText; }
			set { m_ButtonCancelText = value; m_ButtonCancel.Text = value; }
		}

		public string ButtonOKText
		{
			get { return m_ButtonOKText; }
			set { m_ButtonOKText = value; m_ButtonOK.Text = value; }
		}
	}
}
