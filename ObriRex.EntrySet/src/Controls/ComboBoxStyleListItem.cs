using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
  /// <summary>
  /// Implements an item that is displayed in a corresponding StyleListComboBox
  /// </summary>
  [Serializable, ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(ComboBoxStyleListItemConverter))]
  public class ComboBoxStyleListItem : IDisposable
  {
    #region declarations
    private Font m_Font;
    private Color m_ForeColor;
    private Color m_SelectionBorderColor;
    private BorderStyle m_SelectionBorderStyle;
    private Color m_SelectionForeColor;
    private Color m_SelectionBackColor;
    private Color m_SelectionFadeColor;
    private FillStyle m_SelectionFillStyle;
    private Shape m_SelectionShape;
    #endregion

    #region construction
		/// <summary>
		/// Each default set here must stay equal to the value its ShouldSerialize method or
		/// DefaultValue attribute compares against, or the designer will write unchanged values
		/// into generated code.
		/// </summary>
		public ComboBoxStyleListItem()
    {
      this.m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
      this.m_ForeColor = Color.Black;

      this.m_SelectionBorderColor = Color.LightSkyBlue;
      this.m_SelectionBorderStyle = BorderStyle.Solid;
      this.m_SelectionForeColor = Color.Black;
      this.m_SelectionBackColor = Color.LightSkyBlue;
      this.m_SelectionFadeColor = Color.White;
      this.m_SelectionFillStyle = FillStyle.VistaFading;
      this.m_SelectionShape = Shape.Classic;

    }
    /// <summary>
    /// The finalizer only drops the font reference through Dispose; the font itself is not disposed
    /// here, so whoever supplies a font keeps ownership of it.
    /// </summary>
    ~ComboBoxStyleListItem()
    {
      this.Dispose();
      GC.SuppressFinalize(this);
    }
    #endregion construction

    #region Overriden methods
		/// <summary>
		/// An empty string keeps a property grid or list from showing the type name for this item.
		/// </summary>
		public override string ToString()
    {
      return string.Empty;
    }
    #endregion

    #region events
    /// <summary>
    /// Raised after every property change so the owning list can redraw; with no subscriber a
    /// change only updates the field.
    /// </summary>
    internal event EventHandler Invalidate;
    #endregion events

    #region public properties
    /// <summary>
    /// Gets or sets the font of the item.
    /// </summary>
		[Description("Gets or sets the font of the item.")]
    public Font Font
    {
      get
      {
        return this.m_Font;
      }
      set
      {
        // A null font is accepted; ShouldSerializeFont then reports false, so null is never
        // written by the designer.
        this.m_Font = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Used internally to find out when the default font is not used.
    /// </summary>
    /// <returns></returns>
    private bool ShouldSerializeFont()
    {
      if(this.m_Font == null)
      {
        return false;
      }
      else if (this.m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
         this.m_Font.Size != 8.25 || this.m_Font.Style != FontStyle.Regular)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Gets or sets the fore color of the item.
    /// </summary>
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the fore color of the item.")]
    public Color ForeColor
    {
      get
      {
        return this.m_ForeColor;
      }
      set
      {
        this.m_ForeColor = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Used internally to find out when the default color is not used.
    /// </summary>
    /// <returns></returns>
    private bool ShouldSerializeForeColor()
    {
      return (this.m_ForeColor != Color.Black);
    }

    /// <summary>
    /// Gets or sets the selection border color.
    /// </summary>
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the selection border color.")]
    public Color SelectionBorderColor
    {
      get
      {
        return this.m_SelectionBorderColor;
      }
      set
      {
        this.m_SelectionBorderColor = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Used internally to find out when the default color is not used.
    /// </summary>
    /// <returns></returns>
    private bool ShouldSerializeSelectionBorderColor()
    {
      // Colour equality here also compares how the colour was named, so a colour built from the
      // same ARGB value as LightSkyBlue still counts as changed and is serialized.
      return (this.m_SelectionBorderColor != Color.LightSkyBlue);
    }
    
    /// <summary>
    /// Gets or sets the selection border style.
    /// </summary>
		[ Description("Gets or sets the selection border style.")]
    [DefaultValue(BorderStyle.Solid)] 
    public BorderStyle SelectionBorderStyle
    {
      get
      {
        return this.m_SelectionBorderStyle;
      }
      set
      {
        this.m_SelectionBorderStyle = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Gets or sets the selection fore color.
    /// </summary>
    [Description("Gets or sets the selection fore color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectionForeColor
    {
      get
      {
        return this.m_SelectionForeColor;
      }
      set
      {
        this.m_SelectionForeColor = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Used internally to find out when the default color is not used.
    /// </summary>
    /// <returns></returns>
    private bool ShouldSerializeSelectionForeColor()
    {
      return (this.m_SelectionForeColor != Color.Black);
    }

    /// <summary>
    /// Gets or sets the selection back color.
    /// </summary>
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the selection back color.")]
    public Color SelectionBackColor
    {
      get
      {
        return this.m_SelectionBackColor;
      }
      set
      {
        this.m_SelectionBackColor = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Used internally to find out when the default color is not used.
    /// </summary>
    /// <returns></returns>
    private bool ShouldSerializeSelectionBackColor()
    {
      return (this.m_SelectionBackColor != Color.LightSkyBlue);
    }
    
    /// <summary>
    /// Gets or sets the selection fade color.
    /// </summary>
		[ Description("Gets or sets the selection fade color.")]
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectionFadeColor
    {
      get
      {
        return this.m_SelectionFadeColor;
      }
      set
      {
        this.m_SelectionFadeColor = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Used internally to find out when the default color is not used.
    /// </summary>
    /// <returns></returns>
    private bool ShouldSerializeSelectionFadeColor()
    {
      return (this.m_SelectionFadeColor != Color.White);
    }

    /// <summary>
    /// Gets or sets the selection fill style.
    /// </summary>
		[ Description("Gets or sets the selection fill style.")]
    [Editor(typeof(FillStyleEditor), typeof(UITypeEditor)), DefaultValue(FillStyle.VistaFading)]
    public FillStyle SelectionFillStyle
    {
      get
      {
        return this.m_SelectionFillStyle;
      }
      set
      {
        this.m_SelectionFillStyle = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Gets or sets the selection shape.
    /// </summary>
		[ Description("Gets or sets the selection shape.")]
    [DefaultValue(Shape.Classic)]
    public Shape SelectionShape
    {
      get
      {
        return this.m_SelectionShape;
      }
      set
      {
        this.m_SelectionShape = value;

        if(this.Invalidate != null)
        {
          this.Invalidate(this, EventArgs.Empty);
        }
      }
    }

    #endregion

    #region public methods
    /// <summary>
    /// Dispose clears the font reference and nothing else, so later reads of Font return null.
    /// </summary>
    public void Dispose()
    {
      this.m_Font = null;
    }
    #endregion
  }
}
