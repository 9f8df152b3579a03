/*
 * Draws one, two or three parallel lines through the middle of the control, either across its
 * width or down its height, using the colours, thickness and fading held in a DividerStyle object.
 * OnPaint chooses the offset of each line from the line style and calls PaintLine once per line.
 * PaintLine builds a solid or gradient brush for that line, draws it and disposes the brush and
 * pen. Changing Orientation swaps the control's dimensions so the line keeps its length, and most
 * inherited appearance and focus properties are hidden from the designer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Design;
using ObriRex.EntrySet.Common;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp"),
	DefaultProperty("Style"),
	DefaultEvent("Click"),
	ToolboxItem(true),
	Designer(typeof(DividerDesigner)),
	LicenseProvider(typeof(EncryptedLicenseProvider))]
	[Serializable]
	public class Divider : Control
	{
		/// <summary>
		/// Style settings read on every paint; replacing them through Style triggers a repaint.
		/// </summary>
		private DividerStyle m_Style;
		/// <summary>
		/// Horizontal by default, which matches the 100 by 2 default size set in the constructor.
		/// </summary>
		private DividerOrientation m_Orientation = DividerOrientation.Horizontal;

		#region Constructors

		public Divider()
		{
		    // Runs before any style or size is set and passes both the concrete type and the
		    // instance; OnPaint later checks RuntimeEngine.EvalEnd.
		    ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
			
			m_Style = new DividerStyle(this);
			
			// ResizeRedraw makes a resize repaint the whole control, so the line is centred again
			// for the new size.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Not selectable, in line with TabStop, which always reads false.
			this.SetStyle(ControlStyles.Selectable, false);

			// Control accepts a transparent BackColor only after SupportsTransparentBackColor is
			// set above; without that style this assignment throws.
			this.BackColor = Color.Transparent;
			this.Size = new Size(100, 2);
		}

		#endregion

		#region Private methods
		
		/// <summary>
		/// Paints a line according to the style object.
		/// </summary>
		/// <param name="graphics">Graphics - Graphics for drawing the line</param>
		/// <param name="step">int - the step (in pixels) the line should be moved from the centre</param>
		protected virtual void PaintLine(Graphics graphics, int step)
		{
			// Horizontal lines run the full width at the vertical centre, moved by step pixels;
			// for example, Height 10 and step -2 put the line at y 3.
			if(Orientation == DividerOrientation.Horizontal) {
				int iBTY = 0;
				int iBTX = 0;

				// A zero-height control has no row to draw on.
				if(Height == 0)
					return;

				// With Height 1, iBTY stays 0, so step is ignored and every line falls on the top
				// row.
				if(Height > 1)
					iBTY = (int)(Height / 2d) + step;

				Brush brush = null;
			
				if(Style.Fading == DividerFading.None)
					brush = new SolidBrush(Style.LineColor);

				else if(Style.Fading == DividerFading.CenterFade) {
					// The gradient runs from FadeColor at both ends to LineColor in the middle,
					// and FadingSize/200 is added to each factor, capped at 1. With FadingSize 50,
					// the factors become 0.25, 0.35, 0.95, 1, 1, ... Larger values therefore
					// shorten the fade, and at 200 the whole line is LineColor.
					brush = new LinearGradientBrush(new Rectangle(iBTX, iBTY, Width-iBTX, Style.Size), Style.FadeColor, Style.LineColor, 0f, false);
					Blend blnd = new Blend();
					blnd.Factors = new float[]{0f+Style.FadingSize/200f > 1 ? 1 : 0f+Style.FadingSize/200f, 0.1f+Style.FadingSize/200f > 1 ? 1 : 0.1f+Style.FadingSize/200f, 0.7f+Style.FadingSize/200f > 1 ? 1 : 0.7f+Style.FadingSize/200f, 0.95f+Style.FadingSize/200f > 1 ? 1 : 0.95f+Style.FadingSize/200f, 1f, 0.95f+Style.FadingSize/200f > 1 ? 1 : 0.95f+Style.FadingSize/200f, 0.7f+Style.FadingSize/200f > 1 ? 1 : 0.7f+Style.FadingSize/200f, 0.1f+Style.FadingSize/200f > 1 ? 1 : 0.1f+Style.FadingSize/200f, 0f+Style.FadingSize/200f > 1 ? 1 : 0f+Style.FadingSize/200f};
					blnd.Positions = new float[]{0f, 0.1f, 0.2f, 0.4f, 0.5f, 0.6f, 0.8f, 0.9f, 1f};
					((LinearGradientBrush)brush).Blend = blnd;
				} else if(Style.Fading == DividerFading.SideFade) {
					// The gradient runs from LineColor at the left edge to FadeColor at the right
					// edge, and FadingSize/130 is subtracted from each factor, floored at 0. With
					// FadingSize 65, the factors become 0, 0, 0, 0.45, 1, so LineColor holds for
					// longer and the fade happens near the right end.
					brush = new LinearGradientBrush(new Rectangle(iBTX, iBTY, Width-iBTX, Style.Size), Style.LineColor, Style.FadeColor, LinearGradientMode.Horizontal);
					Blend blnd = new Blend();
					blnd.Factors = new float[]{0f-Style.FadingSize/130f < 0 ? 0 : 0f-Style.FadingSize/130f, 0.15f-Style.FadingSize/130f < 0 ? 0 : 0.15f-Style.FadingSize/130f, 0.35f-Style.FadingSize/130f < 0 ? 0 : 0.35f-Style.FadingSize/130f, 0.95f-Style.FadingSize/130f < 0 ? 0 : 0.95f-Style.FadingSize/130f, 1f};
					blnd.Positions = new float[]{0f, 0.3f, 0.5f, 0.8f, 1f};
					((LinearGradientBrush)brush).Blend = blnd;
				}

				// The pen is as wide as Style.Size. Both pen and brush are disposed at once
				// because each paint can create up to three of them.
				Pen pen = new Pen(brush, (float)Style.Size);
				graphics.DrawLine(pen, iBTX, iBTY, Width, iBTY);

				pen.Dispose();
				brush.Dispose();
			} else {
				// The vertical branch mirrors the horizontal one: a full-height line at the
				// horizontal centre, moved sideways by step.
				int iBTY = 0;
				int iBTX = 0;

				if(Width == 0)
					return;

				if(Width > 1)
					iBTX = (int)(Width / 2d) + step;

				Brush brush = null;
			
				if(Style.Fading == DividerFading.None)
					brush = new SolidBrush(Style.LineColor);

				else if(Style.Fading == DividerFading.CenterFade) {
					// Vertical gradient mode makes the fade run from top to bottom instead of left
					// to right.
					brush = new LinearGradientBrush(new Rectangle(iBTX, iBTY, Style.Size, Height-iBTY), Style.FadeColor, Style.LineColor, LinearGradientMode.Vertical);
					Blend blnd = new Blend();
					blnd.Factors = new float[]{0f+Style.FadingSize/200f > 1 ? 1 : 0f+Style.FadingSize/200f, 0.1f+Style.FadingSize/200f > 1 ? 1 : 0.1f+Style.FadingSize/200f, 0.7f+Style.FadingSize/200f > 1 ? 1 : 0.7f+Style.FadingSize/200f, 0.95f+Style.FadingSize/200f > 1 ? 1 : 0.95f+Style.FadingSize/200f, 1f, 0.95f+Style.FadingSize/200f > 1 ? 1 : 0.95f+Style.FadingSize/200f, 0.7f+Style.FadingSize/200f > 1 ? 1 : 0.7f+Style.FadingSize/200f, 0.1f+Style.FadingSize/200f > 1 ? 1 : 0.1f+Style.FadingSize/200f, 0f+Style.FadingSize/200f > 1 ? 1 : 0f+Style.FadingSize/200f};
					blnd.Positions = new float[]{0f, 0.1f, 0.2f, 0.4f, 0.5f, 0.6f, 0.8f, 0.9f, 1f};
					((LinearGradientBrush)brush).Blend = blnd;
				} else if(Style.Fading == DividerFading.SideFade) {
					brush = new LinearGradientBrush(new Rectangle(iBTX, iBTY, Style.Size, Height-iBTY), Style.LineColor, Style.FadeColor, LinearGradientMode.Vertical);
					Blend blnd = new Blend();
					blnd.Factors = new float[]{0f-Style.FadingSize/130f < 0 ? 0 : 0f-Style.FadingSize/130f, 0.15f-Style.FadingSize/130f < 0 ? 0 : 0.15f-Style.FadingSize/130f, 0.35f-Style.FadingSize/130f < 0 ? 0 : 0.35f-Style.FadingSize/130f, 0.95f-Style.FadingSize/130f < 0 ? 0 : 0.95f-Style.FadingSize/130f, 1f};
					blnd.Positions = new float[]{0f, 0.3f, 0.5f, 0.8f, 1f};
					((LinearGradientBrush)brush).Blend = blnd;
				}

				Pen pen = new Pen(brush, (float)Style.Size);
				graphics.DrawLine(pen, iBTX, iBTY, iBTX, Height);
				
				pen.Dispose();
				brush.Dispose();
			}
		}
		
		#endregion

		#region Overridden events

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
            // When EvalEnd is true, nothing beyond the base painting is drawn.
            if (RuntimeEngine.EvalEnd)
                return;

			// The caller's smoothing mode is saved and restored at the end, so antialiasing the
			// lines does not change later drawing on the same Graphics.
			SmoothingMode previewSmoothingMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// Passes this control to the style object before any of its values are read below.
			m_Style.SetDivider(this);

			// Offsets are multiples of Style.Size around the centre. With Size 2, Double draws at
			// -2 and +2, and Triple draws at -4, 0 and +4.
			if(Style.LineStyle == DividerLineStyle.Single)	
				PaintLine(e.Graphics, 0);
				
			else if(Style.LineStyle == DividerLineStyle.Double) {
				PaintLine(e.Graphics, -Style.Size);
				PaintLine(e.Graphics, Style.Size);
			} else if(Style.LineStyle == DividerLineStyle.Triple) {
				PaintLine(e.Graphics, -2*Style.Size);
				PaintLine(e.Graphics, 0);
				PaintLine(e.Graphics, 2*Style.Size);
			}

			e.Graphics.SmoothingMode = previewSmoothingMode;
		}

		#endregion
		#region Hidden Properties
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new string Text
		{
			get{return base.Text;}
			set{base.Text = value;}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ImeMode ImeMode
		{
			get{return base.ImeMode;}
			set{base.ImeMode = value;}
		}

		/// <summary>
		/// Always reads false and always stores false, whatever value is assigned.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		new public bool TabStop
		{
			get{return false;}
			set{base.TabStop = false;}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new int TabIndex
		{
			get{return base.TabIndex;}
			set{base.TabIndex = value;}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new RightToLeft RightToLeft
		{
			get{return base.RightToLeft;}
			set{base.RightToLeft = value;}
		}

		#endregion	
		#region Properties
		
		[Category("Appearance"),
		Description("Gets or sets the style of the control.")]
		public DividerStyle Style
		{
			get{return this.m_Style;}
			set{
				m_Style = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"),
		Description("Gets or sets the orientation of the control."),
		DefaultValue(DividerOrientation.Horizontal),
		RefreshProperties(RefreshProperties.All)]
		public DividerOrientation Orientation
		{
			get{return m_Orientation;}
			set{
				// On a real change, the old length becomes the new length along the other axis,
				// and the cross size becomes the line thickness plus 2. For example, a horizontal
				// 100 by 2 control with Size 1 becomes 3 wide and 100 high.
				if(this.m_Orientation != value) {
					if(m_Orientation == DividerOrientation.Horizontal) {
						Height = this.Width;
						Width = this.Style.Size + 2;
					} else {
						Width = Height;
						Height = this.Style.Size + 2;
					}
				}

				// Stored and invalidated even when the value is unchanged.
				m_Orientation = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Hidden from the designer and not serialized, so the Transparent value set in the
		/// constructor is kept.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get{return base.BackColor;}
			set{base.BackColor = value;}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Image BackgroundImage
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

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Font Font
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
		
	}
}
