/*
 * Draws a collapsible panel with a rounded caption bar above a vertical list of clickable items
 * and separators, and animates the panel open and shut. Layout uses one set of rules in two
 * places: CalcItemHeight sizes the control, and PaintItems measures each item again while drawing
 * it. PaintItems also stores each item's Region, which the mouse handlers then hit-test. Collapse
 * and Expand only set m_TaskPanelState and start a timer; each tick grows or shrinks Height and
 * fades the panel colors and child controls until the target is reached. Style changes, item edits
 * and image changes reach the control through events that call Invalidate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Timers;
using ObriRex.EntrySet.Controls.Design;

using System.Reflection;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
  /// <summary>
  /// Designer attributes make Style the default property and ItemClicked the default event.
  /// ISupportInitialize lets EndInit recompute the height once designer-generated code has set
  /// every property.
  /// </summary>
  [Serializable,
  DefaultProperty("Style"),
  Designer(typeof(TaskPanelDesigner)),
  ToolboxBitmap(typeof(TaskPanel), "TaskPanel.bmp"),
  DefaultEvent("ItemClicked"),
  LicenseProvider(typeof(EncryptedLicenseProvider)),
  DefaultMember("")]
  public class TaskPanel : Control, ISupportInitialize
  {

    /// <summary>
    /// Layout measures in pixels, shared by painting, hit-testing and height calculation. The
    /// caption band spans y 8 to 33, and FirstItemOffset is 25 + 8 + 4 = 37, the top of the first
    /// item.
    /// </summary>
    private class Consts
    {
      public const int CaptionHeight = 25;
      public const int CaptionOffset = 8;
      /// <summary>
      /// Bounds the text indent that OnInvalidateImage derives from item images: at most 4 + 2 * 16
      /// = 36.
      /// </summary>
      public const int ItemIconSize = 16;
      public const int ItemOffset = 4;
      public const int FirstItemOffset = CaptionHeight + CaptionOffset + ItemOffset;
      public const int ItemIconOffset = 6;
    }

    /// <summary>
    /// Sets where the design-time drop marker is drawn relative to the highlighted item; PaintItems
    /// draws no marker for None.
    /// </summary>
    internal enum DropItemMode
    {
      None,
      Up,
      Down
    }

    /// <summary>
    /// Drives the expand and collapse animation; its Elapsed handler performs one step per tick.
    /// </summary>
    private System.Timers.Timer m_Timer;
    /// <summary>
    /// Item under the mouse, drawn in the highlight color. OnMouseMove sets it, and it is cleared
    /// when the pointer reaches the caption or leaves the control.
    /// </summary>
    private TaskPanelItem m_ActiveItem;
    private TaskPanelStyle m_Style;
    private TaskItemClickEventHandler fe;
    /// <summary>
    /// Internal, so other types in the assembly can set it; OnPaint passes it to PaintItems on each
    /// paint.
    /// </summary>
    internal DropItemMode m_DropItemMode = DropItemMode.None;
    /// <summary>
    /// Backing store for HeaderImage, which is drawn at the left end of the caption.
    /// </summary>
    private Image m_Image = null;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Handlers are combined into a private delegate field. MethodImplOptions.Synchronized on
    /// instance accessors locks this instance while adding or removing.
    /// </summary>
    [Description("Occurs when the an item is clicked.")]
    [Category("Action")]
    public event TaskItemClickEventHandler ItemClicked
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        fe += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        fe -= value;
      }
    }

    /// <summary>
    /// Runs the item's own click first, then raises ItemClicked. Subscribers are still called when
    /// the Item is null.
    /// </summary>
    protected virtual void OnItemClicked(ItemClickEventArgs e)
    {

      if (e.Item != null)
      {
        e.Item.InvokeClick();

      }

      if (fe != null)
      {
        fe(this, e);
      }
    }

    #region public properties

    /// <summary>
    /// Setting an image widens the caption text indent to the image width plus 4, with the width
    /// capped at 32. A 48-pixel image gives an indent of 36, and a 16-pixel image gives 20. Setting
    /// null leaves the current indent unchanged.
    /// </summary>
    [Category("Appearance"),
    DefaultValue(null),
    Description("The Icon displayed in the caption.")]
    public System.Drawing.Image HeaderImage
    {
      get { return m_Image; }
      set
      {
        m_Image = value;
        if (m_Image != null)
        {
          int indent = m_Image.Width;
          if (indent > 32)
          {
            indent = 32;
          }
          // Written to the HeaderStyle of the current Style, so replacing Style afterwards drops
          // this indent unless HeaderImage is assigned again, as the Set...Style helpers do.
          Style.HeaderStyle.TextIndent = indent + 4;
        }
        Invalidate();
      }
    }

    /// <summary>
    /// Reset method for the property grid: clears the image and repaints, leaving the caption
    /// indent as it was.
    /// </summary>
    private void ResetHeaderImage()
    {
      m_Image = null;
      Invalidate();
    }

    /// <summary>
    /// Toggling this only repaints. The collapse button and the caption's hover and click response
    /// all depend on m_Collapsable.
    /// </summary>
    [Category("Behavior"),
    Description("Gets or sets whether the panel is collapsable."),
    DefaultValue(true)]
    public bool Collapsable
    {
      get { return m_Collapsable; }
      set
      {
        m_Collapsable = value;
        OnInvalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Replacing the style moves the Invalidate subscription from the old instance to the new one,
    /// so only the current style repaints this control. It also points the new HeaderStyle back at
    /// this panel. A null value is stored without any subscription.
    /// </summary>
    [Category("Appearance"),
    Description("Gets or sets the style of the panel."),
    DefaultValue(true)]
    public TaskPanelStyle Style
    {
      get { return m_Style; }
      set
      {
        // if the style was set to null, ignore the change event
        if (m_Style != null)
          m_Style.Invalidate -= new EventHandler(OnInvalidate);
        // now change the m_Style
        m_Style = value;
        if (m_Style != null)
        {
          // we need to reconnect the evens since they are lost when changing the style
          m_Style.Invalidate += new EventHandler(OnInvalidate);
          // Back-reference from the header style to this control.
          m_Style.HeaderStyle.TaskPanel = this;
        }
      }
    }

    /// <summary>
    /// Caption text is kept in m_CaptionText and painted by OnPaint, not stored through the base
    /// Control.
    /// </summary>
    [Category("Appearance"),
    Browsable(true),
    Description("The text contained in the caption.")]
    public override string Text
    {
      get
      {
        return m_CaptionText;
      }
      set
      {
        m_CaptionText = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Stores the requested state in m_ControlExpanded. At run time, turning it on while the panel
    /// is drawn collapsed restores full opacity to the panel colors, which a finished collapse left
    /// at alpha 0. It also marks the panel expanded at once, without animation. CalcHeight then
    /// sizes the control, shrinking it to the caption height when the value is false.
    /// </summary>
    [Category("Appearance"),
    Description("Determines if the group is expanded by default at runtime."),
    DefaultValue(true)]
    public bool Expanded
    {
      get
      {
        return m_ControlExpanded;
      }
      set
      {
        m_ControlExpanded = value;
        // In design mode the value is only stored; the CalcHeight call in OnPaint keeps the
        // designer view sized.
        if (!DesignMode)
        {
          if (value && !m_Expanded)
          {
            m_Style.PanelStyle.FadeColor = Color.FromArgb(255, m_Style.PanelStyle.FadeColor);
            m_Style.PanelStyle.BackColor = Color.FromArgb(255, m_Style.PanelStyle.BackColor);
            m_Style.PanelStyle.BorderColor = Color.FromArgb(255, m_Style.PanelStyle.BorderColor);
            m_Expanded = true;
          }
          CalcHeight();
          Refresh();
        }
      }
    }

    /// <summary>
    /// Read-only: the collection instance never changes, and the designer serializes its contents.
    /// Edits raise CollectionUpdated, which OnItemsCollectionUpdated handles.
    /// </summary>
    [Category("Data"),
    Description("Gets or sets the items of the control."),
    Editor(typeof(TaskPanelItemCollectionEditor), typeof(UITypeEditor)),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public TaskPanelItemCollection Items
    {
      get
      {
        return m_Items;
      }
    }
    #endregion

    /// <summary>
    /// Last height set by the height calculations.
    /// </summary>
    private int m_ControlHeight = -1;
    /// <summary>
    /// Pixels added or removed per timer tick; zero means no animation step has run yet.
    /// </summary>
    private int m_TransitionSizeDelta = 0;
    /// <summary>
    /// Alpha used for fading during animation, stepping by 10 up to 250.
    /// </summary>
    private int m_TransitionAlphaChannel = 0;
    private bool m_CaptionHighlighted = false;
    /// <summary>
    /// State actually drawn. It changes when an animation finishes, through the Expanded setter, or
    /// in CalcHeight and OnCreateControl at run time.
    /// </summary>
    private bool m_Expanded = true;
    /// <summary>
    /// State requested through the Expanded property and persisted by the designer.
    /// </summary>
    private bool m_ControlExpanded = true;
    private string m_CaptionText = "TaskPanel Header";
    /// <summary>
    /// Radius of the caption's rounded top corners.
    /// </summary>
    private int m_CaptionCurveRadius = 7;
    /// <summary>
    /// Animation phase, read by each timer tick and by SetControlsOpacity.
    /// </summary>
    private TaskPanelState m_TaskPanelState = TaskPanelState.Static;
    #region Constructors

    /// <summary>
    /// Double buffering and transparent back color support let the rounded caption draw over the
    /// parent without flicker, and the panel is not selectable. The initial size of 200 by 33 is
    /// the caption height alone. The header image comes from a resource stream named Block2.png,
    /// and assigning it also sets the caption text indent.
    /// </summary>
    public TaskPanel()
    {
      RuntimeEngine.Run(GetType(), this);
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      SetStyle(ControlStyles.ContainerControl, true);
      SetStyle(ControlStyles.Selectable, false);
      BackColor = Color.Transparent;
      InitializeComponent();

      // Subscribed before any items are added, so every change recalculates the height and
      // attaches item events.
      m_Items.CollectionUpdated += new CollectionUpdatedEventHandler(OnItemsCollectionUpdated);

      m_Style = new TaskPanelStyle();
      m_Style.HeaderStyle.TaskPanel = this;
      m_Style.Invalidate += new EventHandler(OnInvalidate);
      // 33 is CaptionHeight 25 plus CaptionOffset 8, the same height a collapsed panel gets.
      Size = new Size(200, Consts.CaptionHeight + Consts.CaptionOffset);

      HeaderImage = Image.FromStream(RuntimeEngine.GetResourceStream("Block2.png"));
    }
    #endregion

    /// <summary>
    /// Created by a field initializer, so it exists before the constructor body subscribes to it.
    /// </summary>
    TaskPanelItemCollection m_Items = new TaskPanelItemCollection();
    /// <summary>
    /// Item outlined in design mode, and the reference item for drop markers.
    /// </summary>
    TaskPanelItem m_ItemHighlighted = null;
    /// <summary>
    /// Item drawn with the dashed selection frame in design mode.
    /// </summary>
    TaskPanelItem m_ItemSelected = null;
    private bool m_Collapsable = true;

    #region Private/Internal methods and properties

    /// <summary>
    /// Returns the first item whose painted Region bounds contain p, or null. Regions exist only
    /// after PaintItems has run during a paint. A separator's bounds are first extended 4 pixels
    /// upward; if that test fails, it is checked again against its plain bounds.
    /// </summary>
    internal TaskPanelItem GetItem(Point p)
    {

      // A Graphics for this window is needed because Region.GetBounds takes one to resolve
      // coordinates.
      Graphics g = Graphics.FromHwnd(Handle);

      foreach (TaskPanelItem item in m_Items)
      {


        if (item is TaskPanelItemSeparator)
        {

          RectangleF rBounds = item.Region.GetBounds(g);
          rBounds.Offset(0, -4);
          rBounds.Height += 4;
          if (rBounds.Contains(p))
            return item;
        }

        if (item.Region.GetBounds(g).Contains(p))
          return item;
      }
      return null;
    }

    /// <summary>
    /// Disposes the components container if there is one, then lets Control release its own
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      m_Timer = new System.Timers.Timer();
      ((System.ComponentModel.ISupportInitialize)(m_Timer)).BeginInit();

      this.m_Timer.SynchronizingObject = this;
      this.m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
      BackColor = Color.Transparent;
      ((System.ComponentModel.ISupportInitialize)(m_Timer)).EndInit();
    }


    /// <summary>
    /// Paints the caption bar, panel border, collapse button, caption text and header image. It
    /// then clips to the panel body and hands the item list to PaintItems. The body's background
    /// fill is done earlier, in OnPaintBackground.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {


      // Returns before drawing anything while RuntimeEngine.EvalEnd is true; the same check guards
      // several other paint and mouse handlers.
      if (RuntimeEngine.EvalEnd)
        return;

      // In the designer the height follows item edits on each repaint, because the run-time paths
      // that resize the control are skipped there.
      if (DesignMode)
        CalcHeight();

      Brush captionBrush = null;

      // Gradient brush over the caption rectangle from y 8 to 33. FillStyle.Horizontal uses
      // LinearGradientMode.Vertical and FillStyle.Vertical uses LinearGradientMode.Horizontal. Any
      // other fill style gets a solid BackColor brush.
      if (m_Style.HeaderStyle.FillStyle == FillStyle.ForwardDiagonal)
      {
        captionBrush = new LinearGradientBrush(new Rectangle(0, Consts.CaptionOffset, Width, Consts.CaptionHeight), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.ForwardDiagonal);
      }
      else if (m_Style.HeaderStyle.FillStyle == FillStyle.BackwardDiagonal)
      {
        captionBrush = new LinearGradientBrush(new Rectangle(0, Consts.CaptionOffset, Width, Consts.CaptionHeight), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.BackwardDiagonal);
      }
      else if (m_Style.HeaderStyle.FillStyle == FillStyle.Horizontal)
      {
        captionBrush = new LinearGradientBrush(new Rectangle(0, Consts.CaptionOffset, Width, Consts.CaptionHeight), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.Vertical);
      }
      else if (m_Style.HeaderStyle.FillStyle == FillStyle.Vertical)
      {
        captionBrush = new LinearGradientBrush(new Rectangle(0, Consts.CaptionOffset, Width, Consts.CaptionHeight), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.Horizontal);
      }
      else
        captionBrush = new SolidBrush(m_Style.HeaderStyle.BackColor);
      // Text size is measured to center the caption text vertically within the 25-pixel band.
      Size caption = e.Graphics.MeasureString(m_CaptionText, m_Style.HeaderStyle.Font).ToSize();
      GraphicsPath captionPath = new GraphicsPath();

      // Outline, in order: the straight top edge between the corners, and a quarter arc at the top
      // right starting at 270 degrees. Then the right side down to y 33, the bottom edge one pixel
      // up at y 32, the left side back up, and a quarter arc at the top left starting at 180
      // degrees. Only the top corners are rounded.
      captionPath.AddLine(m_CaptionCurveRadius, Consts.CaptionOffset, Width - m_CaptionCurveRadius, Consts.CaptionOffset);
      captionPath.AddArc(Width - m_CaptionCurveRadius * 2, Consts.CaptionOffset, m_CaptionCurveRadius * 2, m_CaptionCurveRadius * 2, 270, 90);
      captionPath.AddLine(Width, Consts.CaptionOffset + m_CaptionCurveRadius, Width, Consts.CaptionHeight + Consts.CaptionOffset);
      captionPath.AddLine(Width, Consts.CaptionHeight + Consts.CaptionOffset - 1, 0, Consts.CaptionHeight + Consts.CaptionOffset - 1);
      captionPath.AddLine(0, Consts.CaptionHeight + Consts.CaptionOffset, 0, Consts.CaptionOffset + m_CaptionCurveRadius);
      captionPath.AddArc(0, Consts.CaptionOffset, m_CaptionCurveRadius * 2, m_CaptionCurveRadius * 2, 180, 90);

      // Anti-aliasing follows the style for the curved caption, but the border rectangle below is
      // always drawn with default smoothing.
      if (!m_Style.AntiAlias)
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
      else
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

      e.Graphics.FillPath(captionBrush, captionPath);


      // Draw Panel border
      Point borderPoint = new Point(0, Consts.CaptionHeight + Consts.CaptionOffset - 1);
      // The border rectangle starts at y 32, overlapping the caption's last row. It ends one pixel
      // short of the right and bottom edges, so DrawRectangle stays inside the control.
      Size borderSize = new Size(Width - 1, Height - borderPoint.Y - 1);
      Rectangle borderRect = new Rectangle(borderPoint, borderSize);



      // Tests the Expanded property, which is the requested state, not m_Expanded.
      if (Expanded && m_Style.PanelStyle.BorderStyle != BorderStyle.None)
      {
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

        Pen borderPen = new Pen(m_Style.PanelStyle.BorderColor);
        // A dashed border style is drawn with a dotted pen.
        if (m_Style.PanelStyle.BorderStyle == BorderStyle.Dashed)
          borderPen.DashStyle = DashStyle.Dot;

        e.Graphics.DrawRectangle(borderPen, borderRect);
        borderPen.Dispose();
        borderPen = null;
      }
      if (!m_Style.AntiAlias)
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
      else
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      // Collapse button: a 14-pixel circle at x Width - 19, y 13. It holds two chevrons whose size
      // is 14 / 4 = 3 in integer arithmetic.
      if (m_Collapsable)
      {
        //Button collapse
        int size = 14;
        Point cButton = new Point(Width - size - 5, Consts.CaptionOffset + 5);
        Size sButton = new Size(size, size);
        Rectangle rButton = new Rectangle(cButton, sButton);
        e.Graphics.DrawEllipse(new Pen(m_Style.HeaderStyle.ForeColor), rButton);
        DrawButtonMins(e.Graphics, rButton.X, rButton.Y + 1, (int)(rButton.Width / 4));
      }
      // Caption text starts at TextIndent + 2 and is centered in the band. With a text height of
      // 13, y = (25 - 2 - 13) / 2 + 8 = 13. The highlight color replaces the fore color while the
      // pointer is over the caption.
      if (m_CaptionHighlighted)
        e.Graphics.DrawString(m_CaptionText, m_Style.HeaderStyle.Font, new SolidBrush(m_Style.HeaderStyle.HighlightColor), m_Style.HeaderStyle.TextIndent + 2, ((Consts.CaptionHeight - 2 - caption.Height) / 2) + Consts.CaptionOffset);
      else
        e.Graphics.DrawString(m_CaptionText, m_Style.HeaderStyle.Font, new SolidBrush(m_Style.HeaderStyle.ForeColor), m_Style.HeaderStyle.TextIndent + 2, ((Consts.CaptionHeight - 2 - caption.Height) / 2) + Consts.CaptionOffset);
      // Images at least 32 wide and tall are squeezed into 32 by 32 at (1, 1), and narrower ones
      // keep their width at x 4. Shorter ones keep their height and sit with their bottom at y 29,
      // so a 16-pixel-high image spans y 13 to 29.
      if (HeaderImage != null)
      {
        Rectangle r = new Rectangle(1, 1, 32, 32);
        if (HeaderImage.Width < 32)
          r = new Rectangle(4, 1, HeaderImage.Width, r.Height);
        if (HeaderImage.Height < 32)
          r = new Rectangle(4, Consts.CaptionHeight - HeaderImage.Height + Consts.CaptionOffset - 4, r.Width, HeaderImage.Height);
        e.Graphics.DrawImage(HeaderImage, r);
      }
      // Clipping to the border rectangle keeps items from drawing over the caption.
      e.Graphics.SetClip(borderRect);

      captionBrush.Dispose();

      // offsetAdd 0 means the items start at FirstItemOffset, 37 pixels from the top.
      PaintItems(e.Graphics, m_Items, m_Style, Width, m_ItemHighlighted, m_ItemSelected, m_ActiveItem, DesignMode, 0, m_DropItemMode);

    }

    /// <summary>
    /// Draws each item top to bottom, advancing a running y offset by the item's height plus 2, and
    /// assigns each item the Region that hit tests use. Being static, it draws for any caller
    /// holding a Graphics and a style; offsetAdd shifts the whole list up by that many pixels.
    /// Design-time outlines and drop markers appear only when designMode is true and the item
    /// equals the highlighted or selected one.
    /// </summary>
    internal static void PaintItems(Graphics graphics, TaskPanelItemCollection items, TaskPanelStyle style, int width, TaskPanelItem itemHighlighted, TaskPanelItem itemSelected, TaskPanelItem activeItem, bool designMode, int offsetAdd, DropItemMode dropItemMode)
    {

      if (RuntimeEngine.EvalEnd)
        return;


      // Three brushes are made once per call and disposed after the loop.
      Brush m_BrushForeColor = new SolidBrush(style.PanelStyle.ForeColor);
      Brush m_BrushDescriptionColor = new SolidBrush(style.PanelStyle.DescriptonColor);
      Brush m_BrushHighlightedColor = new SolidBrush(style.PanelStyle.HighlightColor);
      // With offsetAdd 0 the first item starts at y 37.
      int offset = Consts.FirstItemOffset - offsetAdd;

      foreach (TaskPanelItem item in items)
      {
        if (item is TaskPanelItemSeparator)
        {
          TaskPanelItemSeparator separator = (TaskPanelItemSeparator)item;
          int itemHeight = separator.Height;

          // The separator body sits 3 pixels below the running offset.
          RectangleF itemRect = new RectangleF(style.PanelStyle.TextIndent + 2, offset + 3, width - style.PanelStyle.TextIndent - 6, itemHeight);

          // Solid outline for the highlighted separator, reaching 7 pixels above its rectangle.
          if (itemHighlighted != null)
            if (designMode && itemHighlighted.Equals(item))
              graphics.DrawRectangle(Pens.Black, 2, itemRect.Top - 7, width - 5, itemRect.Height + 6);

          if (itemHighlighted != null)
          {
            if (designMode && itemHighlighted.Equals(item))
            {
              // The drop marker is five stacked lines spanning x 5 to 13 and narrowing to the
              // single column x 9, forming a small triangle. Down places it just below the
              // separator rectangle, and Up places it above the separator's top.
              if (dropItemMode == DropItemMode.Down)
              {
                graphics.DrawLine(Pens.Black, 13, (int)(itemRect.Top + 13 + itemRect.Height) - 9, 5, (int)(itemRect.Top + 13 + itemRect.Height) - 9);
                graphics.DrawLine(Pens.Black, 12, (int)(itemRect.Top + 13 + itemRect.Height) - 10, 6, (int)(itemRect.Top + 13 + itemRect.Height) - 10);
                graphics.DrawLine(Pens.Black, 11, (int)(itemRect.Top + 13 + itemRect.Height) - 11, 7, (int)(itemRect.Top + 13 + itemRect.Height) - 11);
                graphics.DrawLine(Pens.Black, 10, (int)(itemRect.Top + 13 + itemRect.Height) - 12, 8, (int)(itemRect.Top + 13 + itemRect.Height) - 12);
                graphics.DrawLine(Pens.Black, 9, (int)(itemRect.Top + 13 + itemRect.Height) - 12, 9, (int)(itemRect.Top + 13 + itemRect.Height) - 13);
              }
              else if (dropItemMode == DropItemMode.Up)
              {
                graphics.DrawLine(Pens.Black, 13, (int)(itemRect.Top + 1) - 13, 5, (int)(itemRect.Top + 1) - 13);
                graphics.DrawLine(Pens.Black, 12, (int)(itemRect.Top + 1) - 12, 6, (int)(itemRect.Top + 1) - 12);
                graphics.DrawLine(Pens.Black, 11, (int)(itemRect.Top + 1) - 11, 7, (int)(itemRect.Top + 1) - 11);
                graphics.DrawLine(Pens.Black, 10, (int)(itemRect.Top + 1) - 10, 8, (int)(itemRect.Top + 1) - 10);
                graphics.DrawLine(Pens.Black, 9, (int)(itemRect.Top + 1) - 9, 9, (int)(itemRect.Top + 1) - 10);
              }

            }
          }



          // Selection frame: a solid rectangle with a dotted one inset by one pixel. It is drawn
          // with default smoothing, and the previous mode is restored afterwards.
          if (itemSelected != null)
            if (designMode && itemSelected.Equals(item))
            {
              Pen p = new Pen(Color.Black, 1);
              graphics.DrawRectangle(p, 2, itemRect.Top - 7, width - 5, itemRect.Height + 6);
              SmoothingMode old = graphics.SmoothingMode;
              graphics.SmoothingMode = SmoothingMode.Default;
              p.DashStyle = DashStyle.Dot;
              graphics.DrawRectangle(p, 3, itemRect.Top - 6, width - 7, itemRect.Height + 4);
              graphics.SmoothingMode = old;
              p.Dispose();
            }

          // The hit region starts 3 pixels above the shifted rectangle and is 6 pixels taller. For
          // separators only GetItem uses it, since the mouse handlers skip separators.
          item.Region = new Region(new Rectangle(2, (int)itemRect.Top - 3, width - 5, (int)itemRect.Height + 6));

          SmoothingMode oldM = graphics.SmoothingMode;
          graphics.SmoothingMode = SmoothingMode.Default;
          // The separator strip is inset to x 5 and drawn from 4 pixels above itemRect, with no
          // border.
          AreaPainter.PaintRectangle(graphics, 5, (int)itemRect.Top - 4, width - 12, (int)itemRect.Height, Shape.Rectangle, separator.FillStyle, separator.BackColor, separator.FadeColor, BorderStyle.None, Color.Black);
          graphics.SmoothingMode = oldM;
          // Advances by the separator's own Height plus 2, matching CalcItemHeight.
          offset += itemHeight + 2;
        }
        else
        {
          // Height is the title line, plus 4 and the description wrapped to the text column width
          // when there is a description. An empty description adds 6 and a null one adds nothing.
          // Example: a 13-pixel title and a description wrapping to 26 give 13 + 4 + 26 = 43.
          int itemHeight = (int)graphics.MeasureString(item.Text, style.PanelStyle.Font).Height;
          if (item.Description != null && item.Description != string.Empty)
          {
            itemHeight += Consts.ItemOffset + (int)graphics.MeasureString(item.Description, style.PanelStyle.DescriptionFont, width - style.PanelStyle.TextIndent - 6).Height;
          }
          else if (item.Description == string.Empty)
          {
            itemHeight += 6;
          }
          // The text column starts at TextIndent + 2 and ends 4 pixels before the right edge,
          // leaving the left strip for the item image.
          RectangleF itemRect = new RectangleF(style.PanelStyle.TextIndent + 2, offset, width - style.PanelStyle.TextIndent - 6, itemHeight);

          if (itemHighlighted != null)
            if (designMode && itemHighlighted.Equals(item))
              graphics.DrawRectangle(Pens.Black, 2, itemRect.Top - 3, width - 5, itemRect.Height);
          if (itemSelected != null)
            if (designMode && itemSelected.Equals(item))
            {
              Pen p = new Pen(Color.Black, 1);
              graphics.DrawRectangle(p, 2, itemRect.Top - 3, width - 5, itemRect.Height);
              SmoothingMode old = graphics.SmoothingMode;
              graphics.SmoothingMode = SmoothingMode.Default;
              p.DashStyle = DashStyle.Dot;
              graphics.DrawRectangle(p, 3, itemRect.Top - 2, width - 7, itemRect.Height - 2);
              graphics.SmoothingMode = old;
              p.Dispose();
            }

          // OnMouseMove and OnMouseUp test against this Region, so hover and clicks work only
          // after the item has been painted once.
          item.Region = new Region(new Rectangle(2, (int)itemRect.Top - 3, width - 5, (int)itemRect.Height));

          // The hovered item draws both its title and its description in the highlight color.
          if (item.Equals(activeItem))
          {
            graphics.DrawString(item.Text, style.PanelStyle.Font, m_BrushHighlightedColor, itemRect);
            // The description starts one font height below the title, inside the same rectangle.
            itemRect.Offset(0, style.PanelStyle.Font.Height);
            graphics.DrawString(item.Description, style.PanelStyle.DescriptionFont, m_BrushHighlightedColor, itemRect);
          }
          else
          {
            graphics.DrawString(item.Text, style.PanelStyle.Font, m_BrushForeColor, itemRect);
            itemRect.Offset(0, style.PanelStyle.Font.Height);
            graphics.DrawString(item.Description, style.PanelStyle.DescriptionFont, m_BrushDescriptionColor, itemRect);
          }
          // The image box is at most 32 by 32, never larger than the item height on either side,
          // and anchored at x 4 at the item's top. A 48 by 48 image in a 20-pixel item is drawn 20
          // by 20; a 16 by 16 image in the same item stays 16 by 16.
          if (item.Image != null)
          {
            Rectangle r = new Rectangle(Consts.ItemOffset, offset, 32, 32);
            if (item.Image.Width < 32)
            {
              r = new Rectangle(Consts.ItemOffset, offset, item.Image.Width, r.Height);
            }
            if (item.Image.Height < 32)
            {
              r = new Rectangle(Consts.ItemOffset, offset, r.Width, item.Image.Height);
            }
            if (r.Width > itemHeight)
            {
              r = new Rectangle(Consts.ItemOffset, offset, itemHeight, r.Height);
            }
            if (r.Height > itemHeight)
            {
              r = new Rectangle(Consts.ItemOffset, offset, r.Width, itemHeight);
            }



            graphics.DrawImage(item.Image, r);
          }
          if (itemHighlighted != null)
          {
            if (designMode && itemHighlighted.Equals(item))
            {

              // Same drop marker as for separators, placed for text items. Down draws it inside
              // the item's lower part, and Up draws it just above the item's top.
              if (dropItemMode == DropItemMode.Down)
              {
                graphics.DrawLine(Pens.Black, 13, (int)(itemRect.Top - 9 + itemRect.Height) - 9, 5, (int)(itemRect.Top - 9 + itemRect.Height) - 9);
                graphics.DrawLine(Pens.Black, 12, (int)(itemRect.Top - 9 + itemRect.Height) - 10, 6, (int)(itemRect.Top - 9 + itemRect.Height) - 10);
                graphics.DrawLine(Pens.Black, 11, (int)(itemRect.Top - 9 + itemRect.Height) - 11, 7, (int)(itemRect.Top - 9 + itemRect.Height) - 11);
                graphics.DrawLine(Pens.Black, 10, (int)(itemRect.Top - 9 + itemRect.Height) - 12, 8, (int)(itemRect.Top - 9 + itemRect.Height) - 12);
                graphics.DrawLine(Pens.Black, 9, (int)(itemRect.Top - 9 + itemRect.Height) - 12, 9, (int)(itemRect.Top - 9 + itemRect.Height) - 13);
              }
              else if (dropItemMode == DropItemMode.Up)
              {
                graphics.DrawLine(Pens.Black, 13, (int)(itemRect.Top - 1) - 13, 5, (int)(itemRect.Top - 1) - 13);
                graphics.DrawLine(Pens.Black, 12, (int)(itemRect.Top - 1) - 12, 6, (int)(itemRect.Top - 1) - 12);
                graphics.DrawLine(Pens.Black, 11, (int)(itemRect.Top - 1) - 11, 7, (int)(itemRect.Top - 1) - 11);
                graphics.DrawLine(Pens.Black, 10, (int)(itemRect.Top - 1) - 10, 8, (int)(itemRect.Top - 1) - 10);
                graphics.DrawLine(Pens.Black, 9, (int)(itemRect.Top - 1) - 9, 9, (int)(itemRect.Top - 1) - 10);
              }

            }
          }
          // Same step as for separators, which keeps painting in step with CalcItemHeight.
          offset += itemHeight + 2;
        }
      }
      m_BrushForeColor.Dispose();
      m_BrushDescriptionColor.Dispose();
      m_BrushHighlightedColor.Dispose();
    }

    /// <summary>
    /// Draws the two chevrons inside the collapse button. An expanded panel gets chevrons at y + 2
    /// * offset and y + 3 * offset with a positive offset. A collapsed one uses y + offset and y +
    /// 2 * offset with a negative offset, which flips the apex in DrawButtonMin.
    /// </summary>
    private void DrawButtonMins(Graphics g, int x, int y, int offset)
    {

      if (RuntimeEngine.EvalEnd)
        return;


      if (!m_Expanded)
      {
        DrawButtonMin(g, x + offset + 1, y + offset, -offset);
        DrawButtonMin(g, x + offset + 1, y + 2 * offset, -offset);
      }
      else
      {
        DrawButtonMin(g, x + offset + 1, y + 2 * offset, offset);
        DrawButtonMin(g, x + offset + 1, y + 3 * offset, offset);
      }
    }

    /// <summary>
    /// Draws a three-point polyline from (x, y) to (x + |offset|, y - offset) to (x + 2|offset|,
    /// y). With offset 3 the middle point is 3 pixels above the ends; with -3 it is 3 pixels below.
    /// The width is 6 either way.
    /// </summary>
    private void DrawButtonMin(Graphics g, int x, int y, int offset)
    {
      if (RuntimeEngine.EvalEnd)
        return;
      Pen p = new Pen(m_Style.HeaderStyle.ForeColor);
      Point[] UpArrow = new Point[]{
									   new Point(x, y), 
									   new Point(x + Math.Abs(offset), y - offset), 
									   new Point(x + 2 * Math.Abs(offset), y)};

      g.DrawLines(p, UpArrow);
      p.Dispose();
    }

    /// <summary>
    /// Base painting runs first. The panel body is then filled from y 32, under the caption, using
    /// the panel style's fill, colors and border. A Height of 25 or less skips the fill.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      base.OnPaintBackground(pevent);

      if (RuntimeEngine.EvalEnd)
        return;



      if (Height > Consts.CaptionHeight)
      {
        Rectangle r = new Rectangle(0, Consts.CaptionHeight + Consts.CaptionOffset - 1,
                                    Width, Height - Consts.CaptionHeight + 1);
        pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        AreaPainter.PaintRectangle(pevent.Graphics, r.X, r.Y, r.Width, r.Height, Shape.Rectangle, m_Style.PanelStyle.FillStyle, m_Style.PanelStyle.BackColor, m_Style.PanelStyle.FadeColor, m_Style.PanelStyle.BorderStyle, m_Style.PanelStyle.BorderColor);


        // Leaves the Graphics in the style's smoothing mode.
        if (!m_Style.AntiAlias)
          pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        else
          pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      }
    }

    /// <summary>
    /// Updates hover state. Strictly between y 8 and 33, a collapsible panel highlights the caption
    /// and shows a hand cursor, while a non-collapsible one changes nothing. Anywhere else, the
    /// first non-separator item whose painted Region contains the point becomes m_ActiveItem. Each
    /// path that changes state repaints.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      if (RuntimeEngine.EvalEnd)
        return;

      if ((e.Y < Consts.CaptionHeight + Consts.CaptionOffset) && (e.Y > Consts.CaptionOffset))
      {
        if (m_Collapsable)
        {
          m_CaptionHighlighted = true;
          m_ActiveItem = null;
          Cursor.Current = Cursors.Hand;
          Invalidate();
        }
      }
      else
      {


        // Cleared first, so hover is reset when the pointer is over no item.
        m_CaptionHighlighted = false;
        Cursor.Current = Cursors.Default;
        m_ActiveItem = null;
        foreach (TaskPanelItem item in m_Items)
        {
          if (!(item is TaskPanelItemSeparator))
          {
            if (item.Region != null)
            {
              if (item.Region.IsVisible(e.X, e.Y))
              {
                m_ActiveItem = item;
                Cursor.Current = Cursors.Hand;
                break;
              }
            }
          }
        }
        Invalidate();
      }
    }

    /// <summary>
    /// Clears caption and item hover so nothing stays highlighted after the pointer exits.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      if (RuntimeEngine.EvalEnd)
        return;

      m_CaptionHighlighted = false;
      Cursor.Current = Cursors.Default;
      m_ActiveItem = null;
      Invalidate();
    }

    /// <summary>
    /// Performs one animation step; SynchronizingObject is this control, so the handler runs on the
    /// UI thread and may set Height and colors. Collapse and Expand set a 20 ms interval, which is
    /// not above 40, so the step grows each tick: 0 becomes 1, then 2 is added, giving 3, 5, 7
    /// pixels on later ticks. Alpha rises 10, 20, up to 250. Once the target is reached the state
    /// becomes Static, and the next tick disables the timer.
    /// </summary>
    private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      if (m_TransitionSizeDelta == 0)
        m_TransitionSizeDelta = 1;
      // Intervals above 40 ms are shortened by 10 per tick instead of growing the step.
      if (m_Timer.Interval > 40.0)
        m_Timer.Interval -= 10;
      else
        m_TransitionSizeDelta += 2;

      // Stops at 250, since 250 + 10 is not below 255.
      if (m_TransitionAlphaChannel == 0)
        m_TransitionAlphaChannel = 10;
      else if (m_TransitionAlphaChannel + 10 < 255)
        m_TransitionAlphaChannel += 10;

      switch (m_TaskPanelState)
      {
        case TaskPanelState.Expanding:
          // Grows while the next step stays below the height from CalcControlHeight; panel colors
          // fade in with the rising alpha.
          if (Height + m_TransitionSizeDelta < CalcControlHeight())
          {
            SetControlsOpacity(m_TransitionAlphaChannel);
            m_Style.PanelStyle.FadeColor = Color.FromArgb(m_TransitionAlphaChannel, m_Style.PanelStyle.FadeColor);
            m_Style.PanelStyle.BackColor = Color.FromArgb(m_TransitionAlphaChannel, m_Style.PanelStyle.BackColor);
            m_Style.PanelStyle.BorderColor = Color.FromArgb(m_TransitionAlphaChannel, m_Style.PanelStyle.BorderColor);
            Height += m_TransitionSizeDelta;
          }
          else
          {
            // Final step: full opacity, the exact target height, and both expanded flags set.
            SetControlsOpacity(255);
            m_Style.PanelStyle.FadeColor = Color.FromArgb(255, m_Style.PanelStyle.FadeColor);
            m_Style.PanelStyle.BackColor = Color.FromArgb(255, m_Style.PanelStyle.BackColor);
            m_Style.PanelStyle.BorderColor = Color.FromArgb(255, m_Style.PanelStyle.BorderColor);
            m_TransitionAlphaChannel = 0;
            Height = CalcControlHeight();
            m_Expanded = true;
            m_ControlExpanded = true;
            m_TaskPanelState = TaskPanelState.Static;
          }
          break;

        case TaskPanelState.Collapsing:

          // Shrinks while the next step stays above the caption height of 33; panel colors fade
          // out with alpha 255 minus the rising alpha.
          if (Height - m_TransitionSizeDelta > Consts.CaptionHeight + Consts.CaptionOffset)
          {
            SetControlsOpacity(m_TransitionAlphaChannel);
            Height -= m_TransitionSizeDelta;
            m_Style.PanelStyle.FadeColor = Color.FromArgb(255 - m_TransitionAlphaChannel, m_Style.PanelStyle.FadeColor);
            m_Style.PanelStyle.BackColor = Color.FromArgb(255 - m_TransitionAlphaChannel, m_Style.PanelStyle.BackColor);
            m_Style.PanelStyle.BorderColor = Color.FromArgb(255 - m_TransitionAlphaChannel, m_Style.PanelStyle.BorderColor);
          }
          else
          {
            // Final step: panel colors go to alpha 0, the height snaps to 33 and both flags are
            // cleared. Expanding again depends on the alpha being set back to 255.
            m_TransitionAlphaChannel = 0;
            SetControlsOpacity(0);
            m_Style.PanelStyle.FadeColor = Color.FromArgb(0, m_Style.PanelStyle.FadeColor);
            m_Style.PanelStyle.BackColor = Color.FromArgb(0, m_Style.PanelStyle.BackColor);
            m_Style.PanelStyle.BorderColor = Color.FromArgb(0, m_Style.PanelStyle.BorderColor);
            Height = Consts.CaptionHeight + Consts.CaptionOffset;
            m_Expanded = false;
            m_ControlExpanded = false;
            m_TaskPanelState = TaskPanelState.Static;
          }
          break;

        // Reached on the tick after a transition finishes; it stops the timer and resets the step
        // size for the next animation.
        case TaskPanelState.Static:
          m_Timer.Enabled = false;
          m_TransitionSizeDelta = 0;
          break;

        // Any other state value throws.
        default:
          throw new InvalidExpressionException("groupState variable set to incorrect value");
      }
      Invalidate();
    }

    /// <summary>
    /// Applies the animation alpha to child controls other than text boxes and combo boxes.
    /// Expanding uses the alpha as given, Collapsing uses 255 minus it, and Static changes nothing.
    /// Transparent backgrounds are left alone.
    /// </summary>
    private void SetControlsOpacity(int opacity)
    {
      foreach (Control c in Controls)
      {
        if (!(c is TextBox) && !(c is ComboBox))
        {
          switch (m_TaskPanelState)
          {
            case TaskPanelState.Static:
              break;
            case TaskPanelState.Expanding:
              if (c.BackColor != Color.Transparent)
              {
                // A control that does not support a translucent BackColor throws
                // ArgumentException. It is ignored so that ForeColor is still faded.
                try
                {
                  c.BackColor = Color.FromArgb(opacity, c.BackColor);
                }
                catch (ArgumentException)
                {
                }
              }
              c.ForeColor = Color.FromArgb(opacity, c.ForeColor);
              break;
            case TaskPanelState.Collapsing:
              if (c.BackColor != Color.Transparent)
              {
                try
                {
                  c.BackColor = Color.FromArgb(255 - opacity, c.BackColor);
                }
                catch (ArgumentException)
                {
                }
              }
              c.ForeColor = Color.FromArgb(255 - opacity, c.ForeColor);
              break;
            default:
              throw new InvalidExpressionException("groupState variable set to incorrect value");
          }
        }
      }
    }

    /// <summary>
    /// At run time the starting height is set once the control is created: 33 for a panel set to
    /// start collapsed, otherwise the computed item height. Design mode keeps the current height,
    /// and every path refreshes.
    /// </summary>
    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      if (!DesignMode)
        if (!m_ControlExpanded)
        {
          Height = Consts.CaptionHeight + Consts.CaptionOffset;
          m_Expanded = false;
        }
        else
          if (m_ControlExpanded)
        {
          // Same formula as CalcControlHeight: 37, plus the item heights, plus 4.
          Height = Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset;
          m_ControlHeight = Height;
        }
      Refresh();
    }

    /// <summary>
    /// Full expanded height is FirstItemOffset 37 + the item total + ItemOffset 4. Two items of
    /// height 13 give 37 + (15 + 15 - 6) + 4 = 65.
    /// </summary>
    private int CalcControlHeight()
    {
      return Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset;
    }

    /// <summary>
    /// Makes Height agree with m_ControlExpanded. At run time a collapsed request snaps the height
    /// to 33 and clears m_Expanded. When expanded, an empty list gets 37 - 6 + 4 - 2 = 33, the
    /// caption height, and a non-empty list gets the CalcControlHeight value. Height is assigned
    /// only when it differs from that value.
    /// </summary>
    private void CalcHeight()
    {

      // Records the height before any change.
      m_ControlHeight = Height;

      if (!DesignMode)
      {
        if (!m_ControlExpanded)
        {


          Height = Consts.CaptionHeight + Consts.CaptionOffset;
          m_Expanded = false;
          return;
        }
      }
      if (m_ControlExpanded)
      {
        if (Items.Count == 0)
        {
          if (Height != Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset - 2)
          {
            Height = Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset - 2;
            m_ControlHeight = Height;
          }
        }
        else if (Height != Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset)
        {
          Height = Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset;
          m_ControlHeight = Height;
        }
      }
    }

    /// <summary>
    /// Sums each item's height plus 2, using the same rules as PaintItems, then subtracts 6; an
    /// empty collection gives -6. It measures through a Graphics for this window, and reading
    /// Handle creates the window if it does not exist yet.
    /// </summary>
    private int CalcItemHeight()
    {

      Graphics g = Graphics.FromHwnd(Handle);
      int totalItemHeight = 0;
      int itemHeight;

      foreach (TaskPanelItem item in m_Items)
      {
        itemHeight = 0;
        if (item is TaskPanelItemSeparator)
          itemHeight = ((TaskPanelItemSeparator)item).Height;
        else
        {
          itemHeight = (int)g.MeasureString(item.Text, m_Style.PanelStyle.Font).Height;
          if (item.Description != null && item.Description != string.Empty)
          {
            itemHeight +=
                Consts.ItemOffset + (int)g.MeasureString(item.Description,
                m_Style.PanelStyle.DescriptionFont,
                Width - m_Style.PanelStyle.TextIndent - 6).Height;
          }
          else if (item.Description == string.Empty)
          {
            itemHeight += 6;
          }
        }
        totalItemHeight += itemHeight + 2;
      }
      g.Dispose();

      return totalItemHeight - 6;
    }

    /// <summary>
    /// Height of a single item, with different padding: the item height plus 4, minus 8. An empty
    /// description adds 4 plus the description font height instead of 6. Example: a separator of
    /// Height 6 gives 6 + 4 - 8 = 2.
    /// </summary>
    internal static int CalcItemHeight(Graphics g, TaskPanelItem item, TaskPanelStyle style, int width)
    {
      int totalItemHeight = 0;
      int itemHeight = 0;

      if (item is TaskPanelItemSeparator)
        itemHeight = ((TaskPanelItemSeparator)item).Height;
      else
      {
        itemHeight = (int)g.MeasureString(item.Text, style.PanelStyle.Font).Height;
        if (item.Description != null && item.Description != string.Empty)
        {
          itemHeight +=
              Consts.ItemOffset + (int)g.MeasureString(item.Description,
              style.PanelStyle.DescriptionFont,
              width - style.PanelStyle.TextIndent - 6).Height;
        }
        else if (item.Description == string.Empty)
        {
          itemHeight += Consts.ItemOffset + style.PanelStyle.DescriptionFont.Height;
        }
      }
      totalItemHeight += itemHeight + Consts.ItemOffset;

      return totalItemHeight - 2 * Consts.ItemOffset;
    }

    /// <summary>
    /// Recomputes the height when the item list changes and attaches each item's Invalidate and
    /// InvalidateImage handlers. Each handler is removed before it is added, so an item that is
    /// already subscribed is not subscribed twice; removing a delegate that is not attached does
    /// nothing.
    /// </summary>
    private void OnItemsCollectionUpdated(object sender, EventArgs e)
    {
      CalcHeight();
      foreach (TaskPanelItem item in m_Items)
      {
        item.Invalidate -= new EventHandler(OnInvalidate);
        item.Invalidate += new EventHandler(OnInvalidate);
        item.InvalidateImage -= new EventHandler(OnInvalidateImage);
        item.InvalidateImage += new EventHandler(OnInvalidateImage);
      }
      Invalidate();
    }

    /// <summary>
    /// A release strictly inside the caption band toggles a collapsible panel. A release below y 33
    /// clicks the first non-separator item whose painted Region contains the point. A y of exactly
    /// 33, or of 8 or less, reaches neither branch.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);

      if ((e.Y < Consts.CaptionHeight + Consts.CaptionOffset) && (e.Y > Consts.CaptionOffset))
      {
        if (m_Collapsable)
          SwitchState();
      }
      else if (e.Y > Consts.CaptionHeight + Consts.CaptionOffset)
      {
        foreach (TaskPanelItem item in m_Items)
        {
          if (!(item is TaskPanelItemSeparator))
          {
            if (item.Region != null)
            {
              if (item.Region.IsVisible(e.X, e.Y))
              {
                OnItemClicked(new ItemClickEventArgs(item));
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Setting either design-time marker repaints, so the outline appears at once.
    /// </summary>
    internal TaskPanelItem ItemHighlighted
    {
      get { return m_ItemHighlighted; }
      set { m_ItemHighlighted = value; Invalidate(); }
    }

    internal TaskPanelItem ItemSelected
    {
      get { return m_ItemSelected; }
      set { m_ItemSelected = value; Invalidate(); }
    }

    /// <summary>
    /// Chooses by m_Expanded, the drawn state, which changes only when an animation finishes.
    /// </summary>
    private void SwitchState()
    {
      if (m_Expanded)
        Collapse();
      else
        Expand();
    }

    /// <summary>
    /// Starts the collapse animation at 20 ms per tick. Does nothing in design mode or when the
    /// panel is already collapsed; m_Expanded stays true until the last tick.
    /// </summary>
    public void Collapse()
    {
      if (m_Expanded && !DesignMode)
      {
        m_TaskPanelState = TaskPanelState.Collapsing;
        m_Timer.Interval = 20;
        m_Timer.Enabled = true;
      }
    }

    /// <summary>
    /// Starts the expand animation at 20 ms per tick. Does nothing in design mode or when the panel
    /// is already expanded; m_Expanded stays false until the last tick.
    /// </summary>
    public void Expand()
    {
      if (!m_Expanded && !DesignMode)
      {
        m_TaskPanelState = TaskPanelState.Expanding;
        m_Timer.Interval = 20;
        m_Timer.Enabled = true;
      }
    }

    /// <summary>
    /// Shared handler for the style's and the items' Invalidate events.
    /// </summary>
    private void OnInvalidate(object sender, EventArgs e)
    {
      Invalidate();
    }

    /// <summary>
    /// Widens the panel text indent so item text clears an item image, and never narrows it. The
    /// indent becomes the image width plus 4, capped at 36: a 16-pixel image gives 20, and a
    /// 48-pixel one gives 36. Nothing changes while TextIndent is already at least the image width
    /// plus 2; senders that are not TaskPanelItem are ignored.
    /// </summary>
    private void OnInvalidateImage(object sender, EventArgs e)
    {
      TaskPanelItem item = sender as TaskPanelItem;
      if (item == null)
        return;
      if (item.Image != null && Style.PanelStyle.TextIndent < item.Image.Width + 2)
      {
        int indent = item.Image.Width + Consts.ItemOffset;
        if (indent > Consts.ItemOffset + 2 * Consts.ItemIconSize)
          indent = Consts.ItemOffset + 2 * Consts.ItemIconSize;
        Style.PanelStyle.TextIndent = indent;
      }
      Invalidate();
    }

    #endregion

    #region ISupportInitialize Members

    /// <summary>
    /// Nothing is deferred during initialization.
    /// </summary>
    public void BeginInit()
    {

    }

    /// <summary>
    /// Sizes the control once designer-generated code has set the items and Expanded.
    /// </summary>
    public void EndInit()
    {
      CalcHeight();
    }

    #endregion

    #region Helper methods

    /// <summary>
    /// Sets the style of the control to the Light Sky layout.
    /// </summary>
    public void SetLightSkyStyle()
    {
      // The header image is kept aside and assigned again after the reset, so its caption indent
      // is applied to the new HeaderStyle.
      Image captionIcon = HeaderImage;
      SetDefaultStyle();

      Style.HeaderStyle.BackColor = Color.FromArgb(64, 171, 255);
      Style.HeaderStyle.FadeColor = Color.SteelBlue;
      Style.HeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
      Style.HeaderStyle.ForeColor = Color.LightCyan;
      Style.PanelStyle.BackColor = Color.LightBlue;
      Style.PanelStyle.BorderColor = Color.SteelBlue;
      Style.PanelStyle.DescriptionFont = new Font("Microsoft Sans Serif", 8.25f);
      Style.PanelStyle.DescriptonColor = Color.SteelBlue;
      Style.PanelStyle.FadeColor = Color.LightSkyBlue;
      Style.PanelStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
      Style.PanelStyle.ForeColor = Color.FromArgb(44, 83, 113);
      Style.PanelStyle.HighlightColor = Color.SteelBlue;
      HeaderImage = captionIcon;
    }

    /// <summary>
    /// Sets the style of the control to the Royale Blue layout.
    /// </summary>
    public void SetRoyalBlueStyle()
    {
      // Keeps the header image across the reset so its caption indent is reapplied to the new
      // style.
      Image captionIcon = HeaderImage;
      SetDefaultStyle();

      Style.HeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
      Style.HeaderStyle.ForeColor = Color.FromArgb(201, 224, 253);
      Style.PanelStyle.BackColor = Color.CornflowerBlue;
      Style.PanelStyle.BorderColor = Color.FromArgb(201, 224, 253);
      Style.PanelStyle.DescriptionFont = new Font("Microsoft Sans Serif", 8.25f);
      Style.PanelStyle.DescriptonColor = Color.FromArgb(201, 224, 253);
      Style.PanelStyle.FadeColor = Color.RoyalBlue;
      Style.PanelStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
      Style.PanelStyle.ForeColor = Color.White;
      Style.PanelStyle.HighlightColor = Color.LightCyan;
      HeaderImage = captionIcon;
    }

    /// <summary>
    /// Sets the style of the control to the Classic Outlook layout.
    /// </summary>
    public void SetOutlookBlueStyle()
    {
      // Keeps the header image across the reset so its caption indent is reapplied to the new
      // style.
      Image captionIcon = HeaderImage;
      SetDefaultStyle();

      Style.HeaderStyle.BackColor = Color.FromArgb(194, 217, 248);
      Style.HeaderStyle.FadeColor = Color.FromArgb(102, 144, 224);
      Style.HeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
      Style.HeaderStyle.ForeColor = Color.FromArgb(0, 45, 134);
      Style.HeaderStyle.HighlightColor = Color.RoyalBlue;
      Style.PanelStyle.BackColor = Color.FromArgb(221, 236, 254);
      Style.PanelStyle.BorderColor = Color.White;
      Style.PanelStyle.DescriptionFont = new Font("Microsoft Sans Serif", 8.25f);
      Style.PanelStyle.DescriptonColor = Color.FromArgb(62, 98, 217);
      Style.PanelStyle.FadeColor = Color.FromArgb(186, 208, 241);
      Style.PanelStyle.FillStyle = FillStyle.Horizontal;
      Style.PanelStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
      Style.PanelStyle.ForeColor = Color.FromArgb(0, 61, 178);
      Style.PanelStyle.HighlightColor = Color.Navy;
      HeaderImage = captionIcon;
    }

    /// <summary>
    /// Resets the style of the control to the default layout.
    /// </summary>
    public void SetDefaultStyle()
    {
      // Replaces Style with a fresh TaskPanelStyle. It carries over the panel text indent, which
      // item images may have widened, and the header image, whose assignment recomputes the
      // caption indent.
      Image captionIcon = HeaderImage;
      int offset = Style.PanelStyle.TextIndent;
      Style = new TaskPanelStyle();
      Style.PanelStyle.TextIndent = offset;
      HeaderImage = captionIcon;
    }

    #endregion

  }

}
