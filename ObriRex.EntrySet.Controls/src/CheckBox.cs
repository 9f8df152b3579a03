/*
 * Holds the appearance settings for a custom check box: the check mark's colors, the label's
 * colors, border, fill, fade and font, and the indents and theme that tie them together.
 * CheckBoxStyle owns one CheckSignStyle and one CheckBoxLabelStyle. Once SetParent is called, it
 * hands the same owning control to both. From then on each property setter calls that control's
 * Invalidate, so a change made in code or in the designer is repainted. Defaults are set in
 * constructors or field initializers and are mirrored by ShouldSerialize methods or DefaultValue
 * attributes, so the designer writes out only values that differ from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
  #region CheckSignStyleConverter
  #endregion CheckSignStyleConverter

	/// <summary>
	/// Colors of the check mark. It is kept out of the toolbox and off the design surface, so it
	/// appears only as a nested property of its owner.
	/// </summary>
	[Serializable]
  [TypeConverterAttribute(typeof(CheckSignStyleConverter))]
  [ToolboxItem(false)]
  [DesignTimeVisibleAttribute(false)]
	public class CheckSignStyle
  {
    #region Class Local Variables
    private Color m_CheckBackColor;
    private Color m_CheckBorderColor;
    private Color m_CheckForeColor;
    /// <summary>
    /// Control to repaint when a color changes. It stays null until SetParent is called, and while
    /// it is null the setters only store the value.
    /// </summary>
    private Control m_Parent = null;
    #endregion Class Local Variables

    #region Constructors
    /// <summary>
    /// These three colors must stay equal to the ones tested in the ShouldSerialize methods below,
    /// or the designer will persist defaults or omit changed values.
    /// </summary>
    public CheckSignStyle()
		{
      m_CheckBackColor = Color.CornflowerBlue;
      m_CheckBorderColor = Color.RoyalBlue;
      m_CheckForeColor = Color.Green;
		}
    #endregion Constructors

    /// <summary>
    /// Returns an empty string instead of the type name that object.ToString would give.
    /// </summary>
    public override string ToString()
    {
      return String.Empty;
    }

    #region Local Routines
    /// <summary>
    /// Copies the three colors from another style without invalidating the parent, so the caller
    /// must repaint if that is needed. A null style throws NullReferenceException, and this
    /// instance's parent is left as it was.
    /// </summary>
    internal void Apply(CheckSignStyle style)
    {
      m_CheckBackColor = style.BackColor;
      m_CheckBorderColor = style.BorderColor;
      m_CheckForeColor = style.ForeColor;

    }

    /// <summary>
    /// Only stores the reference and does not trigger a repaint.
    /// </summary>
    internal void SetParent(Control Parent)
    {
      m_Parent = Parent;
    }
    #endregion Local Routines

    #region Class Properties
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the back color of the check.")]
    public Color BackColor
    {
      get { return m_CheckBackColor; }
      // Invalidates on every assignment, even when the new value equals the old one.
      set
      {
        m_CheckBackColor = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    /// <summary>
    /// The designer's serializer finds this method by its name pattern. Returning false, as for the
    /// default CornflowerBlue, keeps BackColor out of generated code.
    /// </summary>
    private bool ShouldSerializeBackColor()
    {
      return (m_CheckBackColor != Color.CornflowerBlue);
    }

    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the color of the border.")]    
    public Color BorderColor
    {
      get { return m_CheckBorderColor; }
      set
      {
        m_CheckBorderColor = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    /// <summary>
    /// False only for RoyalBlue, matching the constructor.
    /// </summary>
    private bool ShouldSerializeBorderColor()
    {
      return (m_CheckBorderColor != Color.RoyalBlue);
    }

    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the fore color of the check.")]    
    public Color ForeColor
    {
      get { return m_CheckForeColor; }
      set
      {
        m_CheckForeColor = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    /// <summary>
    /// False only for Green, matching the constructor.
    /// </summary>
    private bool ShouldSerializeForeColor()
    {
      return (m_CheckForeColor != Color.Green);
    }
    #endregion Class Properties
  }

	/// <summary>
	/// Label appearance of the check box. Like CheckSignStyle, it is visible only as a nested
	/// designer property.
	/// </summary>
	[Serializable]
  [TypeConverterAttribute(typeof(CheckBoxLabelStyleConverter))]
  [ToolboxItem(false)]
  [DesignTimeVisibleAttribute( false )]
	public class CheckBoxLabelStyle
  {
    #region Class Local Variables
    private Color m_BackColor;
    private BorderStyle m_BorderStyle = BorderStyle.None;
    private Color m_FadeColor;
    private FillStyle m_FillStyle = FillStyle.None;
    private Font m_Font;
    private Color m_ForeColor;
    private Color m_BorderColor;
    /// <summary>
    /// Same role as in CheckSignStyle: null means setters store values without repainting.
    /// </summary>
    private Control m_Parent = null;
    #endregion Class Local Variables

    #region Constructors
    public CheckBoxLabelStyle()
		{
      m_BackColor = Color.Transparent;
      m_BorderStyle = BorderStyle.None;
      m_BorderColor = Color.Black;
      m_FadeColor = Color.White;
      m_FillStyle = FillStyle.None;
      // A new Font is created for each instance, so two label styles never share the default font
      // object.
      m_Font = new Font("Microsoft Sans Serif", 8.25f);
      m_ForeColor = SystemColors.ControlText;
    }
		#endregion Constructors

    #region Local Routines
    /// <summary>
    /// Font is copied by reference, so after Apply both styles hold the same Font object. No
    /// repaint is triggered and the parent is not changed.
    /// </summary>
    internal void Apply(CheckBoxLabelStyle style)
    {
      m_BackColor = style.BackColor;
      m_BorderStyle = style.BorderStyle;
      m_FadeColor = style.FadeColor;
      m_FillStyle = style.FillStyle;
      m_Font = style.Font;
      m_ForeColor = style.ForeColor;
      m_BorderColor = style.BorderColor;
    }

    internal void SetParent(Control Parent)
    {
      m_Parent = Parent;
    }
    #endregion Local Routines

    public override string ToString()
    {
      return String.Empty;
    }

    #region Class Properties
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the back color of the control.")]    
    public Color BackColor
    {
      get { return m_BackColor; }
      set
      {
        m_BackColor = value;

        if (m_Parent != null)
          m_Parent.Invalidate();        
      }
    }
    private bool ShouldSerializeBackColor()
    {
      // Transparent is the default, so only other colors are written out.
      return (m_BackColor != Color.Transparent);
    }

    /// <summary>
    /// DefaultValue takes the place of a ShouldSerialize method here and must stay equal to the
    /// None set in the constructor.
    /// </summary>
    [DefaultValue(BorderStyle.None)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the border style of the control.")]    
    public BorderStyle BorderStyle
    {
      get { return m_BorderStyle; }
      set
      {
        m_BorderStyle = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }

    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets fade color of the control.")]    
    public Color FadeColor
    {
      get { return m_FadeColor; }
      set
      {
        m_FadeColor = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    private bool ShouldSerializeFadeColor()
    {
      // False only for White, matching the constructor.
      return (m_FadeColor != Color.White);
    }

    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the border color of the control.")]    
    public Color BorderColor
    {
      get { return m_BorderColor; }
      set
      {
        m_BorderColor = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    private bool ShouldSerializeBorderColor()
    {
      // False only for Black, matching the constructor.
      return (m_BorderColor != Color.Black);
    }

    /// <summary>
    /// Same DefaultValue rule as BorderStyle: it must match the None assigned in the constructor.
    /// </summary>
    [DefaultValue(FillStyle.None)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the fill style of the control.")]    
    public FillStyle FillStyle
    {
      get { return m_FillStyle; }
      set
      {
        m_FillStyle = value;

        if (m_Parent != null)
          m_Parent.Invalidate();

      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the font of the control.")]    
    public Font Font
    {
      get { return m_Font; }
      set
      {
        // A null font is accepted and stored as given.
        m_Font = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    /// <summary>
    /// A null font is never serialized. Only name, size and style are compared. For example, Arial
    /// 8.25 regular returns true and Microsoft Sans Serif 9 returns true, while Microsoft Sans
    /// Serif 8.25 regular returns false even if its unit differs.
    /// </summary>
    private bool ShouldSerializeFont()
    {
      if (m_Font != null)
      {
        if (m_Font.Name != "Microsoft Sans Serif" || m_Font.Size != 8.25f || m_Font.Style != FontStyle.Regular)
          return true;
      }
      return false;
    }

    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Gets or sets the fore color of the control.")]
    public Color ForeColor
    {
      get { return m_ForeColor; }
      set
      {
        m_ForeColor = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    private bool ShouldSerializeForeColor()
    {
      // ControlText is read from SystemColors on each call rather than fixed when the object was
      // built.
      return (m_ForeColor != SystemColors.ControlText);
    }
    #endregion Class Properties
  }

  #region CheckBoxStyleConverter
  #endregion CheckBoxStyleConverter

  /// <summary>
  /// Top-level style object that combines the check and label styles with the theme and the two
  /// indents.
  /// </summary>
  [Serializable]
  [TypeConverterAttribute(typeof(CheckBoxStyleConverter))]
  [ToolboxItem(false)]
  [DesignTimeVisibleAttribute(false)]
	public class CheckBoxStyle
  {
    #region Class Local Variables
    private Control m_Parent = null;
    /// <summary>
    /// These initial values must match the DefaultValue attributes on CheckIndent, TextIndent and
    /// Theme, or the designer will misjudge what is a default.
    /// </summary>
    private int m_CheckIndent = 2;
    private int m_TextIndent = 4;
    /// <summary>
    /// Each CheckBoxStyle starts with its own nested style objects, so changing one instance's
    /// colors does not affect another.
    /// </summary>
    private CheckSignStyle m_CheckStyle = new CheckSignStyle();
    private CheckBoxLabelStyle m_LabelStyle = new CheckBoxLabelStyle();
    private CheckBoxTheme m_Theme = CheckBoxTheme.Glass;
    #endregion Class Local Variables

    #region Constructors
    public CheckBoxStyle()
		{
    }
		#endregion Constructors

    public override string ToString()
    {
      return String.Empty;
    }

    #region Local Routines
    internal void SetParent(Control Parent)
    {
      m_Parent = Parent;
      m_CheckStyle.SetParent(Parent);
      m_LabelStyle.SetParent(Parent);
    }
    #endregion Local Routines

    #region Class Properties
    [DefaultValue(CheckBoxTheme.Glass)]
    [Description("Gets or sets the theme of the control.")]    
    public CheckBoxTheme Theme
    {
      get { return m_Theme; }
      set
      {
        m_Theme = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }

    [DefaultValue(4)]
    [Description("Gets or sets the indentation of the text in the control.")]    
    public int TextIndent
    {
      get { return m_TextIndent; }
      set
      {
        // No range check is made, so negative or large values are stored as given.
        m_TextIndent = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }

    [DefaultValue(2)]
    [Description("Gets or sets the indentation of the checkbox in the control.")]    
    public int CheckIndent
    {
      get { return m_CheckIndent; }
      set
      {
        // Same rule as TextIndent: any int is stored without checks.
        m_CheckIndent = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }

    [Description("Gets or sets the style of the check of the checkbox.")]    
    public CheckSignStyle CheckStyle
    {
      get { return m_CheckStyle; }
      set
      {
        // Replaces the object instead of copying into it as Apply does. The new object's parent is
        // not set here, and a null value is stored as given.
        m_CheckStyle = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }

    [Description("Gets or sets the style of the label of the checkbox.")]    
    public CheckBoxLabelStyle LabelStyle
    {
      get { return m_LabelStyle; }
      set
      {
        m_LabelStyle = value;

        if (m_Parent != null)
          m_Parent.Invalidate();
      }
    }
    #endregion Class Properties
  }
}
