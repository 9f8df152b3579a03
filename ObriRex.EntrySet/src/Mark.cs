using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Summary description for Mark.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(MarkConverter))]
	public class Mark : IDisposable
	{
		private bool				m_Visible;
		private string				m_Tooltip = string.Empty;
		private object				m_Tag;
		/// <summary>
		/// The constructors that take no style subscribe to this default style's Invalidate.
		/// </summary>
		private MarkStyle			m_Style = new MarkStyle();
		
		/// <summary>
		/// OnInvalidate the display of the Mark object.
		/// </summary>
		public event EventHandler	Invalidate;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public Mark()
		{
			m_Style.Invalidate += new EventHandler(OnInvalidate);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="visible">Visible control.</param>
		/// <param name="tag">Tag associated with the mark.</param>
		/// <param name="tooltip">Tooltip associated with the mark.</param>
		public Mark(bool visible, object tag, string tooltip)
		{
			m_Visible = visible;
			m_Tag = tag;
			m_Tooltip = tooltip;
			m_Style.Invalidate += new EventHandler(OnInvalidate);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="visible">Visible control.</param>
		/// <param name="tag">Tag associated with the mark.</param>
		/// <param name="tooltip">Tooltip associated with the mark.</param>
		/// <param name="style">Style associated with the mark.</param>
		public Mark(bool visible, object tag, string tooltip, MarkStyle style)
		{
			m_Visible = visible;
			m_Tag = tag;
			m_Tooltip = tooltip;
			Style = style;
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="visible">Visible control.</param>
		/// <param name="tag">Tag associated with the mark.</param>
		public Mark(bool visible, object tag)
		{
			m_Visible = visible;
			m_Tag = tag;
			m_Style.Invalidate += new EventHandler(OnInvalidate);
		}

		/// <summary>
		/// Deconstructor.
		/// </summary>
		~Mark()
		{
			// Routes through Dispose so the Mark detaches its handler from the style.
			Dispose();
			System.GC.SuppressFinalize(this);
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// OnInvalidates the Mark object.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Standard event arguments.</param>
		private void OnInvalidate(object sender, EventArgs e)
		{
			// Raised again with this Mark as sender, so listeners see the Mark rather than its
			// style.
			if(Invalidate != null)
				Invalidate(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Gets or sets the Visible of the Mark object.
		/// </summary>
		[DefaultValue(false)]
		[Description("Gets or sets whether the Mark is visible control.")]
		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the Style value of the Mark object.
		/// </summary>
		[Description("Gets or sets the style for the Mark object.")]
		public MarkStyle Style
		{
			get { return m_Style; }
			set
			{
				// Detaches from the old style so it no longer raises this Mark's Invalidate. A new
				// delegate can be removed because delegates compare by target and method.
				if(m_Style != null)
					m_Style.Invalidate -= new EventHandler(OnInvalidate);
				
				m_Style = value;
				
				// A null value is replaced by a fresh default style, so Style is never null after
				// this setter.
				if(m_Style == null)
					m_Style = new MarkStyle();
				
				if(m_Style != null)
					m_Style.Invalidate += new EventHandler(OnInvalidate);
				
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// Gets or sets the Tag value of the Mark object.
		/// </summary>
		[Description("Gets or sets the tag associated with the mark.")]
		[TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}
		
		/// <summary>
		/// The designer writes Tag to code only when it is non-null.
		/// </summary>
		private bool ShouldSerializeTag()
		{
			return m_Tag != null;
		}
		
		/// <summary>
		/// Gets or sets the Tooltip value of the Mark object.
		/// </summary>
		[Description("Gets or sets the Tooltip associated with the mark.")]
		[DefaultValue("")]
		public string Tooltip
		{
			get { return m_Tooltip; }
			set { m_Tooltip = value; }
		}


		/// <summary>
		/// Applies style of a Mark.
		/// </summary>
		/// <param name="mark">Mark to copy style from.</param>
		public void ApplyStyle(Mark mark)
		{
			// Copies style, tooltip and visibility, but never Tag. The mark argument must not be
			// null.
			Style.ApplyStyle(mark.Style);
			Tooltip = mark.Tooltip;
			Visible = mark.Visible;
		}
		
		/// <summary>
		/// Disposes of the resources (other than memory) used by the Mark object
		/// </summary>
		public void Dispose()
		{
			if(m_Style != null)
			{
				m_Style.Invalidate -= new EventHandler(OnInvalidate);
				// After Dispose, Style returns null until it is set again.
				m_Style = null;
			}
		}
	}
}
