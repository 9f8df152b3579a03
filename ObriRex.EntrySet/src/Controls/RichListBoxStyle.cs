/*
 * RichListBoxStyle holds a list box's appearance settings and raises its internal Invalidate event
 * whenever any of them is set, and whenever the nested item style raises its own Invalidate. An
 * owner therefore listens to one event to learn of every change. The ShouldSerialize methods let
 * designer serialization skip colors left at their constructor defaults. The TypeConverter
 * attribute ties the class to RichListBoxStyleConverter, which describes an instance by its
 * parameterless constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Common;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls {
	/// <summary>
	/// Encapsulates style and behavioral aspects of the list box.
	/// </summary>
	[TypeConverter(typeof(RichListBoxStyleConverter))]
  [ToolboxItem(false)]
  [Serializable]
  [DesignTimeVisible(false)]
  public class RichListBoxStyle
  {
    private Theme m_Theme;
    private BorderStyle m_BorderStyle;
    private FillStyle m_FillStyle;
    private Color m_BorderColor;
    private Color m_BackColor;
    private Color m_FadeColor;
    /// <summary>
    /// LightGray is also the value ShouldSerializeAlternateItemBackColor compares against, so the
    /// two must change together.
    /// </summary>
    private Color m_AlternateItemBackColor = Color.LightGray;
    private Shadow m_Shadow = Shadow.None;

    /// <summary>
    /// The style object whose own Invalidate is forwarded; a null is accepted through ItemStyle,
    /// and then no item changes are forwarded.
    /// </summary>
    private RichListBoxItemStyle m_ItemStyle;

    private bool m_AlternateItems;

    /// <summary>
    /// The defaults set here must match the DefaultValue attributes and ShouldSerialize comparisons
    /// below: Theme.Vista, Solid border, Flat fill, DarkGray border color, and White back and fade
    /// colors.
    /// </summary>
    public RichListBoxStyle()
    {
      m_ItemStyle = new RichListBoxItemStyle();
      // Subscribing here means an item-level change reaches listeners of this object without them
      // knowing the item style exists.
      m_ItemStyle.Invalidate += new EventHandler(OnInvalidate);

      m_Theme = Theme.Vista;
      m_BorderColor = Color.DarkGray;
      m_FillStyle = FillStyle.Flat;
      m_BorderStyle = BorderStyle.Solid;
      m_BackColor = Color.White;
      m_FadeColor = Color.White;
    }

    /// <summary>
    /// An empty string keeps the collapsed property grid row blank instead of showing the type
    /// name.
    /// </summary>
    public override string ToString() {
      return string.Empty;
    }

    /// <summary>
    /// With no subscriber, every setter below only stores its value.
    /// </summary>
    internal event EventHandler Invalidate;

    /// <summary>
    /// Re-raises with this object as the sender and empty args, so listeners never see the item
    /// style as the sender.
    /// </summary>
    private void OnInvalidate(object sender, EventArgs e) {
      if (Invalidate != null)
        Invalidate(this, EventArgs.Empty);
    }

    /// <summary>
    /// Gets or sets the shadow.
    /// </summary>
    [Description("Gets or sets the shadow."), DefaultValue(Shadow.None), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Shadow Shadow {
      get { return m_Shadow; }
      set {
        // Each setter raises Invalidate on every assignment, even when the new value equals the
        // old one.
        m_Shadow = value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Gets or sets whether alternate items have background painted in different color.
    /// </summary>
    [Description("Gets or sets whether alternate items have background painted in different color."), DefaultValue(false), Category("Appearance")]
    public bool AlternateItems {
      get { return m_AlternateItems; }
      set {
        m_AlternateItems = value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Gets or sets the back color for alternate items.
    /// </summary>
    [Description("Gets or sets the back color for alternate items."), Category("Appearance")]
    public Color AlternateItemBackColor {
      get { return m_AlternateItemBackColor; }
      set {
        m_AlternateItemBackColor = value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Serialization writes the color only when it differs from LightGray; assigning LightGray
    /// writes nothing.
    /// </summary>
    private bool ShouldSerializeAlternateItemBackColor() {
      return m_AlternateItemBackColor != Color.LightGray;
    }
#region Color and Fill
    /// <summary>
		/// Gets or sets the theme.
		/// </summary>
    [Description("Gets or sets the theme."), DefaultValue(Theme.Vista)]
    public Theme Theme {
			get {
				return m_Theme;
			}
			set {
				m_Theme=value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
		}

    /// <summary>
    /// Gets or sets the style of the border.
    /// </summary>
    [Description("Gets or sets the style of the border."), DefaultValue(BorderStyle.Solid)]
    public BorderStyle BorderStyle {
      get {
	      return m_BorderStyle;
      }
      set {
	      m_BorderStyle=value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Gets or sets the fill style.
    /// </summary>
    [Description("Gets or sets the fill style."), DefaultValue(FillStyle.Flat)]
    [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public FillStyle FillStyle {
      get {
	      return m_FillStyle;
      }
      set {
	      m_FillStyle=value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Gets or sets the back color.
    /// </summary>
    [Description("Gets or sets the back color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color BackColor {
      get {
        return m_BackColor;
      }
      set {
	      m_BackColor = value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Paired with the White default from the constructor; BackColor has no DefaultValue attribute,
    /// so this method decides serialization.
    /// </summary>
    private bool ShouldSerializeBackColor() {
	    return m_BackColor!=Color.White;
    }

    /// <summary>
    /// Gets or sets the fade color.
    /// </summary>
    [Description("Gets or sets the fade color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color FadeColor {
      get {
        return m_FadeColor;
      }
      set {
	      m_FadeColor = value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Same rule as BackColor: FadeColor is written only when it is not White.
    /// </summary>
    private bool ShouldSerializeFadeColor() {
	    return m_FadeColor!=Color.White;
    }

    /// <summary>
    /// Gets or sets the border color.
    /// </summary>
    [Description("Gets or sets the border color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color BorderColor {
	    set {
		    m_BorderColor=value;
        if (Invalidate != null)
          Invalidate(this, EventArgs.Empty);
	    }
	    get {
		    return m_BorderColor;
	    }
    }

    /// <summary>
    /// BorderColor is written only when it differs from the DarkGray set in the constructor.
    /// </summary>
    private bool ShouldSerializeBorderColor() {
      return m_BorderColor != Color.DarkGray;
    }
#endregion

    /// <summary>
    /// Gets or sets the style of the item in the list.
    /// </summary>
    [Description("Gets or sets the style of the item in the list.")]
    public RichListBoxItemStyle ItemStyle {
			get {
				return m_ItemStyle;
			}
			set {
				// The old style is unhooked first so a replaced style stops raising this object's
				// Invalidate; removal with a new delegate works because delegates with the same
				// target and method compare equal.
				if(m_ItemStyle != null)
					m_ItemStyle.Invalidate-=new EventHandler(OnInvalidate);
				m_ItemStyle=value;
				if(m_ItemStyle!=null)
					m_ItemStyle.Invalidate+=new EventHandler(OnInvalidate);

				// Raised after the swap, so listeners reading ItemStyle already get the new value.
				if(Invalidate!=null)
					Invalidate(this, EventArgs.Empty);
			}
		}
	}
}
