using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The parts of a scroll bar.
	/// </summary>
	public enum ScrollBarArea
	{
		None = 0,
		UpLeftArrow = 1,
		DownRightArrow = 2,
		Thumb = 3,
		InsideUpLeft = 4,
		InsideDownRight = 5
	}

	/// <summary>
	/// A face of a scroll bar: the low four bits hold the ScrollBarArea under the mouse, the
	/// flags above them whether that area is pressed and whether the bar is disabled.
	/// </summary>
	[Flags]
	public enum ScrollBarFace
	{
		Normal = 0,
		Pressed = 0x10,
		Disabled = 0x20
	}

	/// <summary>
	/// The look of one part of a scroll bar.
	/// </summary>
	public enum ElementState
	{
		Default,
		Hovered,
		Pushed,
		Disabled
	}

	/// <summary>
	/// The way an arrow or a part of the track points.
	/// </summary>
	public enum Direction
	{
		Up,
		Down,
		Left,
		Right
	}

	/// <summary>
	/// A scroll bar drawn by its derived class part by part (arrows, track, thumb); the parts
	/// change look with the mouse through the faces of MultiFaceControl.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal abstract class AnimatedScrollBarBase : MultiFaceControl
	{
		private int m_Minimum = 0;
		private int m_Maximum = 100;
		private int m_Value = 0;
		private int m_SmallChange = 1;
		private int m_LargeChange = 10;

		private ScrollBarArea m_PressedArea = ScrollBarArea.None;
		private int m_DragOffset;
		private Timer m_RepeatTimer;

		/// <summary>
		/// Occurs when the user moves the thumb or clicks an arrow or the track.
		/// </summary>
		public event ScrollEventHandler Scroll;

		/// <summary>
		/// Occurs when Value changes.
		/// </summary>
		public event EventHandler ValueChanged;

		protected AnimatedScrollBarBase()
		{
			m_RepeatTimer = new Timer();
			m_RepeatTimer.Tick += new EventHandler(RepeatTimer_Tick);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_RepeatTimer.Dispose();
			base.Dispose(disposing);
		}

		#region Drawing

		protected abstract bool IsHorizontal { get; }

		protected virtual int DefaultArrowSize
		{
			get { return 16; }
		}

		protected abstract void DrawArrow(Graphics gr, Rectangle rect, Direction d, ElementState state);

		protected abstract void DrawThumb(Graphics gr, Rectangle rect, Orientation o, ElementState state);

		protected abstract void DrawInside(Graphics gr, Rectangle rect, Direction d, ElementState state);

		/// <summary>
		/// The look of one part on the given face: disabled on a disabled bar, pushed or hovered
		/// when the mouse is on it, otherwise default.
		/// </summary>
		protected virtual ElementState GetElementState(ScrollBarFace face, ScrollBarArea elem)
		{
			if ((face & ScrollBarFace.Disabled) != 0)
				return ElementState.Disabled;
			ScrollBarArea area = (ScrollBarArea)((int)face & 15);
			if (area != elem)
				return ElementState.Default;
			return (face & ScrollBarFace.Pressed) != 0 ? ElementState.Pushed : ElementState.Hovered;
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);
			ScrollBarFace face = (ScrollBarFace)faceIndex;
			if (!Enabled)
				face = ScrollBarFace.Disabled;
			Graphics g = e.Graphics;
			Direction low = IsHorizontal ? Direction.Left : Direction.Up;
			Direction high = IsHorizontal ? Direction.Right : Direction.Down;

			Rectangle thumb = ThumbRect;
			DrawInside(g, GetRect(ScrollBarArea.InsideUpLeft), low, GetElementState(face, ScrollBarArea.InsideUpLeft));
			DrawInside(g, GetRect(ScrollBarArea.InsideDownRight), high, GetElementState(face, ScrollBarArea.InsideDownRight));
			if (thumb.Width > 0 && thumb.Height > 0)
				DrawThumb(g, thumb, IsHorizontal ? Orientation.Horizontal : Orientation.Vertical, GetElementState(face, ScrollBarArea.Thumb));
			DrawArrow(g, GetRect(ScrollBarArea.UpLeftArrow), low, GetElementState(face, ScrollBarArea.UpLeftArrow));
			DrawArrow(g, GetRect(ScrollBarArea.DownRightArrow), high, GetElementState(face, ScrollBarArea.DownRightArrow));
		}

		#endregion

		#region Geometry

		private int Length
		{
			get { return IsHorizontal ? Width : Height; }
		}

		private int Thickness
		{
			get { return IsHorizontal ? Height : Width; }
		}

		private int ArrowSize
		{
			get { return Math.Min(DefaultArrowSize, Length / 2); }
		}

		private int TrackLength
		{
			get { return Math.Max(0, Length - 2 * ArrowSize); }
		}

		private int ThumbLength
		{
			get
			{
				int range = m_Maximum - m_Minimum;
				if (range <= 0)
					return TrackLength;
				return Math.Min(TrackLength, Math.Max(8, (int)((long)TrackLength * m_LargeChange / range)));
			}
		}

		/// <summary>
		/// The largest value the thumb can reach.
		/// </summary>
		private int MaxValue
		{
			get { return Math.Max(m_Minimum, m_Maximum - m_LargeChange); }
		}

		/// <summary>
		/// The highest value the thumb reaches, as the lists read it while they scroll.
		/// </summary>
		public int RealMaximum
		{
			get { return MaxValue; }
		}

		private int ThumbPos
		{
			get
			{
				int span = MaxValue - m_Minimum;
				if (span <= 0)
					return ArrowSize;
				return ArrowSize + (int)((long)(TrackLength - ThumbLength) * (m_Value - m_Minimum) / span);
			}
		}

		private Rectangle ThumbRect
		{
			get { return Segment(ThumbPos, ThumbLength); }
		}

		private Rectangle Segment(int pos, int length)
		{
			return IsHorizontal ? new Rectangle(pos, 0, length, Thickness) : new Rectangle(0, pos, Thickness, length);
		}

		private Rectangle GetRect(ScrollBarArea area)
		{
			switch (area)
			{
				case ScrollBarArea.UpLeftArrow:
					return Segment(0, ArrowSize);
				case ScrollBarArea.DownRightArrow:
					return Segment(Length - ArrowSize, ArrowSize);
				case ScrollBarArea.Thumb:
					return ThumbRect;
				case ScrollBarArea.InsideUpLeft:
					return Segment(ArrowSize, ThumbPos - ArrowSize);
				case ScrollBarArea.InsideDownRight:
					return Segment(ThumbPos + ThumbLength, Length - ArrowSize - ThumbPos - ThumbLength);
				default:
					return Rectangle.Empty;
			}
		}

		private ScrollBarArea HitTest(Point p)
		{
			for (ScrollBarArea a = ScrollBarArea.UpLeftArrow; a <= ScrollBarArea.InsideDownRight; a++)
				if (GetRect(a).Contains(p))
					return a;
			return ScrollBarArea.None;
		}

		#endregion

		#region Mouse

		private void SetFace(ScrollBarArea area, bool pressed)
		{
			int face = (int)area | (pressed ? (int)ScrollBarFace.Pressed : 0);
			if (face != CurrentFace)
				SetFaceIndex(face);
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_PressedArea == ScrollBarArea.Thumb)
			{
				int pos = (IsHorizontal ? e.X : e.Y) - m_DragOffset;
				int span = TrackLength - ThumbLength;
				int value = span <= 0 ? m_Minimum : m_Minimum + (int)((long)(pos - ArrowSize) * (MaxValue - m_Minimum) / span);
				DoScroll(value, ScrollEventType.ThumbTrack);
				return;
			}
			if (m_PressedArea == ScrollBarArea.None)
				SetFace(HitTest(new Point(e.X, e.Y)), false);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || !Enabled)
				return;
			m_PressedArea = HitTest(new Point(e.X, e.Y));
			SetFace(m_PressedArea, true);
			if (m_PressedArea == ScrollBarArea.Thumb)
			{
				m_DragOffset = (IsHorizontal ? e.X : e.Y) - ThumbPos;
				return;
			}
			StepPressedArea();
			m_RepeatTimer.Interval = 300;
			m_RepeatTimer.Start();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_RepeatTimer.Stop();
			if (m_PressedArea == ScrollBarArea.Thumb)
				DoScroll(m_Value, ScrollEventType.ThumbPosition);
			if (m_PressedArea != ScrollBarArea.None)
				DoScroll(m_Value, ScrollEventType.EndScroll);
			m_PressedArea = ScrollBarArea.None;
			SetFace(HitTest(new Point(e.X, e.Y)), false);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (m_PressedArea == ScrollBarArea.None)
				SetFace(ScrollBarArea.None, false);
		}

		private void RepeatTimer_Tick(object sender, EventArgs e)
		{
			m_RepeatTimer.Interval = 50;
			StepPressedArea();
		}

		/// <summary>
		/// One step for the pressed arrow or track part.
		/// </summary>
		private void StepPressedArea()
		{
			switch (m_PressedArea)
			{
				case ScrollBarArea.UpLeftArrow:
					DoScroll(m_Value - m_SmallChange, ScrollEventType.SmallDecrement);
					break;
				case ScrollBarArea.DownRightArrow:
					DoScroll(m_Value + m_SmallChange, ScrollEventType.SmallIncrement);
					break;
				case ScrollBarArea.InsideUpLeft:
					DoScroll(m_Value - m_LargeChange, ScrollEventType.LargeDecrement);
					break;
				case ScrollBarArea.InsideDownRight:
					DoScroll(m_Value + m_LargeChange, ScrollEventType.LargeIncrement);
					break;
			}
		}

		private void DoScroll(int value, ScrollEventType type)
		{
			// The value is set before Scroll: the navigators read Value in their handlers.
			int oldValue = m_Value;
			value = Math.Max(m_Minimum, Math.Min(MaxValue, value));
			Value = value;
			OnScroll(new ScrollEventArgs(type, oldValue, value, IsHorizontal ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll));
		}

		protected virtual void OnScroll(ScrollEventArgs e)
		{
			if (Scroll != null)
				Scroll(this, e);
		}

		#endregion

		#region Properties

		[Category("Behavior"), DefaultValue(0)]
		public int Minimum
		{
			get { return m_Minimum; }
			set
			{
				m_Minimum = value;
				Value = m_Value;
				Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(100)]
		public int Maximum
		{
			get { return m_Maximum; }
			set
			{
				m_Maximum = value;
				Value = m_Value;
				Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(1)]
		public int SmallChange
		{
			get { return m_SmallChange; }
			set { m_SmallChange = value; }
		}

		[Category("Behavior"), DefaultValue(10)]
		public int LargeChange
		{
			get { return m_LargeChange; }
			set
			{
				m_LargeChange = value;
				Value = m_Value;
				Invalidate();
			}
		}

		/// <summary>
		/// The position of the thumb, kept between Minimum and Maximum - LargeChange.
		/// </summary>
		[Category("Behavior"), DefaultValue(0)]
		public int Value
		{
			get { return m_Value; }
			set
			{
				value = Math.Max(m_Minimum, Math.Min(MaxValue, value));
				if (value == m_Value)
					return;
				m_Value = value;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		protected override Size DefaultSize
		{
			get { return IsHorizontal ? new Size(80, 16) : new Size(16, 80); }
		}

		#endregion
	}
}
