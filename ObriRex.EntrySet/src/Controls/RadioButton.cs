/*
 * Implements a self-painted radio button that groups itself with the sibling RadioButtons of its
 * parent. It can tie its checked state to bound values, and it can switch the Enabled or Visible
 * state of one linked control each. Mouse release, the Space key and the Value properties all end
 * in the Checked setter. That setter unchecks the group's other members when this one becomes
 * checked, then updates the linked controls, raises CheckedChanged and invalidates. Each paint
 * first runs CalculateCoordinate, which fills the shared layout fields. DrawBackground, DrawSign
 * and DrawLabel then read those fields, so they depend on that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents a Windows radio button.
	/// </summary>
	[
	LicenseProvider(typeof(EncryptedLicenseProvider)),
	Serializable,
	ToolboxItem(true),
	ToolboxBitmap(typeof(ObriRex.EntrySet.Controls.RadioButton), "EntrySet_Controls.bmp"),
	Designer(typeof(ObriRex.EntrySet.Controls.Design.RadioButtonDesigner)),
	DefaultEvent("CheckedChanged"),
	DefaultBindingProperty("Checked"),
	]
	public class RadioButton : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize,IControlDescription
	{
		#region Members

		/// <summary>
		/// Where the sign sits inside the control; CalculateCoordinate handles the left, center and
		/// right column groups and the top, middle and bottom rows.
		/// </summary>
		private ContentAlignment m_CheckAlign = ContentAlignment.MiddleLeft;

		/// <summary>
		/// Drives both the horizontal and vertical alignment of m_FormatText and the vertical
		/// position of the image.
		/// </summary>
		private ContentAlignment m_TextAlign = ContentAlignment.MiddleLeft;

		private CheckBoxStyle m_Style;

		/// <summary>
		/// Value that checks the control when assigned through Value; matched with object.Equals in
		/// SetSign.
		/// </summary>
		private object m_ValueForCheck;

		/// <summary>
		/// Value that unchecks the control when assigned through Value; in SetSign it is tested
		/// before ValueForCheck.
		/// </summary>
		private object m_ValueForUncheck;

		/// <summary>
		/// Last value assigned through Value; the ValueForCheck and ValueForUncheck setters match
		/// it again only when it is non-null.
		/// </summary>
		private object m_Value;

		/// <summary>
		/// Control whose Enabled state follows Checked, set by SetEnabledControl outside design
		/// mode.
		/// </summary>
		private System.Windows.Forms.Control m_EnableControl;

		/// <summary>
		/// Control whose Visible state follows Checked; it is also brought to front when updated.
		/// </summary>
		private System.Windows.Forms.Control m_VisibleControl;

		private System.Drawing.Image m_Image;

		private CheckBoxImageAlign m_ImageAlign;

		/// <summary>
		/// Kept apart from the inherited Control.Enabled, which this class never sets, so it only
		/// affects painting and the input filters below.
		/// </summary>
		private bool m_Enabled = true;

		private bool m_ReadOnly;

		private bool m_AutoSize;

		private bool m_Checked;

		/// <summary>
		/// Inset of the sign from the control edge: 0 without a label border, 3 with one.
		/// </summary>
		private Point m_IndentSign = new Point(0, 0);

		/// <summary>
		/// Sign box computed on each paint; its size depends on the theme, from 11 to 13 pixels
		/// square.
		/// </summary>
		internal Rectangle m_RectSign = new Rectangle(0, 0, 0, 0);

		/// <summary>
		/// Area the label text is drawn into, also used as the layout box for measuring and for the
		/// focus rectangle.
		/// </summary>
		private Rectangle m_RectText = new Rectangle(0, 0, 0, 0);

		/// <summary>
		/// Measured size of the text inside m_RectText, refreshed several times during one layout
		/// pass.
		/// </summary>
		private Size m_RealSizeText = new Size(0, 0);

		/// <summary>
		/// Format shared by layout, measurement and drawing; MeasureDisplayString also sets its
		/// measurable character ranges.
		/// </summary>
		private StringFormat m_FormatText = new StringFormat();

		/// <summary>
		/// Leftmost x among the text, sign and image, computed by CalculateCoordinate.
		/// </summary>
		private int m_UlFrom;

		/// <summary>
		/// Rightmost x among the text, sign and image.
		/// </summary>
		private int m_UlTo;

		/// <summary>
		/// Lowest bottom edge among the text, sign and image.
		/// </summary>
		private int m_UlY;

		/// <summary>
		/// Top-left corner where the image is drawn and hit-tested for ImageClicked.
		/// </summary>
		private Point m_PointImage = new Point(0, 0);

		/// <summary>
		/// Mouse-down position, compared with the mouse-up position to decide whether the image was
		/// clicked.
		/// </summary>
		private Point m_PointClick = new Point(0, 0);

		/// <summary>
		/// Cursor captured in the constructor and reapplied on each mouse move.
		/// </summary>
		private Cursor m_CursorMouse = Cursors.Default;

		/// <summary>
		/// Size AutoSize wants, computed by CalculateCoordinate from the unwrapped text, the image
		/// and the sign.
		/// </summary>
		private Size m_SizeRequsted = new Size(0, 0);

		/// <summary>
		/// Size to restore when AutoSize is turned off; captured when AutoSize is turned on.
		/// </summary>
		private Size m_SizeOldSize = new Size(0, 0);

		/// <summary>
		/// Backing delegate for CheckedChanged, invoked directly by the Checked setter.
		/// </summary>
		private EventHandler PointChecked;

		/// <summary>
		/// Backing delegate for ImageClicked, invoked from OnMouseUp.
		/// </summary>
		private EventHandler PointClick;

		private string m_Description;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public RadioButton()
		{
			// Runs before any styling is applied; what RuntimeEngine does is not visible here.
			RuntimeEngine.Run(this.GetType(),this);

			// The layout is derived from Size on every paint, so a resize must repaint.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			// Needed before BackColor is set to Transparent below; WinForms rejects a transparent
			// back color without this style.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// A fresh style is linked back to this control; OnPaint repeats the link because later
			// replacements of Style skip it.
			Style = new CheckBoxStyle();
			Style.SetParent(this);

			Size = new Size(90, 20);
			// Remembers the starting cursor so OnMouseMove can keep restoring it.
			m_CursorMouse = Cursor;
			// Gives AutoSize a size to return to even if it was never switched on.
			m_SizeOldSize	= Size;
			BackColor = Color.Transparent;
		}
		#endregion
		
		#region Events
		/// <summary>
		/// The value in RadioButton is changed.
		/// </summary>
		public event EventHandler CheckedChanged
		{
			add
			{
				PointChecked = (EventHandler) Delegate.Combine(PointChecked, value);
			}
			remove
			{
				PointChecked = (EventHandler) Delegate.Remove(PointChecked, value);
			}
		}

		/// <summary>
		/// The image is clicked.
		/// </summary>
		public event EventHandler ImageClicked
		{
			add
			{
				PointClick = (EventHandler) Delegate.Combine(PointClick, value);
			}
			remove
			{
				PointClick = (EventHandler) Delegate.Remove(PointClick, value);
			}
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets whether every redraw of the control causes automatic resizing to its textual content.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("Enables automatic resizing.")]
		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		public bool AutoSize
		{
			get
			{
				return m_AutoSize;
			}
			set
			{
				// Setting the same value again does nothing, so the stored size is not
				// overwritten.
				if (m_AutoSize != value)
				{
					// Switching on saves the current size, and switching off restores it. For
					// example, 90x20 is grown to 120x20 by AutoSize, then turning it off brings
					// back 90x20.
					if (value)
						m_SizeOldSize = Size;
					else
						Size = m_SizeOldSize;
					
					m_AutoSize = value;
					// Refresh paints at once, so PaintHandler resizes right away instead of on a
					// later paint.
					if (m_AutoSize) Refresh();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the style of the control.
		/// </summary>
		[
		System.ComponentModel.Description("Gets or sets the style of the control."),
		System.ComponentModel.Bindable(false),
		System.ComponentModel.Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public CheckBoxStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				// The new style is not linked here; OnPaint calls SetParent on whatever Style is
				// current.
				m_Style = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the image of the control.
		/// </summary>
		[
		System.ComponentModel.Category("Appearance"), 
		System.ComponentModel.DefaultValue(null), 
		System.ComponentModel.Description("Gets or sets the image of the control.")
		]
		public Image Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				m_Image = value;
				// The image changes the requested width and height, so an auto-sized control is
				// repainted immediately to resize.
				if (m_AutoSize) Refresh();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the image alignment.
		/// </summary>
		[
		System.ComponentModel.Category("Appearance"), 
		System.ComponentModel.Description("Gets or sets the image alignment."), 
		System.ComponentModel.DefaultValue(CheckBoxImageAlign.InfrontOfText)
		]
		public CheckBoxImageAlign ImageAlign
		{
			get
			{
				return m_ImageAlign;
			}
			set
			{
				m_ImageAlign = value;
				if (m_AutoSize) Refresh();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets whether the control is ReadOnly.
		/// </summary>
		[
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.DefaultValue(false),
		System.ComponentModel.Description("Gets or sets whether the control is ReadOnly.")
		]
		public bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
			set
			{
				// ReadOnly blocks clicks, key presses, Space and mouse release from changing
				// Checked, but still lets Checked and Value be set from code.
				m_ReadOnly = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the value for the checked control.
		/// </summary>
		[
		System.ComponentModel.DefaultValue(null),
		System.ComponentModel.TypeConverter(typeof(StringConverter)),
		System.ComponentModel.Category("Behavior"),
		System.ComponentModel.Description("Gets or sets the value for the checked control.")
		]
		public object ValueForCheck
		{
			get
			{
				return m_ValueForCheck;
			}
			set
			{
				m_ValueForCheck = value;
				// A Value already set is matched again; an unset Value leaves Checked alone.
				if (m_Value != null)
					SetSign(m_Value);
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the value for the unchecked control.
		/// </summary>
		[
		System.ComponentModel.Category("Behavior"), 
		System.ComponentModel.DefaultValue(null), 
		System.ComponentModel.TypeConverter(typeof(StringConverter)), 
		System.ComponentModel.Description("Gets or sets the value for the unchecked control.")
		]
		public object ValueForUncheck
		{
			get
			{
				return m_ValueForUncheck;
			}
			set
			{
				m_ValueForUncheck = value;
				if (m_Value != null)
					SetSign(m_Value);
				Invalidate();
			}
		}

		/// <summary>
		///Gets or sets the value of the control.
		/// </summary>
		[
		System.ComponentModel.Description("Gets or sets the value of the control."),		
		System.ComponentModel.DefaultValue(null),
		System.ComponentModel.TypeConverter(typeof(StringConverter)),
		System.ComponentModel.Category("Behavior")
		]
		public object Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// SetSign runs even for null. With both match values left at their null default,
				// assigning null matches ValueForUncheck and unchecks the control.
				m_Value = value;
				SetSign(value);
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets whether the control is enabled.
		/// </summary>
		[
		System.ComponentModel.Category("Behavior"), 
		System.ComponentModel.Description("Gets or sets whether the control is enabled.")
		]
		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				// Only the local flag changes, so the control still receives focus and events; the
				// handlers below and the painting check this flag themselves.
				m_Enabled = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the associated control or enabling funtionality.
		/// </summary>
		[
		System.ComponentModel.Category("Behavior"), 
		System.ComponentModel.DefaultValue(null), 
		System.ComponentModel.Description("Gets or sets the associated control or enabling funtionality.")
		]
		public System.Windows.Forms.Control EnableControl
		{
			get
			{
				return m_EnableControl;
			}
			set
			{
				// Applies the current Checked state to the new control right away.
				m_EnableControl = value;
				this.SetEnabledControl();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the associated control or visible funtionality.
		/// </summary>
		[
		System.ComponentModel.Category("Behavior"), 
		System.ComponentModel.DefaultValue(null), 
		System.ComponentModel.Description("Gets or sets the associated control or visible funtionality.")
		]
		public System.Windows.Forms.Control VisibleControl
		{
			get
			{
				return m_VisibleControl;
			}
			set
			{
				// Applies the current Checked state to the new control right away, including
				// BringToFront.
				m_VisibleControl = value;
				this.SetVisibledControl();
				Invalidate();
			}
		}
		#endregion
		
		#region Appearance

		/// <summary>
		/// Gets or sets the alignment of the control.
		/// </summary>
		[
		System.ComponentModel.Category("Appearance"), 
		System.ComponentModel.Description("Gets or sets the alignment of the control."),
		System.ComponentModel.DefaultValue(ContentAlignment.MiddleLeft)
		]
		public ContentAlignment CheckAlign
		{
			get
			{
				return m_CheckAlign;
			}
			set
			{
				m_CheckAlign = value;
				// The sign position changes the requested size, so an auto-sized control is
				// refreshed to resize.
				if (m_AutoSize) Refresh();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the text of the control.
		/// </summary>
		[
		System.ComponentModel.Localizable(true),
		System.ComponentModel.Description("Gets or sets the text of the control."), 
		System.ComponentModel.Category("Appearance")
		]
		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// Hides the inherited Text only to add an Invalidate; layout is recomputed on the
				// next paint anyway.
				base.Text = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the alignment of the text.
		/// </summary>
		[
		System.ComponentModel.Description("Gets or sets the alignment of the text."), 
		System.ComponentModel.Category("Appearance"), 
		System.ComponentModel.DefaultValue(ContentAlignment.MiddleLeft)
		]
		public ContentAlignment TextAlign
		{
			get
			{
				return m_TextAlign;
			}
			set
			{
				m_TextAlign = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Whether checking this button unchecks the other buttons of its container that do the same.
		/// </summary>
		internal virtual bool ExcludesOthers
		{
			// Both this control and a sibling must return true for checking one to uncheck the
			// other.
			get { return true; }
		}

		/// <summary>
		/// Gets or sets the cjecked state of the control.
		/// </summary>
		[
		System.ComponentModel.Description("Gets or sets the cjecked state of the control."), 
		System.ComponentModel.Category("Appearance"), 
		System.ComponentModel.DefaultValue(false)
		]
		public bool Checked
		{
			get
			{
				return m_Checked;
			}
			set
			{
				// Assigning the current value again raises no event and leaves the linked controls
				// alone.
				if (m_Checked != value)
				{
					m_Checked = value;
					// In the designer several buttons may stay checked; EndInit applies the
					// exclusion once the control is initialized.
					if(!this.DesignMode)
					{
						if (value && (Parent != null) && ExcludesOthers)
						{
							// Walks the parent's children in tab order starting after this one.
							// When the walk runs past the last child, GetNextControl returns null,
							// and passing null back starts again at the first child, so the loop
							// ends once it comes round to this control. The walk also enters
							// nested containers, so only the other RadioButtons of this parent
							// are unchecked, which makes each one raise its own CheckedChanged.
							for (Control c = Parent.GetNextControl(this, true); c != this; c = Parent.GetNextControl(c, true))
							{
								// The Parent comparison keeps buttons inside nested containers out
								// of this group.
								if (c is RadioButton && c.Parent == Parent && ((RadioButton)c).ExcludesOthers)
								{
									RadioButton r = c as RadioButton;
									r.Checked = false;
								}
							}
						}
					}
					// Linked controls follow Checked on both checking and unchecking, before
					// CheckedChanged handlers run.
					this.SetEnabledControl();
					this.SetVisibledControl();
					if (PointChecked != null) PointChecked(this, EventArgs.Empty);
					Invalidate();
				}
			}
		}
		#endregion

		#region Painting
		/// <summary>
		/// Background drawing
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="cst">CheckBoxLabelStyle</param>
		private void DrawBackground(Graphics g, CheckBoxLabelStyle cst)
		{
			// All drawing methods return early when RuntimeEngine.EvalEnd is true.
			if(RuntimeEngine.EvalEnd) return;


			// With a transparent label back color, both fill colors are passed as transparent, so
			// only the border is painted with the style's fill style and border settings.
			if (cst.BackColor != Color.Transparent )
				AreaPainter.PaintRectangle(g, 0, 0, Width, Height, Shape.Classic, cst.FillStyle, cst.BackColor, cst.FadeColor, cst.BorderStyle, cst.BorderColor);
			else 
				AreaPainter.PaintRectangle(g, 0, 0, Width, Height, Shape.Classic, cst.FillStyle, Color.Transparent, Color.Transparent, cst.BorderStyle, cst.BorderColor);
		}

		/// <summary>
		/// Coordinates calculation
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="cst">CheckBoxLabelStyle</param>
		private void CalculateCoordinate(Graphics g, CheckBoxLabelStyle cst)
		{
			// Fills the layout fields read by the draw methods and by AutoSize: sign rectangle,
			// text rectangle, image point, text format, the m_Ul span and m_SizeRequsted.
			if(RuntimeEngine.EvalEnd) return;

			// Size of one space in the label font, used as the gap between image and text; it
			// stays zero when there is no image.
			Size sizeBabla = new Size(0,0);

			m_FormatText = StringFormat.GenericTypographic;
			
			m_IndentSign.X = 0;
			m_IndentSign.Y = 0;
			// A label border reserves a 3-pixel inset on top and bottom so the sign and text do
			// not touch it.
			if (cst.BorderStyle == BorderStyle.None)
			{
				m_IndentSign.X = 0;
				m_IndentSign.Y = 0;
			}
			else
			{
				m_IndentSign.X = 3;
				m_IndentSign.Y = 3;
			}

			// A theme not listed here leaves the sign rectangle as it was from the previous call.
			if ( Style.Theme== CheckBoxTheme.Flat)
				m_RectSign = new Rectangle(0, 0, 11, 11);
			else if (Style.Theme == CheckBoxTheme.Classic3D)
				m_RectSign = new Rectangle(0, 0, 12, 12);
			else if (Style.Theme == CheckBoxTheme.Bold)
				m_RectSign = new Rectangle(0, 0, 13, 13);
			else if (Style.Theme == CheckBoxTheme.Glass)
				m_RectSign = new Rectangle(0, 0, 12, 12);
			else if (Style.Theme == CheckBoxTheme.XP)
				m_RectSign = new Rectangle(0, 0, 12, 12);
			
			int textIndent = Style.TextIndent;
			int checkIndent = Style.CheckIndent;
			// Sign on the left: text starts after the check indent, the sign and the text indent.
			// For example, with the default 90x20 size, a border, the Flat theme, CheckIndent 2
			// and TextIndent 4, the sign is at (2, 3) and the text rectangle is (17, 3, 72, 13).
			if (CheckAlign == ContentAlignment.BottomLeft || CheckAlign == ContentAlignment.MiddleLeft || CheckAlign == ContentAlignment.TopLeft)
			{
				m_RectSign.X = checkIndent;
				if (CheckAlign == ContentAlignment.BottomLeft)
					m_RectSign.Y = Size.Height  - m_IndentSign.Y - m_RectSign.Height;
				else if (CheckAlign == ContentAlignment.MiddleLeft)
					m_RectSign.Y = (Size.Height - m_RectSign.Height) / 2 - 1;
				else if (CheckAlign == ContentAlignment.TopLeft)
					m_RectSign.Y = m_IndentSign.Y;

				m_RectText.X = checkIndent + m_RectSign.Width + textIndent;
				m_RectText.Y = m_IndentSign.Y;
				m_RectText.Width = Size.Width - m_RectText.X - 1;
				m_RectText.Height = Size.Height - 2 * m_IndentSign.Y - 1;
			}
			else if ( CheckAlign == ContentAlignment.BottomCenter || CheckAlign == ContentAlignment.MiddleCenter || CheckAlign == ContentAlignment.TopCenter)
			{
				// Sign centered horizontally; the text takes the full width and is stacked above,
				// under or behind the sign depending on the row.
				m_RectSign.X = (Size.Width - m_RectSign.Width) / 2 - 1;
				if (CheckAlign == ContentAlignment.BottomCenter)
				{
					m_RectSign.Y = Size.Height - m_IndentSign.Y - m_RectSign.Height;
					m_RectText.Y = m_IndentSign.Y;
					// Sign at the bottom: the text height leaves room for the sign plus the text
					// indent.
					m_RectText.Height = Size.Height - 2 * m_IndentSign.Y - textIndent - m_RectSign.Height - 1;
				}
				else if (CheckAlign == ContentAlignment.MiddleCenter)
				{
					m_RectSign.Y = (Size.Height - m_RectSign.Height) / 2  -1;
					m_RectText.Y = m_IndentSign.Y - 1;
					m_RectText.Height = Size.Height - 2 * m_IndentSign.Y - 1;
				}
				else if (CheckAlign == ContentAlignment.TopCenter)
				{
					m_RectSign.Y = m_IndentSign.Y;
					m_RectText.Y = m_IndentSign.Y + m_RectSign.Height + textIndent;
					m_RectText.Height = Size.Height - 2 * m_IndentSign.Y - textIndent - m_RectSign.Height - 1;
				}
				m_RectText.X = 0;
				m_RectText.Width = Size.Width - 1;
			}
			else if (CheckAlign == ContentAlignment.BottomRight || CheckAlign == ContentAlignment.MiddleRight || CheckAlign == ContentAlignment.TopRight)
			{
				// Sign on the right: the text fills the space to its left, ending one text indent
				// before it.
				m_RectSign.X = Size.Width - checkIndent - m_RectSign.Width - 1;
				if (CheckAlign == ContentAlignment.BottomRight)
					m_RectSign.Y = Size.Height  - m_IndentSign.Y - m_RectSign.Height;
				else if (CheckAlign == ContentAlignment.MiddleRight)
					m_RectSign.Y = (Size.Height - m_RectSign.Height) / 2 - 1;
				else if (CheckAlign == ContentAlignment.TopRight)
					m_RectSign.Y = m_IndentSign.Y;
				
				m_RectText.X = 0;
				m_RectText.Y = m_IndentSign.Y;
				m_RectText.Width = m_RectSign.X - textIndent - 1;
				m_RectText.Height = Size.Height - 2 * m_IndentSign.Y;
			}
			// Maps TextAlign's row to the vertical alignment of m_FormatText; the next block maps
			// its column to the horizontal alignment.
			if (TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomRight)
				m_FormatText.LineAlignment = StringAlignment.Far;
			else if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.MiddleRight)
				m_FormatText.LineAlignment = StringAlignment.Center;
			else if (TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.TopRight)
				m_FormatText.LineAlignment = StringAlignment.Near;
			
			if ( TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.TopLeft)
				m_FormatText.Alignment = StringAlignment.Near;
			else if (TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter)
				m_FormatText.Alignment = StringAlignment.Center;
			else if (TextAlign == ContentAlignment.BottomRight || TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.TopRight)
				m_FormatText.Alignment = StringAlignment.Far;
			
			// With an image, the text rectangle is narrowed by the image width plus one space. The
			// image is placed in front of or behind the text according to ImageAlign and the text
			// column.
			if (Image != null)
			{
				SizeF sizeTemp = g.MeasureString(" ", cst.Font);
				sizeBabla = new Size((int)sizeTemp.Width, (int)sizeTemp.Height);
				
				if (TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.TopLeft)
				{ 
					m_RectText.Width = m_RectText.Width - Image.Width - sizeBabla.Width;
					if (ImageAlign == CheckBoxImageAlign.InfrontOfText)
					{
						m_PointImage.X = m_RectText.X;
						// In front of left-aligned text, the text is shifted right past the image,
						// a space and 4 more pixels.
						m_RectText.X = m_RectText.X + Image.Width + sizeBabla.Width + 4;
					}
					else if (ImageAlign == CheckBoxImageAlign.BehindText)
					{
						// Behind left-aligned text, the image follows the measured text width plus
						// a space. This measurement uses the already narrowed rectangle, so
						// wrapped text shows its widest wrapped line.
						m_RealSizeText = MeasureDisplayString(g, Text, cst.Font);
						m_PointImage.X = m_RectText.X + m_RealSizeText.Width + sizeBabla.Width;
					}
				}
				else if (TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter)
				{
					m_RectText.Width = m_RectText.Width - Image.Width - sizeBabla.Width;
					m_RealSizeText = MeasureDisplayString(g, Text, cst.Font);
					if (ImageAlign == CheckBoxImageAlign.InfrontOfText)
					{
						m_RectText.X = m_RectText.X + Image.Width + sizeBabla.Width + 4;
						// The image is placed left of the centered text: it starts from the
						// centered text's left edge and backs off by the image width and a space.
						m_PointImage.X = m_RectText.X + (m_RectText.Width - m_RealSizeText.Width - sizeBabla.Width) / 2 - Image.Width - sizeBabla.Width;
						if (CheckAlign == ContentAlignment.BottomLeft || CheckAlign == ContentAlignment.MiddleLeft || CheckAlign == ContentAlignment.TopLeft)
						{
							// When the image would overlap a left-side sign, the text rectangle is
							// restarted just after the sign and image, and the image is centered
							// again from there.
							if (m_PointImage.X < checkIndent + m_RectSign.Width + textIndent)
							{
								m_RectText.X = checkIndent + m_RectSign.Width + textIndent + Image.Width + sizeBabla.Width;
								m_RectText.Width = Width - m_RectText.X - 1;
								m_RealSizeText = MeasureDisplayString(g, Text, cst.Font);
								m_PointImage.X = m_RectText.X + (m_RectText.Width - m_RealSizeText.Width - sizeBabla.Width) / 2 - Image.Width - sizeBabla.Width;
							}
						}
					}
					else if (ImageAlign == CheckBoxImageAlign.BehindText)
					{
						// Behind centered text, the image starts just after the right edge of the
						// centered text plus a space.
						m_PointImage.X = m_RectText.X + (m_RectText.Width + m_RealSizeText.Width + sizeBabla.Width) / 2 + sizeBabla.Width;
						if (CheckAlign == ContentAlignment.BottomLeft || CheckAlign == ContentAlignment.MiddleLeft || CheckAlign == ContentAlignment.TopLeft)
						{
							// If the image would pass the right edge, the text is narrowed and the
							// image position recomputed from the new measurement.
							if (m_PointImage.X + Image.Width > Size.Width)
							{
								m_RectText.Width = m_RectText.Width - (Size.Width - m_PointImage.X + Image.Width) ;
								m_RealSizeText = MeasureDisplayString(g, Text, cst.Font);
								m_PointImage.X = m_RectText.X + (m_RectText.Width + m_RealSizeText.Width + sizeBabla.Width) / 2 + sizeBabla.Width;
							}
						}
					}
				}
				else if (TextAlign == ContentAlignment.BottomRight || TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.TopRight)
				{ 
					m_RectText.Width = m_RectText.Width - Image.Width - sizeBabla.Width;
					if (ImageAlign == CheckBoxImageAlign.InfrontOfText)
					{
						m_RectText.X = m_RectText.X + Image.Width + sizeBabla.Width + 4;
						m_RealSizeText = MeasureDisplayString(g, Text, cst.Font);
						// In front of right-aligned text, the image sits just left of where the
						// right-aligned text begins.
						m_PointImage.X = m_RectText.X + m_RectText.Width - m_RealSizeText.Width - Image.Width - sizeBabla.Width;
					}
					else if (ImageAlign == CheckBoxImageAlign.BehindText)
					{
						m_PointImage.X = m_RectText.X + m_RectText.Width + sizeBabla.Width;
					}
				}
				// The image's vertical position follows the text row: bottom-aligned, centered in
				// the text rectangle, or at its top.
				if (TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomRight)
					m_PointImage.Y = m_RectText.Y + m_RectText.Height - Image.Height;
				else if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.MiddleRight)
					m_PointImage.Y = m_RectText.Y + m_RectText.Height /2 - Image.Height/2;
				else if (TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.TopRight)
					m_PointImage.Y = m_RectText.Y;
			}
			// Narrow controls can drive these values negative. For example, a 20-pixel-wide left
			// layout with an 11-pixel sign, CheckIndent 0 and TextIndent 4 leaves a 4-pixel text
			// width. A 16-pixel image then makes it negative, and it is clamped to 0.
			if (m_RectText.X < 0){m_RectText.X = 0;}
			if (m_RectText.Y < 0){m_RectText.Y = 0;}
			if (m_RectText.Width < 0) {m_RectText.Width = 0;}
			if (m_RectText.Height < 0) {m_RectText.Height = 0;}
			if (Image != null)
			{
				if (m_PointImage.X < 0){m_PointImage.X = 0;}
				if (m_PointImage.Y < 0){m_PointImage.Y = 0;}
			}
			
			
			// Measured again after clamping so the span and the vertical extent below use the
			// final text rectangle.
			m_RealSizeText = MeasureDisplayString(g, Text, cst.Font);
			int from = 0;
			int to = 0;
			// The horizontal extent of the visible text depends on alignment. Near starts at the
			// left edge, Center splits the spare width evenly, and Far ends at the right edge.
			if (m_FormatText.Alignment == StringAlignment.Near)
			{
				from = m_RectText.X;
				to = m_RectText.X + m_RealSizeText.Width;
			}
			else if (m_FormatText.Alignment == StringAlignment.Center)
			{
				from = m_RectText.X + (m_RectText.Width - m_RealSizeText.Width) / 2;
				to = m_RectText.X + (m_RectText.Width + m_RealSizeText.Width) / 2;
			}
			else if (m_FormatText.Alignment == StringAlignment.Far)
			{
				from = m_RectText.X + m_RectText.Width - m_RealSizeText.Width;
				to = m_RectText.X + m_RectText.Width;
			}
			// m_UlFrom and m_UlTo widen the text span to cover the sign and the image as well.
			m_UlFrom = from;
			if (m_RectSign.X < m_UlFrom) m_UlFrom = m_RectSign.X;
			if (Image != null) if (m_PointImage.X < m_UlFrom) m_UlFrom = m_PointImage.X;
			m_UlTo = to;
			if (m_RectSign.X + m_RectSign.Width > m_UlTo) 
				m_UlTo = m_RectSign.X + m_RectSign.Width;
			if (Image != null) 
				if (m_PointImage.X + Image.Width > m_UlTo) m_UlTo = m_PointImage.X + Image.Width;
			
			int y = 0;
			// Bottom of the visible text for each vertical alignment, then widened to the lowest
			// of text, sign and image.
			if (m_FormatText.LineAlignment == StringAlignment.Near)
			{
				y = m_RectText.Y + m_RealSizeText.Height;
			}
			else if (m_FormatText.LineAlignment == StringAlignment.Center)
			{
				y = m_RectText.Y + (m_RectText.Height + m_RealSizeText.Height) / 2;
			}
			else if (m_FormatText.LineAlignment == StringAlignment.Far)
			{
				y = m_RectText.Y + m_RectText.Height;
			}
			
			
			m_UlY = y;
			if (m_RectSign.Y + m_RectSign.Height > m_UlY) m_UlY = m_RectSign.Y + m_RectSign.Height;
			if (Image != null) 
				if (m_PointImage.Y + Image.Height > m_UlY) m_UlY = m_PointImage.Y + Image.Height;
			
			
			// If the text wraps to more lines than fit at the current width, the text rectangle
			// grows taller so the drawing is not clipped. It may then extend below the control.
			SizeF sizef = g.MeasureString(Text, cst.Font, m_RectText.Width, m_FormatText);
			if (sizef.Height > m_RectText.Height) m_RectText.Height = (int)sizef.Height + 1;
			
			// The requested size uses the unwrapped single-line measurement plus the insets. For
			// example, text 50x13 with a border gives 51x20 before the sign and image are added.
			sizef = g.MeasureString(Text, cst.Font);
			m_SizeRequsted = new Size((int)sizef.Width + 1, (int)sizef.Height + 2 * m_IndentSign.Y + 1);
			if (Image != null)
			{
				m_SizeRequsted.Width = m_SizeRequsted.Width + sizeBabla.Width + Image.Width;
				if (Image.Height > m_SizeRequsted.Height) m_SizeRequsted.Height = Image.Height;
			}
			// Side-placed signs add their width and indents. Example: 51 + CheckIndent 2 + sign 11
			// + TextIndent 4 = 68, and the height stays 20 because a sign needs only 11 + 6 = 17.
			if (CheckAlign == ContentAlignment.BottomLeft || CheckAlign == ContentAlignment.BottomRight || CheckAlign == ContentAlignment.MiddleLeft || CheckAlign == ContentAlignment.MiddleRight || CheckAlign == ContentAlignment.TopLeft || CheckAlign == ContentAlignment.TopRight)
			{
				m_SizeRequsted.Width = m_SizeRequsted.Width + checkIndent + m_RectSign.Width + textIndent;
				if (m_SizeRequsted.Height < m_RectSign.Height + 2 * m_IndentSign.Y) m_SizeRequsted.Height = m_RectSign.Height + 2 * m_IndentSign.Y;
			}
			else if (CheckAlign == ContentAlignment.BottomCenter || CheckAlign == ContentAlignment.TopCenter)
			{
				// Signs above or below the text add their height and the text indent to the
				// requested height.
				m_SizeRequsted.Height = m_SizeRequsted.Height + m_RectSign.Height + textIndent;
			}
			else if (CheckAlign == ContentAlignment.MiddleCenter)
			{
				if (m_SizeRequsted.Width < m_RectSign.Width + checkIndent + textIndent) m_SizeRequsted.Width = m_RectSign.Width;
				if (m_SizeRequsted.Height < m_RectSign.Height + 2 * m_IndentSign.Y) m_SizeRequsted.Height = m_RectSign.Height + 2 * m_IndentSign.Y;
				
			}
		}
		
		/// <summary>
		/// Label drawing
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="cst">CheckBoxLabelStyle</param>
		private void DrawLabel(Graphics g, CheckBoxLabelStyle cst)
		{
			if(RuntimeEngine.EvalEnd) return;


			// The image is drawn at its natural size; only its position comes from the layout.
			if (Image != null)
				g.DrawImage(Image, m_PointImage);
			
			Brush brush = new SolidBrush(cst.ForeColor);
			// A disabled label ignores the style's fore color and uses the embossed disabled-text
			// drawing.
			if (!Enabled)
			{
				ControlPaint.DrawStringDisabled(g, Text, cst.Font, Color.White, m_RectText, m_FormatText);
			}
			else
				g.DrawString(Text, cst.Font, brush, m_RectText, m_FormatText);
			brush.Dispose();
			brush = null;
		}
		
		/// <summary>
		/// PaintHandler
		/// </summary>
		/// <param name="pe">PaintEventArgs</param>
		private void PaintHandler(System.Windows.Forms.PaintEventArgs pe)
		{
			if(RuntimeEngine.EvalEnd) return;


			// Layout must run before drawing, because every draw method reads the fields it sets.
			this.CalculateCoordinate(pe.Graphics, this.Style.LabelStyle);
			if(AutoSize)
			{
				// When the requested size differs, the control is resized and nothing is drawn on
				// this pass. ResizeRedraw then triggers another paint in which the sizes match and
				// drawing happens.
				if (m_SizeRequsted.Width != Size.Width || m_SizeRequsted.Height != Size.Height)
				{
					Size = m_SizeRequsted;
				}
				else
				{
					this.DrawBackground(pe.Graphics, this.Style.LabelStyle);
					this.DrawSign(pe.Graphics);
					this.DrawLabel(pe.Graphics, this.Style.LabelStyle);
					
					if (Focused)
					{
						// The focus rectangle is moved 2 pixels left of the text rectangle. This
						// offset persists only until the next layout pass recomputes m_RectText.
						m_RectText.Offset(-2, 0);
						ControlPaint.DrawFocusRectangle(pe.Graphics, m_RectText);
					}
				}
			}
			else
			{
				this.DrawBackground(pe.Graphics, this.Style.LabelStyle);
				this.DrawSign(pe.Graphics);
				this.DrawLabel(pe.Graphics, this.Style.LabelStyle);
			
				if (Focused)
				{
					m_RectText.Offset(-2, 0);
					ControlPaint.DrawFocusRectangle(pe.Graphics, m_RectText);
				}
			}
		}

		/// <summary>
		/// Sign drawing
		/// </summary>
		/// <param name="g">Graphics</param>
		protected virtual void DrawSign(Graphics g)
		{
			// Draws the theme's empty sign first, then the dot when Checked, then the Glass
			// highlight.
			if(RuntimeEngine.EvalEnd) return;

			
			Brush brush;
			Pen pen;
			Color Check;

			Color ColorFill = Style.CheckStyle.BackColor;
			Color ColorSign = Style.CheckStyle.ForeColor;
			Color ColorBorder = Style.CheckStyle.BorderColor;
			// The Flat sign is a pixel-stepped circle outline, 11 pixels across, built from
			// straight segments, then filled and outlined.
			if (Style.Theme == CheckBoxTheme.Flat)
			{
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				path.AddLine(m_RectSign.X + 4,m_RectSign.Y,m_RectSign.X + 7,m_RectSign.Y);
				path.AddLine(m_RectSign.X + 7,m_RectSign.Y,m_RectSign.X + 8,m_RectSign.Y + 1);
				path.AddLine(m_RectSign.X + 8,m_RectSign.Y + 1,m_RectSign.X + 9,m_RectSign.Y + 1);
				path.AddLine(m_RectSign.X + 9,m_RectSign.Y + 1,m_RectSign.X + 10,m_RectSign.Y + 2);
				path.AddLine(m_RectSign.X + 10,m_RectSign.Y + 2,m_RectSign.X + 10,m_RectSign.Y + 3);
				path.AddLine(m_RectSign.X + 10,m_RectSign.Y + 3,m_RectSign.X + 11,m_RectSign.Y + 4);
				path.AddLine(m_RectSign.X + 11,m_RectSign.Y + 4,m_RectSign.X + 11,m_RectSign.Y + 7);
				path.AddLine(m_RectSign.X + 11,m_RectSign.Y + 7,m_RectSign.X + 10,m_RectSign.Y + 8);
				path.AddLine(m_RectSign.X + 10,m_RectSign.Y + 8,m_RectSign.X + 10,m_RectSign.Y + 9);
				path.AddLine(m_RectSign.X + 10,m_RectSign.Y + 9,m_RectSign.X + 9,m_RectSign.Y + 10);
				path.AddLine(m_RectSign.X + 9,m_RectSign.Y + 10,m_RectSign.X + 8,m_RectSign.Y + 10);
				path.AddLine(m_RectSign.X + 8,m_RectSign.Y + 10,m_RectSign.X + 7,m_RectSign.Y + 11);
				path.AddLine(m_RectSign.X + 7,m_RectSign.Y + 11,m_RectSign.X + 4,m_RectSign.Y + 11);
				path.AddLine(m_RectSign.X + 4,m_RectSign.Y + 11,m_RectSign.X + 3,m_RectSign.Y + 10);
				path.AddLine(m_RectSign.X + 3,m_RectSign.Y + 10,m_RectSign.X + 2,m_RectSign.Y + 10);
				path.AddLine(m_RectSign.X + 2,m_RectSign.Y + 10,m_RectSign.X + 1,m_RectSign.Y + 9);
				path.AddLine(m_RectSign.X + 1,m_RectSign.Y + 9,m_RectSign.X + 1,m_RectSign.Y + 8);
				path.AddLine(m_RectSign.X + 1,m_RectSign.Y + 8,m_RectSign.X,m_RectSign.Y + 7);
				path.AddLine(m_RectSign.X,m_RectSign.Y + 7,m_RectSign.X,m_RectSign.Y + 4);
				path.AddLine(m_RectSign.X,m_RectSign.Y + 4,m_RectSign.X + 1,m_RectSign.Y + 3);
				path.AddLine(m_RectSign.X + 1,m_RectSign.Y + 3,m_RectSign.X + 1,m_RectSign.Y + 2);
				path.AddLine(m_RectSign.X + 1,m_RectSign.Y + 2,m_RectSign.X + 2,m_RectSign.Y + 1);
				path.AddLine(m_RectSign.X + 2,m_RectSign.Y + 1,m_RectSign.X + 3,m_RectSign.Y + 1);
				path.CloseFigure();

				if (Enabled)
					brush = new SolidBrush(ColorFill);
				else
					brush = new SolidBrush(Color.LightGray);
				g.FillPath(brush, path);
				brush.Dispose();
				brush = null;

				if (Enabled)
					pen = new Pen(ColorBorder);
				else
					pen = new Pen(Color.Gray);
				g.DrawPath(pen, path);
				pen.Dispose();
				pen = null;
				path.Dispose();
				path = null;
			}
			else if (Style.Theme == CheckBoxTheme.XP)
			{
				Check = ColorFill;
				// A white fill would vanish into the white end of the gradient, so it is replaced
				// by LightGray. The fill is used at half alpha.
				if (Check == Color.White)
					Check = Color.LightGray;
				if (!Enabled)
					Check = Color.LightGray;
				brush = new LinearGradientBrush(m_RectSign, Color.FromArgb(128, Check), Color.White, LinearGradientMode.ForwardDiagonal);
				g.FillEllipse(brush, m_RectSign.X, m_RectSign.Y, m_RectSign.Width, m_RectSign.Height);
				brush.Dispose();
				brush = null;
				pen = new Pen(ColorBorder);
				if (!Enabled)
					pen.Color = Color.Gray;
				// Antialiasing is turned on only for the outline and reset to Default afterwards,
				// so later drawing on the same Graphics is not affected.
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.DrawEllipse(pen, m_RectSign.X, m_RectSign.Y, m_RectSign.Width, m_RectSign.Height);
				g.SmoothingMode = SmoothingMode.Default;
				pen.Dispose();
				pen = null;
			}
			else if (Style.Theme == CheckBoxTheme.Classic3D)
			{
				// The system radio glyph is drawn one pixel larger than the computed sign box and
				// takes its colors from the system, not from the style.
				Rectangle sign = new Rectangle(m_RectSign.X, m_RectSign.Y, m_RectSign.Width + 1, m_RectSign.Height + 1);

				if (Checked)
					ControlPaint.DrawRadioButton(g, sign, ButtonState.Checked);
				else
					ControlPaint.DrawRadioButton(g, sign, ButtonState.Normal);
			}
			else if (Style.Theme == CheckBoxTheme.Bold)
			{
				if (Enabled)
					brush = new SolidBrush(ColorFill);
				else
					brush = new SolidBrush(Color.LightGray);
				// The Bold ring is inset by 1 pixel on each side so the 2-pixel pen stays within
				// the 13-pixel box.
				g.FillEllipse(brush, m_RectSign.X + 1, m_RectSign.Y + 1, m_RectSign.Width - 2, m_RectSign.Height - 2);
				brush.Dispose();
				brush = null;

				g.SmoothingMode = SmoothingMode.AntiAlias;
				pen = new Pen(ColorBorder, 2);
				if (!Enabled)
					pen.Color = Color.Gray;
				g.DrawEllipse(pen, m_RectSign.X + 1, m_RectSign.Y + 1, m_RectSign.Width - 2, m_RectSign.Height - 2);
				pen.Dispose();
				pen = null;
				g.SmoothingMode = SmoothingMode.Default;
			}
			else if (Style.Theme == CheckBoxTheme.Glass)
			{
				Check = ColorFill;
				if (!Enabled)
					Check = Color.LightGray;
				brush = new LinearGradientBrush(m_RectSign, Check, Color.White, LinearGradientMode.ForwardDiagonal);
				g.FillEllipse(brush, m_RectSign.X, m_RectSign.Y, m_RectSign.Width, m_RectSign.Height);
				brush.Dispose();
				brush = null;
				pen = new Pen(ColorBorder);
				if (!Enabled)
					pen.Color = Color.Gray;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.DrawEllipse(pen, m_RectSign.X, m_RectSign.Y, m_RectSign.Width, m_RectSign.Height);
				g.SmoothingMode = SmoothingMode.Default;
				pen.Dispose();
				pen = null;
			}
			if (Checked)
			{
				// Each theme has its own dot. Classic3D draws none here, because the system glyph
				// above already shows the checked state.
				if (Style.Theme == CheckBoxTheme.Flat)
				{
					pen = new Pen(ColorSign, 1);
					if (!Enabled)
						pen.Color = Color.Gray;
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(m_RectSign.X + 4, m_RectSign.Y + 5,m_RectSign.X + 4, m_RectSign.Y + 6);
					path.AddLine(m_RectSign.X + 5, m_RectSign.Y + 4,m_RectSign.X + 5, m_RectSign.Y + 7);
					path.AddLine(m_RectSign.X + 6, m_RectSign.Y + 4,m_RectSign.X + 6, m_RectSign.Y + 7);
					path.AddLine(m_RectSign.X + 7, m_RectSign.Y + 5,m_RectSign.X + 7, m_RectSign.Y + 6);
					g.DrawPath(pen, path);
					pen.Dispose();
					pen = null;
				}
				else if (Style.Theme == CheckBoxTheme.XP || Style.Theme == CheckBoxTheme.Glass)
				{
					pen = new Pen(ColorSign, 1);
					if (!Enabled)
						pen.Color = Color.Gray;
					GraphicsPath path = new GraphicsPath();
					path.AddLine(m_RectSign.X + 5, m_RectSign.Y + 4,m_RectSign.X + 8, m_RectSign.Y + 4);
					path.AddLine(m_RectSign.X + 8, m_RectSign.Y + 4,m_RectSign.X + 9, m_RectSign.Y + 5);
					path.AddLine(m_RectSign.X + 9, m_RectSign.Y + 5,m_RectSign.X + 9, m_RectSign.Y + 7);
					path.AddLine(m_RectSign.X + 9, m_RectSign.Y + 7,m_RectSign.X + 7, m_RectSign.Y + 9);
					path.AddLine(m_RectSign.X + 7, m_RectSign.Y + 9,m_RectSign.X + 5, m_RectSign.Y + 9);
					path.AddLine(m_RectSign.X + 5, m_RectSign.Y + 9,m_RectSign.X + 5, m_RectSign.Y + 8);
					path.AddLine(m_RectSign.X + 5, m_RectSign.Y + 8,m_RectSign.X + 4, m_RectSign.Y + 7);
					path.AddLine(m_RectSign.X + 4, m_RectSign.Y + 7,m_RectSign.X + 4, m_RectSign.Y + 5);
					path.AddLine(m_RectSign.X + 4, m_RectSign.Y + 5,m_RectSign.X + 5, m_RectSign.Y + 4);
					brush = new SolidBrush(ColorSign);
					g.FillPath(brush, path);
					brush.Dispose();
					brush = null;
					pen.Dispose();
					pen = null;
				}
				else if (Style.Theme == CheckBoxTheme.Bold)
				{
					// The Bold dot starts with a white highlight line. It is built from flat
					// strokes in the sign color plus two shades derived through
					// ColorManager.SetBrightness.
					pen = new Pen(Color.White);
					g.DrawLine(pen, m_RectSign.X + 5, m_RectSign.Y + 5, m_RectSign.X + 6, m_RectSign.Y + 5);
					if (!Enabled)
						ColorSign = Color.LightGray;
					pen = new Pen(ColorSign);
					g.DrawLine(pen, m_RectSign.X + 5, m_RectSign.Y + 4, m_RectSign.X + 8, m_RectSign.Y + 4);
					g.DrawLine(pen, m_RectSign.X + 6, m_RectSign.Y + 5, m_RectSign.X + 8, m_RectSign.Y + 5);
					g.DrawLine(pen, m_RectSign.X + 4, m_RectSign.Y + 6, m_RectSign.X + 7, m_RectSign.Y + 6);
					g.DrawLine(pen, m_RectSign.X + 4, m_RectSign.Y + 7, m_RectSign.X + 7, m_RectSign.Y + 7);
					g.DrawLine(pen, m_RectSign.X + 4, m_RectSign.Y + 8, m_RectSign.X + 5, m_RectSign.Y + 8);
					g.DrawLine(pen, m_RectSign.X + 4, m_RectSign.Y + 5, m_RectSign.X + 4, m_RectSign.Y + 6);
					Color col = ColorManager.SetBrightness(ColorSign, 0.3);
					pen = new Pen(col);
					g.DrawLine(pen, m_RectSign.X + 6, m_RectSign.Y + 8, m_RectSign.X + 8, m_RectSign.Y + 8);
					g.DrawLine(pen, m_RectSign.X + 8, m_RectSign.Y + 8, m_RectSign.X + 8, m_RectSign.Y + 6);
					col = ColorManager.SetBrightness(ColorSign, 0.2);
					pen = new Pen(col);
					g.DrawLine(pen, m_RectSign.X + 5, m_RectSign.Y + 9, m_RectSign.X + 8, m_RectSign.Y + 9);
					g.DrawLine(pen, m_RectSign.X + 9, m_RectSign.Y + 5, m_RectSign.X + 9, m_RectSign.Y + 8);
					pen.Dispose();
					pen = null;
				}
			}
			// The Glass highlight is drawn last on every paint, whether checked or not, so it sits
			// above the dot.
			if (Style.Theme == CheckBoxTheme.Glass)
			{
				pen = new Pen(Color.White, 1);
				g.DrawLine(pen, m_RectSign.X + 3, m_RectSign.Y + 4, m_RectSign.X + 4, m_RectSign.Y + 4);
				g.DrawLine(pen, m_RectSign.X + 4, m_RectSign.Y + 3, m_RectSign.X + 5, m_RectSign.Y + 3);
				g.DrawLine(pen, m_RectSign.X + 5, m_RectSign.Y + 2, m_RectSign.X + 6, m_RectSign.Y + 2);
				pen.Dispose();
				pen = null;
			}
		}
		#endregion
		
		#region Controlling sign
		/// <summary>
		/// Setting sign to value
		/// </summary>
		/// <param name="Value">object</param>
		private void SetSign(object Value)
		{
			// object.Equals matches by value, so separately boxed equal numbers, or equal strings
			// that are not the same instance, match. Uncheck is tested first, so if ValueForCheck
			// and ValueForUncheck are equal the control ends up unchecked. A value matching
			// neither leaves Checked as it was.
			if (object.Equals(Value, ValueForUncheck)) 
				Checked = false;
			else if (object.Equals(Value, ValueForCheck)) 
				Checked = true;
		}
		#endregion

		#region Enabling & visibility

		/// <summary>
		/// Assignment of an external control to be Enabled
		/// </summary>
		private void SetEnabledControl()
		{
			// In the designer the linked controls keep their designed state.
			if (this.DesignMode)
				return;

			if (m_EnableControl != null)
				m_EnableControl.Enabled = Checked;
		}

		/// <summary>
		/// Assignment of an external control to be visible
		/// </summary>
		private void SetVisibledControl()
		{
			if (this.DesignMode)
				return;

			if (m_VisibleControl != null)
			{
				// The linked control is shown only while checked and brought in front of its
				// siblings so it is not hidden behind them.
				m_VisibleControl.Visible = Checked;
				m_VisibleControl.BringToFront();
			}
		}
		#endregion
		
		#region  Procedures Methods

		#region Events
		/// <summary>
		/// OnClick
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnClick(System.EventArgs e)
		{
			// Click events are suppressed while ReadOnly or locally disabled. Checking itself
			// happens in OnMouseUp, not here.
			if (!ReadOnly && Enabled) base.OnClick(e);
		}

		/// <summary>
		/// OnEnter
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnEnter(System.EventArgs e)
		{
			if(Enabled)
				base.OnEnter(e);
		}

		/// <summary>
		/// Occurs when a key is pressed
		/// </summary>
		/// <param name="e">KeyPressEventArgs</param>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!ReadOnly && Enabled) base.OnKeyPress(e);
		}
		
		/// <summary>
		/// Handling key Up - Space
		/// </summary>
		/// <param name="e">KeyEventArgs</param>
		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			// Space checks on key release only. A checked button stays checked, because nothing
			// here sets false.
			if (!ReadOnly && Enabled && e.KeyCode == Keys.Space)
			{
				Checked = true;
				Invalidate();
			}
			base.OnKeyUp(e);
			
		}
		
		/// <summary>
		/// Handling mouse down
		/// </summary>
		/// <param name="e">MouseEventArgs</param>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Saved for OnMouseUp, which requires both press and release to fall on the image
			// before raising ImageClicked.
			m_PointClick = new Point(e.X, e.Y);
			// Taking focus on press makes the focus rectangle appear on the next paint.
			Focus();
			
		}
		
		/// <summary>
		/// Handling mouse up
		/// </summary>
		/// <param name="e">MouseEventArgs</param>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// Any mouse button release checks the control. A second click on a checked button
			// changes nothing, because the Checked setter ignores an equal value.
			if (!ReadOnly && Enabled)
			{
				Checked = true;
				Invalidate();
			}
			if (Image != null && PointClick != null)
				if (PointInRectangle(m_PointClick.X, m_PointClick.Y, new Rectangle(m_PointImage, Image.Size)) && PointInRectangle(e.X, e.Y, new Rectangle(m_PointImage, Image.Size)))
					PointClick(this, EventArgs.Empty);
			base.OnMouseUp(e);
			
		}
		
		/// <summary>
		/// OnMouseEnter
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnMouseEnter(System.EventArgs e)
		{
			base.OnMouseEnter(e);
			Invalidate();
			
		}

		/// <summary>
		/// OnMouseMove
		/// </summary>
		/// <param name="e">MouseEventArgs</param>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Reapplies the cursor captured at construction on every move.
			Cursor = m_CursorMouse;
			
		}	

		/// <summary>
		/// OnMouseLeave Handling 
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave(e);
			Invalidate();
			
		}

		/// <summary>
		/// OnGotFocus
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnGotFocus(System.EventArgs e)
		{
			// A locally disabled control hands focus on to the next tab-stop control of its form,
			// including nested ones, wrapping past the end.
			if(Enabled)
				base.OnGotFocus(e);
			else
				FindForm().SelectNextControl(this,true,true,true,true);
			Invalidate();
		}
		
		/// <summary>
		/// OnLostFocus Handling and rehabilitation
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
			
		}

		/// <summary>
		/// OnPaint Handling
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			// When RuntimeEngine.EvalEnd is true, only the base paint runs.
			if(RuntimeEngine.EvalEnd) return;

			// Relinks whichever Style is current, since the Style setter and SetDefaultStyle
			// replace it without calling SetParent.
			Style.SetParent(this);
			PaintHandler(e);
		}

		/// <summary>
		/// On Back Color Changed
		/// </summary>
		/// <param name="e">EventArgs</param>
[EditorBrowsable(EditorBrowsableState.Never) , Browsable(false)]
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Returns the truncated size of the whole text as laid out in m_RectText with
		/// m_FormatText, so it must run after both are set. The layout height is raised to at least
		/// one line, measured with "A". Empty text gives 0x0.
		/// </summary>
		private Size MeasureDisplayString(Graphics graphics, string text, Font font)
		{
			RectangleF layoutRect;
			if (text.Length > 0)
			{
				SizeF sizeF = graphics.MeasureString("A", font);
				layoutRect = m_RectText;
				if (layoutRect.Height < sizeF.Height)
					layoutRect.Height = (int)sizeF.Height + 1;
				CharacterRange[] characterRanges = new CharacterRange[] { new CharacterRange(0, text.Length) };
				Region[] regions = new Region[1];
				// This sets the ranges on the shared format, so the same format carries them into
				// drawing.
				m_FormatText.SetMeasurableCharacterRanges(characterRanges);
				regions = graphics.MeasureCharacterRanges(text, font, layoutRect, m_FormatText);
				layoutRect = regions[0].GetBounds(graphics);
			}
			else
			{
				layoutRect = new RectangleF(0,0,0,0);
			}
			return new Size((int)layoutRect.Width , (int)layoutRect.Height);
		}
		
		/// <summary>
		/// Rectangle.Contains treats the right and bottom edges as outside. For example, a 16x16
		/// image at (0,0) contains x 0 to 15.
		/// </summary>
		private bool PointInRectangle(int X, int Y, Rectangle rect)
		{
			return rect.Contains(X,Y);
		}
		#endregion
		#endregion

		#region UI

		/// <summary>
		/// Painting uses the label style's colors, so the inherited back color is hidden from the
		/// designer. It is still set to Transparent by the constructor.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;

			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Hidden from the property grid and not serialized; painting here never draws it.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;

			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override ImageLayout BackgroundImageLayout
		{
			get
			{
				return base.BackgroundImageLayout;

			}
			set
			{
				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// Hidden because the label color comes from the style's LabelStyle.ForeColor.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;

			}
			set
			{
				base.ForeColor = value;
			}
		}

		/// <summary>
		/// Hidden; layout and drawing here do not look at RightToLeft.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),System.ComponentModel.Description("Gets or sets a value indicating whether control's elements are aligned to support locales using right-to-left fonts.")]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;

			}
			set
			{
				base.RightToLeft = value;
			}
		}

		/// <summary>
		/// Hidden because text is measured and drawn with the font of the style's LabelStyle.
		/// </summary>
		[Browsable(false),System.ComponentModel.Description("Gets or sets the font of the text displayed by the control."),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get
			{
				return base.Font;

			}
			set
			{
				base.Font = value;
			}
		}
		#endregion
		
		#region  ISupportInitialize

		/// <summary>
		/// Nothing to prepare; the group exclusion waits for EndInit.
		/// </summary>
		public void BeginInit()
		{}

		/// <summary>
		/// Applies the exclusion that the Checked setter skipped during initialization or in the
		/// designer. It reads the field directly, so no CheckedChanged is raised for this button.
		/// Any exception, such as when there is no Parent, is swallowed by the empty catch.
		/// </summary>
		public void EndInit()
		{
			try
			{
				if (m_Checked && ExcludesOthers)
				{
					for (Control c = Parent.GetNextControl(this, true); c != this; c = Parent.GetNextControl(c, true))
					{
						if (c is RadioButton && c.Parent == Parent && ((RadioButton)c).ExcludesOthers)
						{
							RadioButton r = c as RadioButton;
							r.Checked = false;
						}
					}
				}
			}
			catch{}
		}

		#endregion

		#region  IControlDescription

		/// <summary>
		/// Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.
		/// </summary>
		[
		System.ComponentModel.Category("Appearance"), 
		System.ComponentModel.Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set."),
		System.ComponentModel.Localizable(true)
		]
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		#endregion
		
		#region  Themes

		/// <summary>
		/// Sets a Bold style
		/// </summary>
		public void SetBoldStyle()
		{
			// Each preset starts from a new default style, so settings from an earlier preset do
			// not carry over.
			this.SetDefaultStyle();

			Style.CheckStyle.BackColor = Color.White;
			Style.CheckStyle.BorderColor = Color.Black;
			Style.CheckStyle.ForeColor = Color.Red;
			Style.Theme		= CheckBoxTheme.Bold;
		}

		/// <summary>
		/// Sets a 'XP' style
		/// </summary>
		public void SetBlueStyle()
		{
			this.SetDefaultStyle();

			Style.CheckStyle.BorderColor = Color.MidnightBlue;
			Style.CheckStyle.ForeColor = Color.RoyalBlue;
			Style.Theme = CheckBoxTheme.XP;
		}

		/// <summary>
		/// Sets a flat style
		/// </summary>
		public void SetFlatStyle()
		{
			this.SetDefaultStyle();

			Style.CheckStyle.BackColor = Color.White;
			Style.CheckStyle.ForeColor = Color.DodgerBlue;
			Style.Theme = CheckBoxTheme.Flat;
		}

		/// <summary>
		/// Sets the default style
		/// </summary>
		public void SetDefaultStyle()
		{
			// Replaces the style object; it is linked to this control again on the next paint.
			Style = new CheckBoxStyle();
		}

		/// <summary>
		/// Sets a 'LightSky' shape style
		/// </summary>
		public void SetLightSkyShapeStyle()
		{
			// No theme is set here, so the theme of a new CheckBoxStyle is kept.
			this.SetDefaultStyle();

			Style.CheckIndent = 4;
			Style.CheckStyle.BackColor = Color.Cyan;
			Style.CheckStyle.BorderColor = Color.DodgerBlue;
			Style.CheckStyle.ForeColor = Color.DarkOrange;
			Style.LabelStyle.BackColor = Color.FromArgb(64, 171, 255);
			Style.LabelStyle.ForeColor = Color.White;

		}

		/// <summary>
		/// Sets a 'MoneyBlue' shape style
		/// </summary>
		public void SetMoneyBlueShapeStyle()
		{
			this.SetDefaultStyle();

			Style.CheckIndent = 4;
			Style.CheckStyle.BackColor = Color.White;
			Style.CheckStyle.BorderColor = Color.MidnightBlue;
			Style.CheckStyle.ForeColor = Color.Black;
			Style.LabelStyle.BackColor = Color.FromArgb(108, 163, 255);
			Style.LabelStyle.ForeColor = Color.White;
			Style.Theme = CheckBoxTheme.Flat;
		}
			
		/// <summary>
		/// Sets a 'OutlookBlue' shape style
		/// </summary>
		public void SetOutlookBlueShapeStyle()
		{
			this.SetDefaultStyle();

			Style.CheckIndent = 4;
			Style.CheckStyle.BackColor = Color.WhiteSmoke;
			Style.CheckStyle.ForeColor = Color.RoyalBlue;
			Style.LabelStyle.BackColor = Color.CornflowerBlue;
			Style.LabelStyle.ForeColor = Color.White;
			Style.Theme = CheckBoxTheme.XP;
		}
		
		/// <summary>
		/// Sets a 'RoyalBlue' shape style
		/// </summary>
		public void SetRoyalBlueShapeStyle()
		{
			// Like the LightSky preset, this leaves the theme of a new CheckBoxStyle in place.
			this.SetDefaultStyle();

			Style.CheckIndent = 4;
			Style.CheckStyle.BorderColor = Color.MidnightBlue;
			Style.CheckStyle.ForeColor = Color.DarkGreen;
			Style.LabelStyle.BackColor = Color.RoyalBlue;
			Style.LabelStyle.ForeColor = Color.White;
		}
		#endregion
		}
}
