/*
 * Draws the images of an ImageList in one row, lets the user pick one by clicking, and highlights
 * the slot under the pointer. Each paint lays out the slots again and stores their rectangles in
 * the two hashtables; mouse moves and clicks then hit-test against the rectangles from the last
 * paint. Selection and highlight are kept as rectangles and compared by value, so SelectedImage
 * converts between rectangle and index by repeating the paint layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;

namespace ObriRex.EntrySet.VisualExtenderInternal.Design
{
  /// <summary>
  ///  Imagelist selector control.
  /// </summary>
  [ToolboxItem(false), DesignTimeVisible(false)]
  class ImageListCheck : System.Windows.Forms.Control
  {
    private System.Windows.Forms.ImageList m_ImageList;

    private Point m_LastMouseDown = new Point();

    private Rectangle m_SelectedRect = Rectangle.Empty;
    private Rectangle m_HighlightedRect = Rectangle.Empty;

    private int m_IndentX = 4;
    private int m_IndentY = 4;

    private Hashtable m_MapImage2Rect = new Hashtable();
    private Hashtable m_MapRect2Image = new Hashtable();

    private Color m_SelectColor = Color.Yellow;
    private Color m_HighlightColor = Color.LightYellow;

    /// <summary>
    /// Constructor of the imagelist selector.
    /// </summary>
    public ImageListCheck()
    {
      // Double buffering avoids flicker from the frequent invalidations on mouse moves; the other
      // style permits a transparent BackColor.
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      this.SetStyle(ControlStyles.DoubleBuffer, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
			
			if(m_ImageList == null) return;

      // The maps are rebuilt on every paint, so hit-testing follows the current images, indent and
      // height.
      m_MapImage2Rect.Clear();
      m_MapRect2Image.Clear();

      int left = m_IndentX;
      int top = m_IndentY;

      foreach(Image img in m_ImageList.Images)
      {
        // Each slot spans the full height and reaches half an indent plus one pixel past each side
        // of the image. With IndentX 4 and 16-pixel images, the first slot is at x 1 with width
        // 22, and the next image draws at left 24 with its slot starting at x 21.
        Rectangle rectImage = new Rectangle(left - m_IndentX / 2 - 1, 0, img.Width + m_IndentX + 2, this.Height);
        if(this.m_SelectedRect == rectImage)
        {
          e.Graphics.FillRectangle(new SolidBrush(m_SelectColor), rectImage);
        }
        else if (this.m_HighlightedRect == rectImage)
        {
          e.Graphics.FillRectangle(new SolidBrush(m_HighlightColor), rectImage);
        }

        e.Graphics.DrawImage(img, left, top);

        left += m_IndentX + img.Width;

        m_MapImage2Rect.Add(img, rectImage);
        m_MapRect2Image.Add(rectImage, img);
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      // The first slot containing the pointer becomes the highlight; if the pointer is over no
      // slot, the highlight is cleared.
      foreach(Rectangle rectImage in m_MapRect2Image.Keys)
      {
        if(rectImage.Contains(e.X, e.Y))
        {
          m_HighlightedRect = rectImage;
          this.Invalidate();
          return;
        }
      }

      if(this.m_HighlightedRect != Rectangle.Empty)
      {
        this.m_HighlightedRect = Rectangle.Empty;
        this.Invalidate();
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      // Click carries no coordinates, so the press position is kept for OnClick.
      m_LastMouseDown = new Point(e.X, e.Y);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);

      this.m_HighlightedRect = Rectangle.Empty;
      this.Invalidate();
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);

      // A click inside a slot selects it; a click outside every slot clears the selection.
      foreach(Rectangle rectImage in m_MapRect2Image.Keys)
      {
        if(rectImage.Contains(this.m_LastMouseDown))
        {
          m_SelectedRect = rectImage;
          this.Invalidate();
          return;
        }
      }

      if(this.m_SelectedRect != Rectangle.Empty)
      {
        this.m_SelectedRect = Rectangle.Empty;
        this.Invalidate();
      }
    }

    [Category("Appearance")]
    public System.Windows.Forms.ImageList ImageList
    {
      get { return m_ImageList; }
      set 
			{ 
				m_ImageList = value;
				this.Invalidate();
			}
    }

    public int IndentX
    {
      get { return m_IndentX; }
      set 
      {
        m_IndentX = value;
        this.Invalidate();
      }
    }

    public int IndentY
    {
      get { return m_IndentY; }
      set 
      {
        m_IndentY = value;
        this.Invalidate();
      }
    }

    public Color SelectColor
    {
      get { return m_SelectColor; }
      set { 
        m_SelectColor = value;
        this.Invalidate();
      }
    }

    public Color HighlightColor
    {
      get { return m_HighlightColor; }
      set { 
        m_HighlightColor = value;
        this.Invalidate();
      }
    }

    public int SelectedImage
    {
      get
      {
        // Returns the index of the slot whose recomputed rectangle equals the selection, or the
        // image count when none matches, e.g. 3 for three images and nothing selected. Changing
        // IndentX or the control's height after selecting means no rectangle matches.
        int index = 0;
        int left = this.m_IndentX;

        foreach(Image img in this.m_ImageList.Images)
        {
          Rectangle rectImage = new Rectangle(left - m_IndentX / 2 - 1, 0, img.Width + m_IndentX + 2, this.Height);
          if(this.m_SelectedRect == rectImage)
          {
            return index;
          }

          left += m_IndentX + img.Width;

          index++;
        }
        return index;
      }
      set
      {
        // Walks slots 0 through value, so the selection ends on the rectangle of slot value. A
        // negative value leaves the selection unchanged, and value must be below the image count.
        int left = this.m_IndentX;

        for( int i = 0; i < value + 1; i++ )
        {
          Image img = this.m_ImageList.Images[i];
          this.m_SelectedRect = new Rectangle(left - m_IndentX / 2 - 1, 0, img.Width + m_IndentX + 2, this.Height);

          left += m_IndentX + img.Width;
        }
        Invalidate();
      }
    }

  }
}
