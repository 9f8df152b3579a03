using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The month navigation of NavigationMode ScrollBar: a vertical scroll bar whose value is the
	/// number of months from the calendar's MinDate.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class MonthScrollBar : VScrollBar, IMonthNavigation
	{
		public MonthScrollBar()
		{
			Width = 16;
		}

		public Control Control
		{
			get { return this; }
		}
	}

	/// <summary>
	/// The month navigation of NavigationMode NavigationBar: a column with page up and up
	/// buttons at the top and down and page down buttons at the bottom. The buttons step the value
	/// by SmallChange or LargeChange within the range a scroll bar would allow (Minimum to
	/// Maximum - LargeChange + 1) and raise Scroll.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class MonthNavigationBar : Control, IMonthNavigation
	{
		private int m_Minimum = 0;
		private int m_Maximum = 100;
		private int m_Value = 0;
		private int m_SmallChange = 1;
		private int m_LargeChange = 10;

		private MultiFaceButton m_PageUp;
		private MultiFaceButton m_Up;
		private MultiFaceButton m_Down;
		private MultiFaceButton m_PageDown;

		public event ScrollEventHandler Scroll;

		public MonthNavigationBar()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;

			m_PageUp = AddButton(ImageTarget.NavigationBarPageUp);
			m_Up = AddButton(ImageTarget.NavigationBarUp);
			m_Down = AddButton(ImageTarget.NavigationBarDown);
			m_PageDown = AddButton(ImageTarget.NavigationBarPageDown);

			Width = 16;
		}

		private MultiFaceButton AddButton(ImageTarget target)
		{
			MultiFaceButton button = new MultiFaceButton();
			button.ImageTarget = target;
			button.Click += new EventHandler(OnButtonClick);
			Controls.Add(button);
			return button;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			int h = Math.Min(16, Height / 4);
			m_PageUp.Bounds = new Rectangle(0, 0, Width, h);
			m_Up.Bounds = new Rectangle(0, h, Width, h);
			m_Down.Bounds = new Rectangle(0, Height - 2 * h, Width, h);
			m_PageDown.Bounds = new Rectangle(0, Height - h, Width, h);
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			int newValue = m_Value;
			ScrollEventType type;
			if (sender == m_PageUp)
			{
				newValue -= m_LargeChange;
				type = ScrollEventType.LargeDecrement;
			}
			else if (sender == m_Up)
			{
				newValue -= m_SmallChange;
				type = ScrollEventType.SmallDecrement;
			}
			else if (sender == m_Down)
			{
				newValue += m_SmallChange;
				type = ScrollEventType.SmallIncrement;
			}
			else
			{
				newValue += m_LargeChange;
				type = ScrollEventType.LargeIncrement;
			}

			int last = Math.Max(m_Minimum, m_Maximum - m_LargeChange + 1);
			if (newValue > last)
				newValue = last;
			if (newValue < m_Minimum)
				newValue = m_Minimum;
			if (newValue == m_Value)
				return;

			int oldValue = m_Value;
			m_Value = newValue;
			if (Scroll != null)
				Scroll(this, new ScrollEventArgs(type, oldValue, newValue, ScrollOrientation.VerticalScroll));
		}

		public int Minimum
		{
			get { return m_Minimum; }
			set { m_Minimum = value; }
		}

		public int Maximum
		{
			get { return m_Maximum; }
			set { m_Maximum = value; }
		}

		public int Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		public int SmallChange
		{
			get { return m_SmallChange; }
			set { m_SmallChange = value; }
		}

		public int LargeChange
		{
			get { return m_LargeChange; }
			set { m_LargeChange = value; }
		}

		public Control Control
		{
			get { return this; }
		}
	}

	/// <summary>
	/// The horizontal scroll bar of GridCalendar and Roster that scrolls their day columns. Its
	/// value is the 1-based index of the first visible day.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class NavigatorHScrollBar : HScrollBar
	{
		public NavigatorHScrollBar()
		{
			Height = 16;
		}
	}
}
