/*
 * Paints a non-focusable Windows Forms header strip with a background fill, an optional image, a
 * main text, an optional second line of text and up to four borders. All of these draw from the
 * HeaderStyle held in m_Style rather than from the inherited Control appearance properties.
 * Property setters only store a value and call Invalidate, and the paint methods read the values
 * back later. On each repaint the background is filled first, then OnPaint draws the image, the
 * text and finally the borders, so borders lie on top where they overlap. OnPaintText uses the
 * image's width and alignment to shift left-aligned text, and records the text baseline that
 * BaseLine exposes. Each preset method first calls SetDefaultStyle, which swaps in a fresh
 * HeaderStyle, and then adjusts it. Each paint step, and OnTextChanged, returns early when
 * RuntimeEngine.EvalEnd is true.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Extenders.VisualExtender;
using System.ComponentModel;
using ObriRex.EntrySet.Design;
using System.ComponentModel.Design;
using LicenseKit;
using Drawing2D = System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Controls
{
  /// <summary>
  /// A class that provides an industry standard header.
  /// </summary>
  [Designer(typeof(HeaderDesigner))]
  [DefaultProperty("Style")]
  [ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")]
  [DefaultEvent("Click")]
  [LicenseProvider(typeof(EncryptedLicenseProvider))]
  [Serializable()]
  [DefaultBindingProperty("Text")]
  [DefaultMember("")]
  [ToolboxItem(true)]
  public class Header : System.Windows.Forms.Control
  {
    #region Variables
    /// <summary>
    /// When null, OnPaintImage draws nothing and OnPaintText does not shift the text to make room
    /// for an image.
    /// </summary>
    private Image m_Image = null;
    /// <summary>
    /// Replaced by a new HeaderStyle in the constructor and read by every paint method for colors,
    /// fonts, fill and borders.
    /// </summary>
    private HeaderStyle m_Style = null;
    /// <summary>
    /// Written only by OnPaintText as the text's top y plus its measured height, so it stays 0
    /// until the first paint and reflects the most recent paint.
    /// </summary>
    private int m_BaseLine = 0;
    private ContentAlignment m_TextAlign = ContentAlignment.MiddleLeft;
    private ContentAlignment m_ImageAlign = ContentAlignment.MiddleLeft;
    /// <summary>
    /// Must match the DefaultValue attribute on Substring, so that the designer treats this initial
    /// text as the default and does not serialize it.
    /// </summary>
    private string m_Substring = "Header substring";
    /// <summary>
    /// While false, the substring is neither drawn nor used to move the main text up in the bottom
    /// and middle alignments.
    /// </summary>
    private bool m_ShowSubstring = false;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructs an instance of the Header class.
    /// </summary>
    public Header()
    {
      RuntimeEngine.Run(GetType(), this);
      // This style must be enabled before BackColor is set to Color.Transparent below, because
      // Control rejects a transparent back color without it.
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      // Double buffering hides the separate background, image, text and border passes from view.
      SetStyle(ControlStyles.DoubleBuffer, true);
      // Text, image and the right and bottom borders are placed from Width and Height, so the
      // whole control must repaint on each resize.
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.Selectable, false);
      // The style is linked to this control here, and OnPaint links it again each time, so a style
      // assigned later through the Style setter gets linked on its next paint.
      m_Style = new HeaderStyle();
      m_Style.SetHeader(this);
      // The preset methods later change only Height, so the width stays 152 until the user resizes
      // the control.
      this.Size = new Size(152, 40);
      this.BackColor = Color.Transparent;
    }
    #endregion

    #region Internal Properties
    /// <summary>
    /// The baseline where the text is positioned.
    /// </summary>
    internal int BaseLine
    {
      get
      {
        // Holds the value from the most recent paint, not a fresh calculation, so it can lag
        // behind a layout change that has not been repainted yet.
        return m_BaseLine;
      }
    }
    #endregion

    #region Public Properties 
    /// <summary>
    /// Gets or sets the style of the control.
    /// </summary>
    [Category("Appearance"), Description("Gets or sets the style of the control.")]
    public HeaderStyle Style
    {
      get
      {
        return m_Style;
      }
      set
      {
        // Changes made to members of the style object itself do not pass through this setter and
        // trigger no repaint on their own.
        m_Style = value;
        this.Invalidate();
      }
    }
    /// <summary>
    /// Gets or sets the image of the control.
    /// </summary>
    [Category("Appearance"), Description("Gets or sets the image of the control.")]
    public Image Image
    {
      get
      {
        return m_Image;
      }
      set
      {
        m_Image = value;
        this.Invalidate();
      }
    }
    /// <summary>
    /// Follows the Reset&lt;Property&gt; naming convention that the Windows Forms designer uses for
    /// the Image property's Reset command, and clears the image without going through the setter.
    /// </summary>
    private void ResetImage()
    {
      m_Image = null;
      this.Invalidate();
    }
    /// <summary>
    /// Gets or sets the image alignment.
    /// </summary>
    [Category("Appearance"), Description("Gets or sets the image alignment.")]
    public ContentAlignment ImageAlign
    {
      get
      {
        return m_ImageAlign;
      }
      set
      {
        m_ImageAlign = value;
        Invalidate();
      }
    }
    /// <summary>
    /// Gets or sets the text alignment.
    /// </summary>
    [Category("Appearance"), Description("Gets or sets the text alignment.")]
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
    /// Gets or sets the substring.
    /// </summary>
    [DefaultValue("Header substring"), Category("Appearance")]
    public string Substring
    {
      get
      {
        return m_Substring;
      }
      set
      {
        m_Substring = value;
        Invalidate();
      }
    }
    /// <summary>
    /// Gets or sets if substring is to be shown.
    /// </summary>
    [DefaultValue(false), Category("Appearance")]
    public bool ShowSubstring
    {
      get
      {
        return m_ShowSubstring;
      }
      set
      {
        m_ShowSubstring = value;
        Invalidate();
      }
    }
    #endregion

    #region Browse hidden new properties
    /// <summary>
    /// Hidden new background color.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public new Color BackColor
    {
      get
      {
        // The constructor leaves this at Color.Transparent; the visible fill color comes from
        // Style.BackColor in OnPaintBackground.
        return base.BackColor;
      }
      set
      {
        base.BackColor = value;
      }
    }
    /// <summary>
    /// Hidden new Font property.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public new Font Font
    {
      get
      {
        return base.Font;
      }
      set
      {
        // OnPaintText measures and draws with Style.Font and Style.FontSubstring, not with this
        // inherited font.
        base.Font = value;
      }
    }
    /// <summary>
    /// Gets or sets the background image of the control.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public new Image BackgroundImage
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
    /// <summary>
    /// Gets or sets the background image layout as defined in the System.Windows.Forms.ImageLayout enumeration.
    /// </summary>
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
    /// Gets or sets a value indicating whether the control's elements are aligned to support right-to-left fonts.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public new RightToLeft RightToLeft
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
    /// Gets or sets the foreground color of the control.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public new Color ForeColor
    {
      get
      {
        return base.ForeColor;
      }
      set
      {
        // Text is painted with Style.ForeColor and Style.ForeColorSubstring, not with this
        // inherited color.
        base.ForeColor = value;
      }
    }
    #endregion

    #region Public styles preset method
    /// <summary>
    /// Sets header style to OrangeBox.
    /// </summary>
    public void SetOrangeBoxStyle()
    {
      // Because SetDefaultStyle replaces the whole HeaderStyle, any earlier changes are discarded,
      // and the Style setter's Invalidate repaints after all of the changes below. Border colors
      // set on a border whose width is 0 stay invisible, since OnPaintBorder skips any border
      // whose width is not above 0.
      SetDefaultStyle();
      this.Height = 28;
      this.Style.BackColor = Color.DarkOrange;
      this.Style.BorderBottom.Width = 0;
      this.Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.Width = 0;
      this.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderRight.Width = 0;
      this.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderTop.Width = 0;
      this.Style.FadeColor = Color.FromArgb(255, 204, 0);
      // The background fades horizontally from Style.BackColor to Style.FadeColor, as passed to
      // AreaPainter in OnPaintBackground.
      this.Style.FillStyle = FillStyle.HorizontalFading;
      this.Style.Font = new Font("Verdana", (float)12.75, FontStyle.Bold, GraphicsUnit.Point, 238);
    }
    /// <summary>
    /// Sets header style to RedAlert.
    /// </summary>
    public void SetRedAlertStyle()
    {
      // No FillStyle is set here, so the fill kind is whatever a new HeaderStyle starts with; only
      // colors, font and height differ from the default.
      SetDefaultStyle();
      this.Height = 28;
      this.Style.BackColor = Color.FromArgb(192, 0, 0);
      this.Style.BorderBottom.Width = 0;
      this.Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.Width = 0;
      this.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderRight.Width = 0;
      this.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderTop.Width = 0;
      this.Style.FadeColor = Color.FromArgb(255, 0, 0);
      this.Style.Font = new Font("Verdana", (float)14.25, FontStyle.Bold, GraphicsUnit.Point, 238);
    }
    /// <summary>
    /// Sets header style to LightSky.
    /// </summary>
    public void SetLightSkyStyle()
    {
      // All four borders get a width of 1, so this preset and the two Outlook presets are the ones
      // where the top border is visible.
      SetDefaultStyle();
      this.Height = 19;
      this.Style.BackColor = Color.DodgerBlue;
      this.Style.BorderBottom.FadeColor = Color.FromArgb(21, 104, 182);
      this.Style.BorderBottom.LineColor = Color.FromArgb(21, 104, 182);
      this.Style.BorderBottom.Width = 1;
      this.Style.BorderLeft.FadeColor = Color.LightBlue;
      this.Style.BorderLeft.LineColor = Color.FromArgb(74, 170, 232);
      this.Style.BorderLeft.Width = 1;
      this.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderRight.LineColor = Color.FromArgb(21, 104, 182);
      this.Style.BorderRight.Width = 1;
      this.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderTop.LineColor = Color.FromArgb(74, 170, 232);
      this.Style.BorderTop.Width = 1;
      this.Style.FadeColor = Color.FromArgb(24, 118, 206);
      this.Style.Font = new Font("Arial", (float)9, FontStyle.Bold, GraphicsUnit.Point, 238);
    }
    /// <summary>
    /// Sets header style to RoyalBlue.
    /// </summary>
    public void SetRoyalBlueStyle()
    {
      // BackColor, FadeColor and FillStyle are left at the values of a fresh HeaderStyle; only the
      // border widths, height and font change.
      SetDefaultStyle();
      this.Height = 28;
      this.Style.BorderBottom.Width = 0;
      this.Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.Width = 0;
      this.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderRight.Width = 0;
      this.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderTop.Width = 0;
      this.Style.Font = new Font("Verdana", (float)12.75, FontStyle.Bold, GraphicsUnit.Point, 238);
    }
    /// <summary>
    /// Sets header style to MoneyBlue.
    /// </summary>
    public void SetMoneyBlueStyle()
    {
      // The left border stays hidden at width 0, while the top, right and bottom borders are 1
      // pixel each. This preset also sets its own text color.
      SetDefaultStyle();
      this.Height = 19;
      this.Style.BackColor = Color.FromArgb(151, 191, 235);
      this.Style.BorderBottom.FadeColor = Color.FromArgb(21, 104, 182);
      this.Style.BorderBottom.LineColor = Color.CornflowerBlue;
      this.Style.BorderBottom.Width = 1;
      this.Style.BorderLeft.FadeColor = Color.LightBlue;
      this.Style.BorderLeft.LineColor = Color.White;
      this.Style.BorderLeft.Width = 0;
      this.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderRight.LineColor = Color.CornflowerBlue;
      this.Style.BorderRight.Width = 1;
      this.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderTop.LineColor = Color.White;
      this.Style.BorderTop.Width = 1;
      this.Style.FadeColor = Color.FromArgb(174, 204, 239);
      this.Style.Font = new Font("Arial", (float)9, FontStyle.Bold, GraphicsUnit.Point, 238);
      this.Style.ForeColor = Color.FromArgb(43, 71, 151);
    }
    /// <summary>
    /// Sets header style to OutlookSmall.
    /// </summary>
    public void SetOutlookSmallStyle()
    {
      // Only the top and bottom borders get a width, with 1 pixel each, and the text uses a
      // regular rather than bold weight.
      SetDefaultStyle();
      this.Height = 20;
      this.Style.BackColor = Color.FromArgb(192, 215, 249);
      this.Style.BorderBottom.FadeColor = Color.FromArgb(0, 45, 150);
      this.Style.BorderBottom.LineColor = Color.FromArgb(0, 45, 150);
      this.Style.BorderBottom.Width = 1;
      this.Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.Width = 0;
      this.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderRight.Width = 0;
      this.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderTop.LineColor = Color.FromArgb(159, 191, 245);
      this.Style.BorderTop.Width = 1;
      this.Style.FadeColor = Color.FromArgb(167, 197, 246);
      this.Style.Font = new Font("Arial", (float)9, FontStyle.Regular, GraphicsUnit.Point, 238);
      this.Style.ForeColor = Color.Black;
    }
    /// <summary>
    /// Sets header style to OutlookBig.
    /// </summary>
    public void SetOutlookBigStyle()
    {
      // With all four border widths set to 0 here, OnPaintBorder draws no border lines at all for
      // this preset.
      SetDefaultStyle();
      this.Height = 24;
      this.Style.BackColor = Color.FromArgb(85, 131, 211);
      this.Style.BorderBottom.Width = 0;
      this.Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderLeft.Width = 0;
      this.Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderRight.Width = 0;
      this.Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
      this.Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
      this.Style.BorderTop.Width = 0;
      this.Style.FadeColor = Color.FromArgb(6, 58, 149);
      this.Style.Font = new Font("Arial", (float)12, FontStyle.Bold, GraphicsUnit.Point, 238);
    }
    /// <summary>
    /// Sets header style to Default.
    /// </summary>
    public void SetDefaultStyle()
    {
      // Going through the Style setter invalidates the control, and setting Height resizes it,
      // which also repaints because of ResizeRedraw.
      this.Style = new HeaderStyle();
      this.Height = 32;
      // With a width of 3, PaintLineHorizontal fills rows Height-3 to Height-1; on the 32-pixel
      // default height those are rows 29 to 31.
      this.Style.BorderBottom.Width = 3;
      this.Style.BorderLeft.Width = 0;
      this.Style.BorderRight.Width = 0;
      this.Style.BorderTop.Width = 0;
    }
    #endregion

    #region Protected overriden methods
    /// <summary>
    /// OnPaint override.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      // Returning here also skips base.OnPaint, so handlers attached to the Paint event are not
      // raised either.
      if (RuntimeEngine.EvalEnd) return;
      // Relinking on each paint covers a style assigned through the Style setter, which does not
      // link the new object itself.
      m_Style.SetHeader(this);
      base.OnPaint(e);
      // Image, text and borders are drawn in this order, so borders cover any text or image pixels
      // they overlap.
      OnPaintImage(e);
      OnPaintText(e);
      OnPaintBorder(e);
    }
    /// <summary>
    /// OnPaintBackground override.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      if (RuntimeEngine.EvalEnd) return;
      // The base call paints the parent's background behind a transparent BackColor, so with no
      // fill below the header shows what lies behind it.
      base.OnPaintBackground(e);
      // With a transparent color and no fill style there is nothing to paint, so the background
      // left by the base call stays visible.
      if (Style.BackColor == Color.Transparent && Style.FillStyle == FillStyle.None) return;
      AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width, Height, Shape.Classic, Style.FillStyle, Style.BackColor, Style.FadeColor, BorderStyle.None, Color.Transparent);
    }
    /// <summary>
    /// Paints the borders.
    /// </summary>
    protected virtual void OnPaintBorder(PaintEventArgs e)
    {
      if (RuntimeEngine.EvalEnd) return;
      // The pen is centred on x = width/2 so the stroke begins at the left edge; for width 3, x is
      // 1 and the 3-pixel pen covers about columns 0 to 2.
      if (m_Style.BorderLeft.Width > 0)
        PaintLineVertical(e.Graphics, m_Style.BorderLeft, (m_Style.BorderLeft.Width / 2), 0, (m_Style.BorderLeft.Width / 2), Height);
      if (m_Style.BorderRight.Width > 0)
      {
        // For an odd width the line sits at Width-1-w/2: w=3 on a 152-pixel control gives x 150,
        // covering about columns 149 to 151. For an even width the extra -1 is dropped, so w=2
        // gives x 151.
        if ((m_Style.BorderRight.Width & 1) == 1)
          PaintLineVertical(e.Graphics, m_Style.BorderRight, this.Width - 1 - (m_Style.BorderRight.Width / 2), 0, this.Width - 1 - (m_Style.BorderRight.Width / 2), Height);
        else
          PaintLineVertical(e.Graphics, m_Style.BorderRight, this.Width - (m_Style.BorderRight.Width / 2), 0, this.Width - (m_Style.BorderRight.Width / 2), Height);
      }
      // The band is filled as a rectangle that starts w rows above the bottom edge and is w rows
      // tall, so it ends exactly at the last row.
      if (m_Style.BorderBottom.Width > 0)
        PaintLineHorizontal(e.Graphics, m_Style.BorderBottom, 0, Height - m_Style.BorderBottom.Width, Width, Height - m_Style.BorderBottom.Width);
      // The top border is a w-row rectangle starting at row 0.
      if (m_Style.BorderTop.Width > 0)
        PaintLineHorizontal(e.Graphics, m_Style.BorderTop, 0, 0, Width, 0);

      //Borders Double And Triple
      if (this.Style.BorderBottom.Width > 0 && (this.Style.BorderBottom.LineStyle == HeaderLineStyle.Double || this.Style.BorderBottom.LineStyle == HeaderLineStyle.Triple))
        PaintLineHorizontal(e.Graphics, m_Style.BorderBottom, 0, Height - 3 * this.Style.BorderBottom.Width, Width, Height - 2 - this.Style.BorderBottom.Width);
      // The second band starts at Height-3w and a third at Height-5w, leaving a w-row gap between
      // bands. With w=3 and Height 32 the bands start at rows 29, 23 and 17.
      if (this.Style.BorderBottom.Width > 0 && this.Style.BorderBottom.LineStyle == HeaderLineStyle.Triple)
        PaintLineHorizontal(e.Graphics, m_Style.BorderBottom, 0, Height - 5 * this.Style.BorderBottom.Width, Width, Height - 3 - 2 * this.Style.BorderBottom.Width);

      // These extra lines are drawn only when the border width is above 0.
      if (this.Style.BorderTop.Width > 0 && (this.Style.BorderTop.LineStyle == HeaderLineStyle.Double || this.Style.BorderTop.LineStyle == HeaderLineStyle.Triple))
        PaintLineHorizontal(e.Graphics, m_Style.BorderTop, 0, 2 * this.Style.BorderTop.Width, Width, 2 * this.Style.BorderTop.Width);
      // The extra top bands start at rows 2w and 4w; with w=1 the three lines sit on rows 0, 2 and
      // 4.
      if (this.Style.BorderTop.Width > 0 && this.Style.BorderTop.LineStyle == HeaderLineStyle.Triple)
        PaintLineHorizontal(e.Graphics, m_Style.BorderTop, 0, 4 * this.Style.BorderTop.Width, Width, 4 * this.Style.BorderTop.Width);

      // The extra left lines are centred at x = 2w and 4w, after the main line at w/2.
      if (this.Style.BorderLeft.Width > 0 && (this.Style.BorderLeft.LineStyle == HeaderLineStyle.Double || this.Style.BorderLeft.LineStyle == HeaderLineStyle.Triple))
        PaintLineVertical(e.Graphics, m_Style.BorderLeft, 2 * this.m_Style.BorderLeft.Width, 0, 2 * this.m_Style.BorderLeft.Width, Height);
      if (this.Style.BorderLeft.Width > 0 && this.Style.BorderLeft.LineStyle == HeaderLineStyle.Triple)
        PaintLineVertical(e.Graphics, m_Style.BorderLeft, 4 * this.m_Style.BorderLeft.Width, 0, 4 * this.m_Style.BorderLeft.Width, Height);

      // The extra right lines are centred at Width-3w and Width-5w, mirroring the bottom border's
      // spacing from the far edge.
      if (this.Style.BorderRight.Width > 0 && (this.Style.BorderRight.LineStyle == HeaderLineStyle.Double || this.Style.BorderRight.LineStyle == HeaderLineStyle.Triple))
        PaintLineVertical(e.Graphics, m_Style.BorderRight, Width - 3 * this.m_Style.BorderRight.Width, 0, Width - 3 * this.m_Style.BorderRight.Width, Height);
      if (this.Style.BorderRight.Width > 0 && this.Style.BorderRight.LineStyle == HeaderLineStyle.Triple)
        PaintLineVertical(e.Graphics, m_Style.BorderRight, Width - 5 * this.m_Style.BorderRight.Width, 0, Width - 5 * this.m_Style.BorderRight.Width, Height);
    }
    /// <summary>
    /// Paints line horizontally.
    /// </summary>
    private void PaintLineHorizontal(Graphics graphics, HeaderBorderStyle style, int x1, int y1, int x2, int y2)
    {
      // Draws one w-row band as a filled rectangle from x1 to x2 whose height is style.Width; y2
      // does not affect the result.
      if (RuntimeEngine.EvalEnd) return;
      Brush brush = null;
      Drawing2D.LinearGradientBrush lgbrush = null;

      // Without fading the band is a single solid LineColor.
      if (style.Fading == HeaderBorderFading.None)
      {
        brush = new SolidBrush(style.LineColor);
      }
      else
      {
        if (style.Fading == HeaderBorderFading.CenterFade)
        {
          // The gradient runs left to right from FadeColor to LineColor over exactly the band's
          // rectangle, so the blend positions below map onto the band's width.
          brush = new Drawing2D.LinearGradientBrush(new Rectangle(x1, y1, x2 - x1, style.Width), style.FadeColor, style.LineColor, 0.0F, false);
          Drawing2D.Blend blend = new Drawing2D.Blend();
          // Each factor is the share of LineColor at that position; it peaks at 1 in the middle
          // and is raised by FadingSize/200, capped at 1. FadingSize 100 adds 0.5 and gives 0.5,
          // 0.6, 1, 1, 1, 1, 1, 0.6, 0.5. FadingSize 200 or more makes the whole band solid
          // LineColor.
          blend.Factors = new float[9] {
            0 + style.FadingSize / 200F > 1 ? 1 : 0 + style.FadingSize / 200F,
            0.1F + style.FadingSize / 200F > 1 ? 1 : 0.1F + style.FadingSize / 200F,
            0.7F + style.FadingSize / 200F > 1 ? 1 : 0.7F + style.FadingSize / 200F,
            0.95F + style.FadingSize / 200F > 1 ? 1 : 0.95F + style.FadingSize / 200F,
            1.0F,
            0.95F + style.FadingSize / 200F > 1 ? 1 : 0.95F + style.FadingSize / 200F,
            0.7F + style.FadingSize / 200F > 1 ? 1 : 0.7F + style.FadingSize / 200F,
            0.1F + style.FadingSize / 200F > 1 ? 1 : 0.1F + style.FadingSize / 200F,
            0 + style.FadingSize / 200F > 1 ? 1 : 0 + style.FadingSize / 200F};
          blend.Positions = new float[9] { 0.0F, 0.1F, 0.2F, 0.4F, 0.5F, 0.6F, 0.8F, 0.9F, 1.0F };
          lgbrush = (Drawing2D.LinearGradientBrush)brush;
          lgbrush.Blend = blend;
        }
        else if (style.Fading == HeaderBorderFading.SideFade)
        {
          // SideFade goes from LineColor on the left to FadeColor on the right, so the band fades
          // out towards one side only.
          brush = new Drawing2D.LinearGradientBrush(new Rectangle(x1, y1, x2 - x1, style.Width), style.LineColor, style.FadeColor, Drawing2D.LinearGradientMode.Horizontal);
          Drawing2D.Blend blend2 = new Drawing2D.Blend();
          // Factors rise to 1 at the right end and are lowered by FadingSize/130, floored at 0,
          // which keeps more of the band in LineColor. FadingSize 65 subtracts 0.5 and gives 0, 0,
          // 0, 0.45, 1.
          blend2.Factors = new float[5] { 0 - style.FadingSize / 130F < 0 ? 0 : 0 - style.FadingSize / 130F,
            0.15F - style.FadingSize / 130F < 0 ? 0 : 0.15F - style.FadingSize / 130F,
            0.35F - style.FadingSize / 130F < 0 ? 0 : 0.35F - style.FadingSize / 130F,
            0.95F - style.FadingSize / 130F < 0 ? 0 : 0.95F - style.FadingSize / 130F,
            1.0F};
          blend2.Positions = new float[5] { 0.0F, 0.3F, 0.5F, 0.8F, 1.0F };
          lgbrush = (Drawing2D.LinearGradientBrush)brush;
          lgbrush.Blend = blend2;
        }
      }
      // Uses the same rectangle as the gradient brush, so the gradient starts and ends exactly at
      // the band's edges.
      graphics.FillRectangle(brush, x1, y1, x2 - x1, style.Width);
      // The brush is created on every call and released here; the Graphics belongs to the paint
      // event and is not disposed.
      brush.Dispose();
    }
    /// <summary>
    /// Paints border vertically.
    /// </summary>
    private void PaintLineVertical(Graphics graphics, HeaderBorderStyle style, int x1, int y1, int x2, int y2)
    {
      // Unlike the horizontal version, this one draws a line with a pen of style.Width built from
      // the brush, centred on the x1 to x2 line.
      if (RuntimeEngine.EvalEnd) return;
      Brush brush = null;
      Pen pen = null;
      Drawing2D.LinearGradientBrush lgbrush = null;
      Drawing2D.Blend blend;
      if (style.Fading == HeaderBorderFading.None)
      {
        brush = new SolidBrush(style.LineColor);
      }
      else
      {
        if (style.Fading == HeaderBorderFading.CenterFade)
        {
          // The gradient rectangle is w wide and spans y1 to y2 vertically, so for CenterFade the
          // line is solid LineColor near the middle height and fades towards both ends.
          brush = new Drawing2D.LinearGradientBrush(new Rectangle(x1, y1, style.Width, y2 - y1), style.FadeColor, style.LineColor, Drawing2D.LinearGradientMode.Vertical);
          blend = new Drawing2D.Blend();
          // Uses the same factor formula as the horizontal CenterFade, so the same FadingSize
          // yields the same fade profile along the height.
          blend.Factors = new float[9] { 0 + style.FadingSize / 200F > 1 ? 1 : 0 + style.FadingSize / 200F,
            0.1F + style.FadingSize / 200F > 1 ? 1 : 0.1F + style.FadingSize / 200F,
            0.7F + style.FadingSize / 200F > 1 ? 1 : 0.7F + style.FadingSize / 200F,
            0.95F + style.FadingSize / 200F > 1 ? 1 : 0.95F + style.FadingSize / 200F,
            1.0F,
            0.95F + style.FadingSize / 200F > 1 ? 1 : 0.95F + style.FadingSize / 200F,
            0.7F + style.FadingSize / 200F > 1 ? 1 : 0.7F + style.FadingSize / 200F,
            0.1F + style.FadingSize / 200F > 1 ? 1 : 0.1F + style.FadingSize / 200F,
            0 + style.FadingSize / 200F > 1 ? 1 : 0 + style.FadingSize / 200F};
          blend.Positions = new float[9] { 0.0F, 0.1F, 0.2F, 0.4F, 0.5F, 0.6F, 0.8F, 0.9F, 1.0F };
          lgbrush = (Drawing2D.LinearGradientBrush)brush;
          lgbrush.Blend = blend;
        }
        else if (style.Fading == HeaderBorderFading.SideFade)
        {
          // SideFade here runs from LineColor at the top to FadeColor at the bottom.
          brush = new Drawing2D.LinearGradientBrush(new Rectangle(x1, y1, style.Width, y2 - y1), style.LineColor, style.FadeColor, Drawing2D.LinearGradientMode.Vertical);
          blend = new Drawing2D.Blend();
          blend.Factors = new float[5] { 0 - style.FadingSize / 130F < 0 ? 0 : 0 - style.FadingSize / 130F,
            0.15F - style.FadingSize / 130F < 0 ? 0 : 0.15F - style.FadingSize / 130F,
            0.35F - style.FadingSize / 130F < 0 ? 0 : 0.35F - style.FadingSize / 130F,
            0.95F - style.FadingSize / 130F < 0 ? 0 : 0.95F - style.FadingSize / 130F,
            1.0F};
          blend.Positions = new float[5] { 0.0F, 0.3F, 0.5F, 0.8F, 1.0F };
          lgbrush = (Drawing2D.LinearGradientBrush)brush;
          lgbrush.Blend = blend;
        }
      }
      // The pen takes its color or gradient from the brush, and both are released after the single
      // DrawLine call.
      pen = new Pen(brush, style.Width);
      graphics.DrawLine(pen, x1, y1, x2, y2);
      pen.Dispose();
      brush.Dispose();
    }
    /// <summary>
    /// Paints the image.
    /// </summary>
    protected virtual void OnPaintImage(PaintEventArgs e)
    {
      if (RuntimeEngine.EvalEnd) return;
      // A null image draws nothing here, and OnPaintText then skips its image offset too.
      if (Image == null) return;
      int x = 2;
      int y = 2;
      Size size = Image.Size;

      // Margins are not symmetric: BottomLeft uses 4 pixels and the other left alignments 2, while
      // MiddleRight uses 4 and the other right alignments 2. Middle rows sit one pixel above true
      // centre; Height 32 with a 16-pixel image gives y = 16-8-1 = 7.
      if (ImageAlign == ContentAlignment.BottomCenter) { x = Width / 2 - size.Width / 2; y = Height - 2 - size.Height; }
      else if (ImageAlign == ContentAlignment.BottomLeft) { x = 4; y = Height - 2 - size.Height; }
      else if (ImageAlign == ContentAlignment.BottomRight) { x = Width - 2 - size.Width; y = Height - 2 - size.Height; }
      else if (ImageAlign == ContentAlignment.MiddleCenter) { x = Width / 2 - size.Width / 2; y = Height / 2 - size.Height / 2 - 1; }
      else if (ImageAlign == ContentAlignment.MiddleLeft) { x = 2; y = Height / 2 - size.Height / 2 - 1; }
      else if (ImageAlign == ContentAlignment.MiddleRight) { x = Width - 4 - size.Width; y = Height / 2 - size.Height / 2 - 1; }
      else if (ImageAlign == ContentAlignment.TopCenter) { x = Width / 2 - size.Width / 2; y = 2; }
      else if (ImageAlign == ContentAlignment.TopLeft) { x = 2; y = 2; }
      else if (ImageAlign == ContentAlignment.TopRight) { x = Width - 2 - size.Width; y = 2; }

      // The image is drawn at its own size, not scaled to the control, so a large image can run
      // past the edges and be clipped.
      e.Graphics.DrawImage(Image, x, y);
    }
    /// <summary>
    /// Paints the text and the substring.
    /// </summary>
    protected virtual void OnPaintText(PaintEventArgs e)
    {
      if (RuntimeEngine.EvalEnd) return;
      int x = 2;
      int y = 2;
      Region TextArea;
      // size.X and size.Y are used below as the text's width and height, with the control's Width
      // passed as the limit.
      Point size = DrawUtils.MeasureDisplayString(e.Graphics, this.Text, Style.Font, this.Width, 1000, out TextArea);
      int xf = 2;
      int yf = y + 3 + size.Y;
      // The substring is measured with its own font, wrapped to the control's width; its width
      // centres or right-aligns it, and its height pushes the main text up.
      SizeF substringSize = e.Graphics.MeasureString(Substring, Style.FontSubstring, Width);

      // Bottom alignments lift the text by the substring's height plus 2 and by the bottom
      // border's width. On the 40-pixel default height with text 15 high, a substring 12 high and
      // a 3-pixel border, y = 40-2-15-14-3 = 6 and the substring starts at 24.
      if (this.TextAlign == ContentAlignment.BottomCenter)
      {
        x = this.Width / 2 - size.X / 2;
        y = this.Height - 2 - size.Y;
        if (this.m_ShowSubstring) y -= 2 + (int)substringSize.Height;
        y -= Style.BorderBottom.Width;
        xf = this.Width / 2 - (int)substringSize.Width / 2;
      }
      else if (this.TextAlign == ContentAlignment.BottomLeft)
      {
        x = 2;
        y = this.Height - 2 - size.Y;
        // Only the left-aligned text cases check the image. Any left image alignment moves the
        // text right by the image's width plus 2, whatever the image's vertical position.
        if (this.Image != null)
        {
          if (this.ImageAlign == ContentAlignment.BottomLeft || this.ImageAlign == ContentAlignment.MiddleLeft || this.ImageAlign == ContentAlignment.TopLeft)
            x += this.Image.Width + 2;
        }
        if (this.m_ShowSubstring) y -= 2 + (int)substringSize.Height;
        // With a 16-pixel image and a 1-pixel left border, x becomes 2+18+1 = 21, and the
        // substring then starts at 23.
        x += Style.BorderLeft.Width;
        y -= Style.BorderBottom.Width;
        xf = x + 2;
      }
      else if (this.TextAlign == ContentAlignment.BottomRight)
      {
        // Right alignments measure from Width-4 and then step in by the right border's width; the
        // substring is right-aligned the same way using its own measured width.
        x = this.Width - 4 - size.X;
        y = this.Height - 2 - size.Y;
        if (this.m_ShowSubstring) y -= 2 + (int)substringSize.Height;
        y -= Style.BorderBottom.Width;
        x -= Style.BorderRight.Width;
        xf = this.Width - 4 - (int)substringSize.Width - Style.BorderRight.Width;
      }
      else if (this.TextAlign == ContentAlignment.MiddleCenter)
      {
        x = this.Width / 2 - size.X / 2;
        // Centring is done in floating point and truncated: Height 40 and text 15 high give 20-7.5
        // = 12.5, so y is 12.
        y = (int)((double)((float)this.Height / 2) - (double)size.Y / 2);
        // Lifting the text by half the substring's height plus 2 keeps the pair roughly centred;
        // with a 12-pixel substring y goes from 12 to 4 and the substring starts at 22.
        if (this.m_ShowSubstring) y -= 2 + (int)((double)substringSize.Height / 2);
        xf = this.Width / 2 - (int)substringSize.Width / 2;
      }
      else if (this.TextAlign == ContentAlignment.MiddleLeft)
      {
        x = 2;
        y = (int)((double)((float)this.Height / 2) - (double)size.Y / 2);
        if (this.Image != null)
        {
          if (this.ImageAlign == ContentAlignment.BottomLeft || this.ImageAlign == ContentAlignment.MiddleLeft || this.ImageAlign == ContentAlignment.TopLeft)
            x += this.Image.Width + 2;
        }
        if (this.m_ShowSubstring) y -= 2 + (int)((double)substringSize.Height / 2);
        x += Style.BorderLeft.Width;
        xf = x + 2;
      }
      else if (this.TextAlign == ContentAlignment.MiddleRight)
      {
        x = this.Width - 4 - size.X;
        y = (int)((double)((float)this.Height / 2) - (double)size.Y / 2);
        if (this.m_ShowSubstring) y -= 2 + (int)((double)substringSize.Height / 2);
        x -= Style.BorderRight.Width;
        xf = this.Width - 4 - (int)substringSize.Width - Style.BorderRight.Width;
      }
      else if (this.TextAlign == ContentAlignment.TopCenter)
      {
        x = this.Width / 2 - size.X / 2;
        // Top alignments place the text just below the top border; the substring then goes below
        // it and never moves the text.
        y = 2;
        y += Style.BorderTop.Width;
        xf = this.Width / 2 - (int)substringSize.Width / 2;
      }
      else if (this.TextAlign == ContentAlignment.TopLeft)
      {
        x = 2;
        y = 2;
        if (this.Image != null)
        {
          if (this.ImageAlign == ContentAlignment.BottomLeft || this.ImageAlign == ContentAlignment.MiddleLeft || this.ImageAlign == ContentAlignment.TopLeft)
            x += this.Image.Width + 2;
        }
        x += Style.BorderLeft.Width;
        y += Style.BorderTop.Width;
        xf = x + 2;
      }
      else if (this.TextAlign == ContentAlignment.TopRight)
      {
        // TopRight keeps a 2-pixel right margin for the text, but the substring uses 4 pixels like
        // the other right alignments.
        x = this.Width - 2 - size.X;
        y = 2;
        x -= Style.BorderRight.Width;
        y += Style.BorderTop.Width;
        xf = this.Width - 4 - (int)substringSize.Width - Style.BorderRight.Width;
      }
      // Recomputed from the final y, so the substring always starts 3 pixels below the measured
      // bottom of the main text.
      yf = y + 3 + size.Y;
      Brush brush = new SolidBrush(this.Style.ForeColor);
      // The layout rectangle starts at (x, y), is Width-x+10 wide and the full control height
      // tall, so long text wraps within it and the control clips whatever goes past its edges.
      e.Graphics.DrawString(Text, Style.Font, brush, new RectangleF(x, y, Width - x + 10, Height));
      // This is the value BaseLine returns until the next paint.
      this.m_BaseLine = y + size.Y;
      brush.Dispose();

      brush = null;
      // The substring has its own font and color, and is drawn only while ShowSubstring is true.
      if (this.m_ShowSubstring)
      {
        brush = new SolidBrush(Style.ForeColorSubstring);
        e.Graphics.DrawString(Substring, Style.FontSubstring, brush, new RectangleF(xf, yf, Width - xf, Height));
        brush.Dispose();
      }
    }
    /// <summary>
    /// OnTextChanged override.
    /// </summary>
    protected override void OnTextChanged(EventArgs e)
    {
      // Returning early also skips base.OnTextChanged, so TextChanged handlers are not raised in
      // that state.
      if (RuntimeEngine.EvalEnd) return;
      base.OnTextChanged(e);
      // Text is drawn by OnPaintText instead of by the base control, so a text change needs an
      // explicit repaint.
      Invalidate();
    }
    #endregion
  }
}
