/*
 * Holds the look of a rich edit box: its border, background fill, text colour, font, shadow,
 * theme, search-highlight rectangle and selection area. Every property setter stores the value and
 * then raises an internal event. Theme raises InvalidateShape and every other setter raises
 * Invalidate, so the owner can repaint or rebuild. The designer uses DefaultValue attributes and
 * ShouldSerialize methods, compared against the values set by field initializers and the
 * constructor, to decide which settings to write out. ApplyStyle copies settings from another
 * instance through those setters. The converter lets the property grid expand the style and lets
 * generated code recreate it with the parameterless constructor.
 */
using System;
using System.ComponentModel;
using ObriRex.EntrySet;
using System.Drawing.Design;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Controls {
  /// <summary>
  /// The TypeConverter attribute links the class to the converter below. ToolboxItem(false) and
  /// DesignTimeVisible(false) keep the style from showing up as a component of its own.
  /// </summary>
  [Serializable,
  TypeConverter(typeof(RichEditBoxStyleConverter)),
  ToolboxItem(false),
  DesignTimeVisible(false)]
  public class RichEditBoxStyle {

    /// <summary>
    /// The expandable converter gets its display text from ToString, so returning an empty string
    /// leaves the collapsed grid cell blank instead of showing the type name.
    /// </summary>
    public override string ToString() {
      return string.Empty;
    }

    /// <summary>
    /// Both events start out null, and the setters check for that before raising them. Setters
    /// never compare old and new values, so assigning the current value again still raises the
    /// event.
    /// </summary>
    internal event EventHandler Invalidate = null;
    internal event EventHandler InvalidateShape = null;


    /// <summary>
    /// These defaults must stay equal to the values that the ShouldSerialize methods compare
    /// against, or the designer will write out unchanged values. For example, DarkGray here matches
    /// ShouldSerializeBorderColor. Highlight colours that already have initializers are simply
    /// assigned the same values again.
    /// </summary>
    public RichEditBoxStyle() {
      m_BorderColor = Color.DarkGray;
      m_BorderStyle = BorderStyle.Solid;
      m_Theme = Theme.Vista;
      m_BackColor = Color.WhiteSmoke;
      m_FadeColor = Color.White;
      m_FillStyle = FillStyle.VerticalFading;
      m_ForeColor = Color.Black;
      m_HighlightColor = Color.Yellow;
      m_HighlightFadeColor = Color.White;
      m_HighlightFillStyle = FillStyle.Flat;
    }

    /// <summary>
    /// DefaultValue(Shadow.None) matches the field initializer, so the designer writes Shadow only
    /// when it differs from None.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the shadow."),
    DefaultValue(Shadow.None)]
    public Shadow Shadow {
      get {
        return (m_Shadow);
      }

      set {
        m_Shadow = value;

        // This null check is needed because invoking an event that has no subscribers would throw
        // a NullReferenceException.
        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }

    Shadow m_Shadow = Shadow.None;

    /// <summary>
    /// The setter accepts any Font, including null, without checking it.
    /// </summary>
    public Font Font {
      get {
        return (m_Font);
      }

      set {
        m_Font = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }


    /// <summary>
    /// Each instance creates its own font, using the generic sans-serif family at 8.25 in the Font
    /// constructor's default unit of points.
    /// </summary>
    Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);

    [DefaultValue(BorderStyle.Solid), Description("Gets or sets the boder style of the control.")]
    public BorderStyle BorderStyle {
      get {
        return (m_BorderStyle);
      }

      set {
        m_BorderStyle = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }

    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)),
    Description("Gets or sets the boder color of the control.")]
    public Color BorderColor {
      get {
        return (m_BorderColor);
      }

      set {
        m_BorderColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// The designer finds this method by its name pattern. It returns true only when the colour
    /// differs from the DarkGray set in the constructor.
    /// </summary>
    bool ShouldSerializeBorderColor() {
      return (this.m_BorderColor != Color.DarkGray);
    }

    /// <summary>
    /// Unlike every other setter, this one raises InvalidateShape, so subscribers can handle a
    /// theme change separately from plain colour or style changes.
    /// </summary>
    [Description("Gets or sets the themeof the control."),
    DefaultValue(Theme.Vista)]
    public Theme Theme {
      get {
        return (m_Theme);
      }

      set {
        m_Theme = value;

        if (InvalidateShape != null) {
          InvalidateShape(this, EventArgs.Empty);
        }
      }
    }

    [Description("Gets or sets the back color of the control.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color BackColor {
      get {
        return (m_BackColor);
      }

      set {
        m_BackColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    bool ShouldSerializeBackColor() {
      return (this.m_BackColor != Color.WhiteSmoke);
    }


    [Description("Gets or sets the fade color of the control.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color FadeColor {
      get {
        return (m_FadeColor);
      }

      set {
        m_FadeColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// The colour is compared with Color.Equals, which looks at the colour's name state as well as
    /// its ARGB value. So this returns false only for a colour made the same way as the default.
    /// </summary>
    bool ShouldSerializeFadeColor() {
      return (this.m_FadeColor != Color.White);

    }

    [Description("Gets or sets the foreground color of the control.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color ForeColor {
      get {
        return (m_ForeColor);
      }

      set {
        m_ForeColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    bool ShouldSerializeForeColor() {
      return (this.m_ForeColor != Color.Black);
    }

    /// <summary>
    /// FillStyleEditor provides the designer's drop-down editor for this value. The constructor
    /// sets VerticalFading, which keeps it in step with the DefaultValue attribute.
    /// </summary>
    [DefaultValue(FillStyle.VerticalFading), Description("Gets or sets the FillStyle of the control.")]
    [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
    public FillStyle FillStyle {
      get {
        return (m_FillStyle);
      }

      set {
        m_FillStyle = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// The five Highlight properties style the rectangle drawn around text found by
    /// HighlightStringAll. Each one still raises Invalidate like the others.
    /// </summary>
    [Description("Gets or sets the color of highlighted text in search function HighlightStringAll.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color HighlightColor {
      get {
        return (m_HighlightColor);
      }

      set {
        m_HighlightColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    private bool ShouldSerializeHighlightColor() {
      return (m_HighlightColor != Color.Yellow);
    }

    [Description("Gets or sets the color of highlighted text fade in search function HighlightStringAll.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color HighlightFadeColor {
      get {
        return (m_HighlightFadeColor);
      }

      set {
        m_HighlightFadeColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    bool ShouldSerializeHighlightFadeColor() {
      return (this.m_HighlightFadeColor != Color.White);
    }

    [Description("Gets or sets the border color of the highlight rectabgle for search function HighlightStringAll.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color HighlightBorderColor {
      get {
        return (m_HighlightBorderColor);
      }

      set {
        m_HighlightBorderColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// DarkCyan matches the initializer of m_HighlightBorderColor, and this method is the only
    /// check the designer has for this property.
    /// </summary>
    bool ShouldSerializeHighlightBorderColor() {
      return (this.m_HighlightBorderColor != Color.DarkCyan);
    }

    /// <summary>
    /// DefaultValue(Solid) matches the initializer of m_HighlightBorderStyle.
    /// </summary>
    [DefaultValue(BorderStyle.Solid), Description("Gets or sets the border style of the highlight rectangle for search function HighlightStringAll.")]
    public BorderStyle HighlightBorderStyle {
      get {
        return (m_HighlightBorderStyle);
      }

      set {
        m_HighlightBorderStyle = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }


    /// <summary>
    /// The field behind this property has no initializer; the constructor sets it to Flat to match
    /// this DefaultValue.
    /// </summary>
    [DefaultValue(FillStyle.Flat), Description("Gets or sets the fillstyle of highlighted text in search function HighlightStringAll.")]
    [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
    public FillStyle HighlightFillStyle {
      get {
        return (m_HighlightFillStyle);
      }

      set {
        m_HighlightFillStyle = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }

    [Description("Gets or sets the color of the selection area.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectColor {
      get {
        return (m_SelectColor);
      }

      set {
        m_SelectColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    private bool ShouldSerializeSelectColor() {
      return (m_SelectColor != Color.Navy);
    }

    [Description("Gets or sets the fore color of the selection area.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectForeColor {
      get {
        return (m_SelectForeColor);
      }

      set {
        m_SelectForeColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    private bool ShouldSerializeSelectForeColor() {
      return (m_SelectForeColor != Color.White);
    }

    [Description("Gets or sets the fade color of the selection area.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color SelectFadeColor {
      get {
        return (m_SelectFadeColor);
      }

      set {
        m_SelectFadeColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Color.FromArgb(105, 105, 206) builds an unnamed colour. A fresh FromArgb call with the same
    /// components compares equal to it, and that is how the initializer and this check agree.
    /// </summary>
    private bool ShouldSerializeSelectFadeColor() {
      return (m_SelectFadeColor != Color.FromArgb(105, 105, 206));
    }

    /// <summary>
    /// DefaultValue(HorizontalFading) matches the initializer of m_SelectFillStyle.
    /// </summary>
    [Description("Gets or sets the selection area fill style."), DefaultValue(FillStyle.HorizontalFading)]
    public FillStyle SelectFillStyle {
      get {
        return (m_SelectFillStyle);
      }

      set {
        m_SelectFillStyle = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }


    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)),
    Description("Gets or sets the selection area border color")]
    public Color SelectBorderColor {
      get {
        return (m_SelectBorderColor);
      }

      set {
        m_SelectBorderColor = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }
    private bool ShouldSerializeSelectBorderColor() {
      return (m_SelectBorderColor != Color.DarkBlue);
    }

    [DefaultValue(BorderStyle.None), Description("Gets or sets the selection area border style.")]
    public BorderStyle SelectBorderStyle {
      get {
        return (m_SelectBorderStyle);
      }

      set {
        m_SelectBorderStyle = value;

        if (Invalidate != null) {
          Invalidate(this, EventArgs.Empty);
        }
      }
    }


    /// <summary>
    /// These fields have no initializers; the constructor assigns each of them.
    /// </summary>
    Theme m_Theme;
    BorderStyle m_BorderStyle;
    Color m_BorderColor;
    Color m_BackColor;
    Color m_FadeColor;
    FillStyle m_FillStyle;
    Color m_ForeColor;

    Color m_HighlightColor = Color.Yellow;
    Color m_HighlightFadeColor = Color.White;
    Color m_HighlightBorderColor = Color.DarkCyan;
    BorderStyle m_HighlightBorderStyle = BorderStyle.Solid;
    FillStyle m_HighlightFillStyle;


    /// <summary>
    /// The selection defaults live here rather than in the constructor. The ShouldSerialize methods
    /// for the selection colours compare against these same values.
    /// </summary>
    Color m_SelectColor = Color.Navy;
    Color m_SelectForeColor = Color.White;
    Color m_SelectFadeColor = Color.FromArgb(105, 105, 206);
    Color m_SelectBorderColor = Color.DarkBlue;
    FillStyle m_SelectFillStyle = FillStyle.HorizontalFading;
    /// <summary>
    /// This field has no initializer and the constructor never sets it, so it starts at the enum's
    /// zero value.
    /// </summary>
    BorderStyle m_SelectBorderStyle;

    /// <summary>
    /// Each value goes through its public setter, so subscribers receive one Invalidate per copied
    /// property and then a single InvalidateShape when Theme is copied last. Shadow and Font are
    /// not copied. A null style throws a NullReferenceException when BackColor is read.
    /// </summary>
    public void ApplyStyle(RichEditBoxStyle style) {
      this.BackColor = style.BackColor;
      this.BorderColor = style.BorderColor;
      this.BorderStyle = style.BorderStyle;
      this.FadeColor = style.FadeColor;
      this.FillStyle = style.FillStyle;
      this.ForeColor = style.ForeColor;
      this.HighlightBorderColor = style.HighlightBorderColor;
      this.HighlightBorderStyle = style.HighlightBorderStyle;
      this.HighlightColor = style.HighlightColor;
      this.HighlightFadeColor = style.HighlightFadeColor;
      this.HighlightFillStyle = style.HighlightFillStyle;
      this.SelectBorderColor = style.SelectBorderColor;
      this.SelectBorderStyle = style.SelectBorderStyle;
      this.SelectColor = style.SelectColor;
      this.SelectFadeColor = style.SelectFadeColor;
      this.SelectFillStyle = style.SelectFillStyle;
      this.SelectForeColor = style.SelectForeColor;
      this.Theme = style.Theme;

    }



  }

  /// <summary>
  /// This converter lets the property grid expand the style's properties and lets the code
  /// serializer describe how to construct an instance.
  /// </summary>
  [DesignTimeVisible(false),
  ToolboxItem(false)]
  internal sealed class RichEditBoxStyleConverter : ExpandableObjectConverter {
    /// <summary>
    /// Adding InstanceDescriptor as a target lets the designer serializer ask this converter for
    /// constructor code. Every other target type is left to the base converter.
    /// </summary>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
      if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
        return (true);
      }

      return (base.CanConvertTo(context, destinationType));
    }


    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
      Type destinationType) {
      // The match is made on the exact full type name, so a subclass instance falls through to the
      // base converter. A null value would throw at GetType before that point.
      if (destinationType != typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Controls.RichEditBoxStyle") {
        return (base.ConvertTo(context, culture, value, destinationType));
      }
      // The descriptor names the parameterless constructor with no arguments. Passing isComplete
      // false tells the serializer that construction alone does not restore the state, so it also
      // writes assignments for the properties that need serializing.
      return (new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(RichEditBoxStyle).GetConstructor(Type.EmptyTypes), null, false));
    }
  }


}
