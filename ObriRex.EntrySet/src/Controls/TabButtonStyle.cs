/*
 * Holds the colors and fill style for a tab page button and raises an internal Invalidate event
 * after any property set so the owner can repaint. The constructor sets the defaults to a brown
 * back color, white fade and fore colors, and flat fill. The ShouldSerialize methods and the
 * DefaultValue attribute compare against these same values, so changing a default means changing
 * both places.
 */
using System;
using System.ComponentModel;

using System.Drawing;

using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls
{
 [Serializable, ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(TabButtonStyleConverter))]
 public class TabButtonStyle : IDisposable
 {
  private Color m_BackColor;
  private Color m_FadeColor;
  private FillStyle m_FillStyle;
  private Color m_ForeColor;

  public TabButtonStyle()
  {
   m_BackColor = Color.Brown;
   m_FadeColor = Color.White;
   m_FillStyle = FillStyle.Flat;
   m_ForeColor = Color.White;
  }

  ~TabButtonStyle()
  {
   Dispose();
   GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Raised after every setter, even when the new value equals the old one.
  /// </summary>
  internal event EventHandler Invalidate;

  private void OnInvalidate()
  {
   if (Invalidate != null)
   {
    Invalidate(this, EventArgs.Empty);
   }
  }

  /// <summary>
  /// Returns an empty string instead of the type name, so any text built from ToString shows
  /// nothing.
  /// </summary>
  public override string ToString()
  {
   return string.Empty;
  }

  [Description("Gets or sets the back color of the control's page button.")]
  [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public Color BackColor
  {
   get { return m_BackColor; }
   set
   {
    m_BackColor = value;
    OnInvalidate();
   }
  }

  /// <summary>
  /// Serialized only when it differs from the constructor default; for example Color.Red is written
  /// to designer code, Color.Brown is not.
  /// </summary>
  private bool ShouldSerializeBackColor()
  {
   return (m_BackColor != Color.Brown);
  }

  [Description("Gets or sets the fade color of the control's page button.")]
  [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public Color FadeColor
  {
   get { return m_FadeColor; }
   set
   {
    m_FadeColor = value;
    OnInvalidate();
   }
  }

  private bool ShouldSerializeFadeColor()
  {
   return (m_FadeColor != Color.White);
  }

  /// <summary>
  /// DefaultValue does for FillStyle what the ShouldSerialize methods do for the colors, and must
  /// match the Flat set in the constructor.
  /// </summary>
  [DefaultValue(FillStyle.Flat)]
  [Description("Gets or sets the fill style of the control's page button.")]
  [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public FillStyle FillStyle
  {
   get { return m_FillStyle; }
   set
   {
    m_FillStyle = value;
    OnInvalidate();
   }
  }

  [Description("Gets or sets the fore color of the control's page button.")]
  [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public Color ForeColor
  {
   get { return m_ForeColor; }
   set
   {
    m_ForeColor = value;
    OnInvalidate();
   }
  }

  private bool ShouldSerializeForeColor()
  {
   return (m_ForeColor != Color.White);
  }

  public void Dispose()
  {
  }
 }
}
