using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// The common part of SystemHScrollBar and SystemVScrollBar: a control that hosts the
	/// system's own horizontal or vertical scroll bar (IsHorizontal decides) and passes its values
	/// and its Scroll event through.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class SystemScrollBar : Control
	{
		private ScrollBar m_ScrollBar;

		/// <summary>
		/// Raised when the thumb is moved by the mouse or the keyboard.
		/// </summary>
		public event ScrollEventHandler Scroll;

		protected SystemScrollBar()
		{
			if (IsHorizontal)
				m_ScrollBar = new HScrollBar();
			else
				m_ScrollBar = new VScrollBar();
			m_ScrollBar.Dock = DockStyle.Fill;
			m_ScrollBar.Scroll += new ScrollEventHandler(OnScrollBarScroll);
			Controls.Add(m_ScrollBar);
			Size = DefaultSize;
		}

		/// <summary>
		/// True for the horizontal scroll bar.
		/// </summary>
		protected abstract bool IsHorizontal { get; }

		protected override Size DefaultSize
		{
			get
			{
				return IsHorizontal ? new Size(80, SystemInformation.HorizontalScrollBarHeight)
					: new Size(SystemInformation.VerticalScrollBarWidth, 80);
			}
		}

		[DefaultValue(0)]
		public int Value
		{
			get { return m_ScrollBar.Value; }
			set { m_ScrollBar.Value = value; }
		}

		[DefaultValue(0)]
		public int Minimum
		{
			get { return m_ScrollBar.Minimum; }
			set { m_ScrollBar.Minimum = value; }
		}

		[DefaultValue(100)]
		public int Maximum
		{
			get { return m_ScrollBar.Maximum; }
			set { m_ScrollBar.Maximum = value; }
		}

		[DefaultValue(1)]
		public int SmallChange
		{
			get { return m_ScrollBar.SmallChange; }
			set { m_ScrollBar.SmallChange = value; }
		}

		[DefaultValue(10)]
		public int LargeChange
		{
			get { return m_ScrollBar.LargeChange; }
			set { m_ScrollBar.LargeChange = value; }
		}

		/// <summary>
		/// The highest value the user can scroll to: Maximum - LargeChange + 1.
		/// </summary>
		[Browsable(false)]
		public int RealMaximum
		{
			get { return Math.Max(Minimum, Maximum - LargeChange + 1); }
		}

		protected virtual void OnScroll(ScrollEventArgs e)
		{
			if (Scroll != null)
				Scroll(this, e);
		}

		private void OnScrollBarScroll(object sender, ScrollEventArgs e)
		{
			OnScroll(e);
		}
	}
}
