/*
 * Holds the appearance settings of a rich list box item: font, text color, selection border,
 * colors, fill style and shape, and hot-track color. It raises the internal Invalidate event each
 * time any of them is set, so an owner can redraw. Each default set in the constructor is repeated
 * by a private ShouldSerialize method or a DefaultValue attribute, so the designer writes only
 * changed values. The converter below shows the style as an expandable property-grid entry and has
 * code serialization create it through the parameterless constructor before setting the changed
 * properties.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
  /// <summary>
  /// The converter provides both the expandable property-grid view and the InstanceDescriptor used
  /// when the designer generates code.
  /// </summary>
  [Serializable, 
    TypeConverter(typeof(RichListBoxItemStyleConverter)),
    ToolboxItem(false),
    DesignTimeVisible(false)]
  public class RichListBoxItemStyle
  {
    private Font m_Font;
    private Color m_ForeColor;
    private Color m_SelectionBorderColor;
    private BorderStyle m_SelectionBorderStyle;
    private Color m_SelectionForeColor;
    private Color m_SelectionBackColor;
    private Color m_SelectionFadeColor;
    private FillStyle m_SelectionFillStyle;
    private Shape m_SelectionShape;
    private Color m_HotTrackBackColor;

    /// <summary>
    /// These defaults must match the ShouldSerialize comparisons and the DefaultValue attributes;
    /// otherwise the designer could omit a changed value that then reloads as the constructor's
    /// value, or write one that never changed.
    /// </summary>
    public RichListBoxItemStyle()
    {
      m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
      m_ForeColor = Color.Black;
      m_SelectionBorderColor = Color.LightSkyBlue;
      m_SelectionBorderStyle = BorderStyle.Solid;
      m_SelectionForeColor = Color.Black;
      m_SelectionBackColor = Color.LightSkyBlue;
      m_SelectionFadeColor = Color.White;
      m_SelectionFillStyle = FillStyle.VistaFading;
      m_SelectionShape = Shape.Classic;
      m_HotTrackBackColor = Color.LightGray;
    }
    /// <summary>
    /// An empty string keeps the text conversion of the style blank, so only the expanded
    /// sub-properties carry values.
    /// </summary>
    public override string ToString()
    {
      return String.Empty;
    }

    /// <summary>
    /// Not serialized, so subscribed handlers are not stored along with the style's values.
    /// </summary>
    [NonSerialized]
    private EventHandler InvalidateEvent;
    /// <summary>
    /// The accessors combine handlers into, and remove them from, the private delegate; removing a
    /// handler that was never added leaves the list unchanged.
    /// </summary>
    internal event 
      EventHandler Invalidate
    {
      add
      { 
        InvalidateEvent = (EventHandler)System.Delegate.Combine( InvalidateEvent, value); 
      }
      remove
      {
        InvalidateEvent = (EventHandler)System.Delegate.Remove( InvalidateEvent, value); 
      }
    }

    [Description("Gets or sets the font of the item.")]
    public Font Font
    {
      get { return m_Font; }
      // Fires on every assignment, even when the new font equals the old one or is null.
      set { m_Font = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// A font is written only when its family name, size or style differs from the constructor's
    /// default. For example, the default family at 9 points gives true because 9 differs from 8.25.
    /// A null font is never written.
    /// </summary>
    private bool ShouldSerializeFont()
    {
      if (m_Font == null)
        return false;

      if (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name
        ||
        m_Font.Size != 8.25f
        ||
        m_Font.Style != FontStyle.Regular)
        return true;

      return false;
    }

    [Description("Gets or sets the fore color of the item.")]
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color ForeColor
    {
      get { return m_ForeColor; }
      set { m_ForeColor = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }
    /// <summary>
    /// Color equality also compares the name state, so a color built with Color.FromArgb(255, 0, 0,
    /// 0) is not equal to Color.Black and is still written.
    /// </summary>
    private bool ShouldSerializeForeColor()
    {
      return ForeColor != Color.Black;
    }

    [Description("Gets or sets the selection border color.")]
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectionBorderColor
    {
      get { return m_SelectionBorderColor;}
      set { m_SelectionBorderColor = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }
    private bool ShouldSerializeSelectionBorderColor()
    {
      return SelectionBorderColor != Color.LightSkyBlue;
    }

    /// <summary>
    /// This property has no ShouldSerialize method; the DefaultValue attribute tells the designer
    /// that Solid needs no code and lets Reset restore it.
    /// </summary>
    [Description("Gets or sets the selection border style.")]
    [DefaultValue(BorderStyle.Solid)]
    public BorderStyle SelectionBorderStyle
    {
      get { return m_SelectionBorderStyle; }
      set { m_SelectionBorderStyle = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }

    [Description("Gets or sets the selection fore color.")]
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectionForeColor
    {
      get { return m_SelectionForeColor; }
      set { m_SelectionForeColor = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }
    private bool ShouldSerializeSelectionForeColor()
    {
      return SelectionForeColor != Color.Black;
    }

    [Description("Gets or sets the selection back color.")]
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectionBackColor
    {
      get { return m_SelectionBackColor;}
      set { m_SelectionBackColor = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }
    private bool ShouldSerializeSelectionBackColor()
    {
      return SelectionBackColor != Color.LightSkyBlue;
    }

    [Description("Gets or sets the selection fade color.")]
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectionFadeColor
    {
      get { return m_SelectionFadeColor; }
      set { m_SelectionFadeColor = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }
    private bool ShouldSerializeSelectionFadeColor()
    {
      return SelectionFadeColor != Color.White;
    }

    [Description("Gets or sets the color of hot track.")]
    [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
    public Color HotTrackBackColor
    {
      get { return m_HotTrackBackColor;}
      set { m_HotTrackBackColor = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    }
    private bool ShouldSerializeHotTrackBackColor()
    {
      return HotTrackBackColor != Color.LightGray;
    }

    [Description("Gets or sets the selection fill style.")]
    [DefaultValue(FillStyle.VistaFading),
      Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
    public FillStyle SelectionFillStyle
    {
      get { return m_SelectionFillStyle; }
      set
      {
        m_SelectionFillStyle = value;
        if (InvalidateEvent != null)
          InvalidateEvent(this, EventArgs.Empty);
      }
    }

    [Description("Gets or sets the selection shape.")]
    [DefaultValue(Shape.Classic)]
    public Shape SelectionShape
    {
      get { return m_SelectionShape; }
      set { m_SelectionShape = value;
      if (InvalidateEvent != null)
        InvalidateEvent(this, EventArgs.Empty);
      }
    } 
  }

  [ToolboxItem(false),
    DesignTimeVisible(false)]
  internal sealed class RichListBoxItemStyleConverter : ExpandableObjectConverter
  {
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(InstanceDescriptor))
        return true;
      return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, 
      System.Globalization.CultureInfo culture, 
      object value, Type destinationType)
    {
      // The type name is matched exactly, so a subclass of RichListBoxItemStyle falls through to
      // the base conversion.
      if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName==
        "ObriRex.EntrySet.Controls.RichListBoxItemStyle")
        return new InstanceDescriptor(
          typeof(RichListBoxItemStyle).GetConstructor(System.Type.EmptyTypes),
          null, false);

      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
