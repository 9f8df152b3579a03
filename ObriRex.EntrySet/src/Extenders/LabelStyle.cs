/*
 * Holds the colors, font, fill, border, shape and underline settings used to draw a label-style
 * visual, and asks for a repaint whenever one of them changes. Every public setter and every Set
 * method stores the value and then calls Invalidate. Invalidate raises InvalidateStyle and
 * repaints the attached control. The control comes from the constructor or from SetLabel and may
 * stay null, in which case only the event is raised. The public ForeColor setter also copies the
 * color onto a Label owner, while SetForeColor changes only the stored value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.EntrySet.Extenders {
	[System.Serializable]
	[TypeConverterAttribute( typeof( LabelStyleConverter ) )]
	[DesignTimeVisible(false)]
	[ToolboxItem( false )]
	internal class LabelStyle {
		private Control m_Control;

		private Color m_ForeColor = Color.Black;
		private Color m_BackColor = Color.LightBlue;

		private Color m_FadeColor = Color.White;

		private Shape m_Shape;

		private Color m_UnderlineColor = Color.Red;
		private UnderlineStyle m_UnderlineStyle = UnderlineStyle.Tilde;

		/// <summary>
		/// Each instance creates its own default font object.
		/// </summary>
		private Font m_Font = new Font( "Microsoft Sans Serif", 8.25f );

		private FillStyle m_FillStyle = FillStyle.VerticalFading;

		private Color m_BorderColor = Color.DarkBlue;
		private BorderStyle m_Border = BorderStyle.Solid;

		public LabelStyle() {
		}
		public LabelStyle( Control ctrl )
			: this() {
			m_Control = ctrl;
		}
		internal event EventHandler InvalidateStyle;
		/// <summary>
		/// Listeners are notified before any repaint, and they are notified even when no control is
		/// attached. A control that is not a Label also has its parent invalidated, so the parent
		/// surface is redrawn as well.
		/// </summary>
		internal void Invalidate() {
			if( InvalidateStyle != null ) InvalidateStyle( this, EventArgs.Empty );
			if( m_Control == null ) return;
			m_Control.Invalidate();
			if( !( m_Control is Label ) && m_Control.Parent != null ) m_Control.Parent.Invalidate();

		}

		internal void SetLabel( Control ctrl ) {
			m_Control = ctrl;
		}
		/// <summary>
		/// Returns empty text so the property grid row for this expandable object shows no summary
		/// string.
		/// </summary>
		public override string ToString() {
			return string.Empty;
		}
		/// <summary>
		/// Unlike the ForeColor setter, this does not copy the color onto a Label owner.
		/// </summary>
		internal void SetForeColor( Color color ) {
			m_ForeColor = color;
			Invalidate();
		}

		[Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Color ForeColor {
			get {
				return m_ForeColor;
			}
			set {
				m_ForeColor = value;
				Invalidate();
				if( m_Control is Label && m_Control != null ) m_Control.ForeColor = value;
			}
		}
		internal void SetBackColor( Color color ) {
			m_BackColor = color;
			Invalidate();
		}
		[Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Color BackColor {
			get {
				return m_BackColor;
			}
			set {
				m_BackColor = value;
				Invalidate();
			}
		}
		[Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Color FadeColor {
			get {
				return m_FadeColor;
			}
			set {
				m_FadeColor = value;
				Invalidate();
			}
		}
		[Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Color BorderColor {
			get {
				return m_BorderColor;
			}
			set {
				m_BorderColor = value;
				Invalidate();
			}
		}
		internal void SetFont( Font font ) {
			m_Font = font;
			Invalidate();
		}
		public Font Font {
			get {
				return m_Font;
			}
			set {
				m_Font = value;
				Invalidate();
			}
		}
		[Editor( typeof( ObriRex.EntrySet.Design.FillStyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public FillStyle FillStyle {
			get {
				return m_FillStyle;
			}
			set {
				m_FillStyle = value;
				Invalidate();
			}
		}

		public Shape Shape {
			get {
				return m_Shape;
			}
			set {
				m_Shape = value;
				Invalidate();
			}
		}
		public BorderStyle BorderStyle {
			get {
				return m_Border;
			}
			set {
				m_Border = value;
				Invalidate();
			}
		}
		[Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public Color UnderlineColor {
			get {
				return m_UnderlineColor;
			}
			set {
				m_UnderlineColor = value;
				Invalidate();
			}
		}
		public UnderlineStyle UnderlineStyle {
			get {
				return m_UnderlineStyle;
			}
			set {
				m_UnderlineStyle = value;
				Invalidate();
			}
		}
	}
}
