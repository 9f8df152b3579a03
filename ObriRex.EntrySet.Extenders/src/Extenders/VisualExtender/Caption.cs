/*
 * Caption holds the designer-editable settings of a caption attached to a control: text,
 * description, alignment, size, style and visibility flags. Every setter except UseStateStyles
 * raises the internal InvalidateStyle event, and the caption also relays InvalidateStyle from its
 * CaptionStyle. Turning VisibleCaption or VisibleShape on additionally raises CaptionSet or
 * ShapeSet for subscribers. The ShouldSerialize methods tell the designer which values to persist,
 * and the Style check needs Extender and Control assigned first. HyperlinkStyleSerializer, reached
 * through a lazily created single instance, writes a HyperlinkStyle as an indented ASCII XML
 * element with three attributes and parses it back.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using ObriRex.EntrySet.Extenders;
using ObriRex.EntrySet.Extenders.VisualExtender;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// Caption of the control.
	/// </summary>
	[System.Serializable][System.ComponentModel.DesignTimeVisible(false)][System.ComponentModel.TypeConverter(typeof(ObriRex.EntrySet.Extenders.VisualExtender.CaptionConverter))][System.ComponentModel.ToolboxItem(false)]
	public class Caption
	{
		#region Methods

		/// <summary>
		/// Constructs new caption.
		/// </summary>
		public Caption()
		{
			// ShouldSerializeAutoSize and ShouldSerializeSize treat true and 70 as the defaults,
			// so changing these starting values means changing those checks too.
			this.m_AutoSize = true;
			this.m_Size = 70;
			this.m_Style = new CaptionStyle();
			// This subscription relays changes made inside the style object through this caption's
			// event; the Style setter moves it when the style is replaced.
			this.m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
			this.m_Text = "Caption";
			this.m_Description = "";
			this.m_Underline = false;
			this.m_VisibleCaption = false;
			this.m_VisibleShape = false;
		}

		#endregion

		#region Internal EventHandlers and Methods

		/// <summary>
		/// OnInvalidateStyle forwards the sender it received unchanged, so events relayed from the
		/// style carry the style's sender rather than this caption.
		/// </summary>
		internal event EventHandler InvalidateStyle;
		private void OnInvalidateStyle(object sender, System.EventArgs e)
		{
			if (InvalidateStyle != null)
				InvalidateStyle(sender, System.EventArgs.Empty);
		}

		internal event EventHandler CaptionSet;
		private void OnCaptionSet(object sender, System.EventArgs e)
		{
			if (CaptionSet != null)
				CaptionSet(sender, System.EventArgs.Empty);
		}

		internal event EventHandler ShapeSet;
		private void OnShapeSet(object sender, System.EventArgs e)
		{
			if (ShapeSet != null)
				ShapeSet(sender, System.EventArgs.Empty);
		}

		#endregion

		#region Internal Properties

		/// <summary>
		/// Must be assigned before the designer calls ShouldSerializeStyle, which calls through it
		/// directly.
		/// </summary>
		private VisualExtender m_Extender;
		internal VisualExtender Extender
		{
			get { return this.m_Extender; }
			set { this.m_Extender = value; }
		}

		/// <summary>
		/// The attached control, passed to Extender.GetStyleSource to decide whether Style is
		/// persisted.
		/// </summary>
		private System.Windows.Forms.Control m_Control;
		internal System.Windows.Forms.Control Control
		{
			get { return this.m_Control; }
			set { this.m_Control = value; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// At run time this gives the default type name; when DesignMode is true it returns an
		/// empty string instead.
		/// </summary>
		public override string ToString()
		{
			if (!DesignMode)
				return base.ToString();
			else
				return string.Empty;
		}

		#endregion

		#region Public Properties

	    private System.Drawing.ContentAlignment m_Alignment = System.Drawing.ContentAlignment.MiddleLeft;
	    /// <summary>
	    /// Gets/sets alignment of the caption
	    /// </summary>
	    [System.ComponentModel.DefaultValue((object)System.Drawing.ContentAlignment.MiddleLeft)][System.ComponentModel.Description("Gets/sets alignment of the caption")]
	    public System.Drawing.ContentAlignment Alignment
	    {
	        get
	        {
	            return this.m_Alignment;
	        }
	        set
	        {
	            this.m_Alignment = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	        }
	    }

	    /// <summary>
	    /// Always true, so the alignment is persisted even when it equals the MiddleLeft default
	    /// named in the attribute.
	    /// </summary>
	    private bool ShouldSerializeAlignment()
	    {
	        return true;
	    }

	    private bool m_AutoSize;
	    /// <summary>
	    /// Gets/sets sizing mode of the caption
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets sizing mode of the caption")]
	    public bool AutoSize
	    {
	        get
	        {
	            return this.m_AutoSize;
	        }
	        set
	        {
	            this.m_AutoSize = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	        }
	    }

	    /// <summary>
	    /// Persisted only when turned off, since the constructor starts it as true.
	    /// </summary>
	    private bool ShouldSerializeAutoSize()
	    {
	        return !m_AutoSize;
	    }

	    private int m_Size;
	    /// <summary>
	    /// Gets/sets size of the caption
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets size of the caption")]
	    public int Size
	    {
	        get
	        {
	            return this.m_Size;
	        }
	        set
	        {
	            this.m_Size = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	        }
	    }

	    /// <summary>
	    /// Any size other than the constructor's 70 is persisted; for example, 90 is written while
	    /// 70 is not.
	    /// </summary>
	    private bool ShouldSerializeSize()
	    {
	        return !(m_Size == 70);
	    }

	    private CaptionStyle m_Style;
	    /// <summary>
	    /// Gets/sets style of the caption
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets style of the caption")]
	    public CaptionStyle Style
	    {
	        get
	        {
	            return this.m_Style;
	        }
	        // Removing a freshly created delegate works because delegates for the same method and
	        // target compare equal, so the old style stops raising this caption's event.
	        set
	        {
	            if (this.m_Style != null)
	            {
	                this.m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
	            }
	            this.m_Style = value;
	            // Raised before the new style is hooked, so the swap itself is reported; a null
	            // style is accepted and simply gets no subscription.
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	            if (this.m_Style != null)
	            {
	                this.m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
	            }
	        }
	    }

	    /// <summary>
	    /// Style is persisted only when the extender reports a Local style source for the attached
	    /// control.
	    /// </summary>
	    private bool ShouldSerializeStyle()
	    {
	        return Extender.GetStyleSource(this.m_Control) == StyleSource.Local;
	    }

	    private string m_Text;
	    /// <summary>
	    /// Gets/sets text of the caption
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets text of the caption")]
	    public string Text
	    {
	        get
	        {
	            return this.m_Text;
	        }
	        set
	        {
	            this.m_Text = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	        }
	    }

	    private bool ShouldSerializeText()
	    {
	        return true;
	    }

	    private string m_Description;
	    /// <summary>
	    /// Gets/sets description of the control
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets description of the control")]
	    public string Description
	    {
	        get
	        {
	            return this.m_Description;
	        }
	        set
	        {
	            this.m_Description = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	        }
	    }

	    private bool ShouldSerializeDescription()
	    {
	        return true;
	    }

	    private bool m_Underline;
	    /// <summary>
	    /// Gets/sets underline of the caption
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets underline of the caption")]
	    public bool Underline
	    {
	        get
	        {
	            return this.m_Underline;
	        }
	        set
	        {
	            this.m_Underline = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	        }
	    }

	    private bool ShouldSerializeUnderline()
	    {
	        return true;
	    }

	    private bool m_VisibleCaption;
	    /// <summary>
	    /// Gets/sets visibility of the caption
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets visibility of the caption")]
	    public bool VisibleCaption
	    {
	        get
	        {
	            return this.m_VisibleCaption;
	        }
	        set
	        {
	            this.m_VisibleCaption = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	            // Only switching the caption on raises CaptionSet; switching it off raises
	            // InvalidateStyle alone.
	            if (m_VisibleCaption)
	            {
	                OnCaptionSet(this, System.EventArgs.Empty);
	            }
	        }
	    }

	    private bool ShouldSerializeVisibleCaption()
	    {
	        return true;
	    }

	    private bool m_VisibleShape;
	    /// <summary>
	    /// Gets/sets visibility of the caption shape
	    /// </summary>
	    [System.ComponentModel.Description("Gets/sets visibility of the caption shape")]
	    public bool VisibleShape
	    {
	        get
	        {
	            return this.m_VisibleShape;
	        }
	        set
	        {
	            this.m_VisibleShape = value;
	            OnInvalidateStyle(this, System.EventArgs.Empty);
	            // Only switching the shape on raises ShapeSet; switching it off raises
	            // InvalidateStyle alone.
	            if (m_VisibleShape)
	            {
	                OnShapeSet(this, System.EventArgs.Empty);
	            }
	        }
	    }

	    private bool ShouldSerializeShape()
	    {
	        return true;
	    }
	    private bool m_UseStateStyles = true;
	    /// <summary>
	    /// Gets/sets whether styles for different states (Focus, Hover, Disabled) of the associated control are used.
	    /// </summary>
	    [System.ComponentModel.Description("Gets/Sets whether styles for different states (Focus, Hover, Disabled) of the associated control are used.")]
	    public bool UseStateStyles
	    {
	        get
	        {
	            return this.m_UseStateStyles;
	        }
	        // Unlike the other setters, this one raises no InvalidateStyle.
	        set
	        {
	            this.m_UseStateStyles = value;
	        }
	    }

	    /// <summary>
	    /// Persisted only when false, because the field starts as true.
	    /// </summary>
	    private bool ShouldSerializeUseStateStyles()
	    {
	        return !(this.m_UseStateStyles);
	    }

	    #endregion

		/// <summary>
		/// A plain field read by ToString; it stays false unless assigned from outside.
		/// </summary>
		internal bool DesignMode;
	}

	#region CaptionConvertor class
	#endregion
}

namespace ObriRex.EntrySet.Extenders.VisualExtender.Serialization
{
	/// <summary>
	/// Only a private constructor exists, so instances come solely from the Instance property.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)][System.ComponentModel.DesignTimeVisible(false)]
	internal class HyperlinkStyleSerializer
	{
		private HyperlinkStyleSerializer()
		{
		}
		/// <summary>
		/// Color and HoverColor are written as signed ARGB integers and LinkBehavior as its enum
		/// name; for example, opaque blue becomes -16776961.
		/// </summary>
		internal string Serialize(HyperlinkStyle style) 
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();

			// The attributes are numbers and enum names, which fit in ASCII; no XML declaration is
			// written because WriteStartDocument is never called.
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.ASCII);

			writer.Formatting = System.Xml.Formatting.Indented;
			writer.Indentation = 4;
			writer.IndentChar = ' ';

			#region Serialization to XML

			writer.WriteStartElement("HyperlinkStyle");

			writer.WriteAttributeString("Color", style.Color.ToArgb().ToString());
			writer.WriteAttributeString("HoverColor", style.HoverColor.ToArgb().ToString());
			writer.WriteAttributeString("LinkBehavior", style.LinkBehavior.ToString());

			writer.WriteFullEndElement();

			#endregion

			// Flushing pushes buffered output into the stream before it is rewound and read back.
			writer.Flush();

			stream.Seek(0, System.IO.SeekOrigin.Begin);

			// The reader's default UTF-8 decoding reads the ASCII bytes unchanged.
			System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
			return streamReader.ReadToEnd();
		}

		/// <summary>
		/// Expects the layout Serialize produces; a missing attribute or a non-numeric color makes
		/// the parsing throw rather than return null.
		/// </summary>
		internal HyperlinkStyle Deserialize(string xml) 
		{
			HyperlinkStyle style = new HyperlinkStyle();

			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// A null resolver keeps loading from fetching external resources such as DTDs.
			doc.XmlResolver = null;
			doc.LoadXml(xml);

			// Only the first HyperlinkStyle element in the document is read; with none, the list
			// indexer yields null and the method returns null.
			System.Xml.XmlNode styleNode = doc.GetElementsByTagName("HyperlinkStyle")[0];

			if (styleNode == null)
				return null;

			#region Deserialization from XML

			style.Color = System.Drawing.Color.FromArgb(int.Parse(styleNode.Attributes["Color"].Value.ToString()));
			style.HoverColor = System.Drawing.Color.FromArgb(int.Parse(styleNode.Attributes["HoverColor"].Value.ToString()));
			style.LinkBehavior = (HyperlinkBehavior)System.Enum.Parse(typeof(HyperlinkBehavior), styleNode.Attributes["LinkBehavior"].Value.ToString());

			#endregion

			return style;
		}

		#region HyperlinkStyleSerializer Singleton Class
		/// <summary>
		/// Singleton class for serializing and deserializing hyperlink style to and from XML
		/// </summary>
		private static HyperlinkStyleSerializer m_Instance;

		/// <summary>
		/// default instance
		/// </summary>
		public static HyperlinkStyleSerializer Instance 
		{
			get 
			{
				// Created on first access and reused afterwards.
				if (m_Instance == null)
				{
					m_Instance = new HyperlinkStyleSerializer();
				}
				return m_Instance;
			}
		}
		#endregion
	}
}
