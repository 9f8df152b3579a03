/*
 * Holds how a cell highlight is drawn: whether it is drawn, its color and its shape. Each setter
 * and ResetColor store the value and then raise OnInvalidate, so an owner that subscribes can
 * repaint. The setters do not check for an unchanged value, so assigning the same value still
 * raises the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A marker drawn around a cell's content: a rounded frame, or a filled rounded box behind the
	/// text.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(OutlookListHighlightConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class OutlookListHighlight
	{
		private bool m_Visible;
		/// <summary>
		/// Red is the default in three places: this initializer, ShouldSerializeColor and
		/// ResetColor. Change all three together.
		/// </summary>
		private Color m_Color = Color.Red;
		private OutlookListHighlightShape m_Shape = OutlookListHighlightShape.RoundedRectangle;

		public OutlookListHighlight()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// This event is internal and is raised with this object as sender; with no subscriber, a
		/// change is only stored.
		/// </summary>
		internal event EventHandler OnInvalidate;

		private void Invalidate()
		{
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}

		[Description("Gets or sets whether the highlight is drawn."), DefaultValue(false)]
		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; Invalidate(); }
		}

		[Description("Gets or sets the color of the highlight.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; Invalidate(); }
		}
		private bool ShouldSerializeColor()
		{
			return m_Color != Color.Red;
		}
		private void ResetColor()
		{
			m_Color = Color.Red;
			Invalidate();
		}

		[Description("Gets or sets the shape of the highlight."), DefaultValue(OutlookListHighlightShape.RoundedRectangle)]
		public OutlookListHighlightShape Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; Invalidate(); }
		}
	}
}
