/*
 * Holds the designer-editable settings for a painted title area, plus the argument objects handed
 * to flag and required-sign paint handlers. TitleStyle owns a TitleStrip and an Indent and
 * forwards their InvalidateStyle events. Title owns a TitleStyle and forwards its events in turn,
 * so a change at any level reaches Title.InvalidateStyle listeners with the sender that first
 * raised it. Most public setters store their value and then raise that event, leaving redrawing to
 * whoever listens. The ShouldSerialize and Reset methods and the two converters follow the Windows
 * Forms designer conventions, so generated code holds only changed values and rebuilds each object
 * through its parameterless constructor.
 */
#region Required Namespaces
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Extenders.VisualExtender;
using ObriRex.EntrySet.Controls;
#endregion
namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	#region TitleStyle
	/// <summary>
	/// Represents title style properties.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false), TypeConverter(typeof(TitleStyleConverter))]
	[System.Serializable()]
	public class TitleStyle: IDisposable
	{
		#region Constructor
		/// <summary>
		/// Creates a new TitleStyle.
		/// </summary>
		public TitleStyle()
		{
			// Alignment, colors and fonts get their defaults here, while back color, fade color
			// and fill style get theirs from field initializers. Most ShouldSerialize methods
			// below repeat these default values, so changing a default means changing it there as
			// well.
			this.m_Align = ContentAlignment.TopLeft;
			this.m_TitleColor = Color.White;
			this.m_SubtitleColor = Color.FromArgb(128, 255, 255);
			this.m_TitleFont = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
			this.m_SubtitleFont = new Font("Microsoft Sans Serif", 8.25f);

			// The strip and the indent are created and hooked before any caller can reach them, so
			// their own InvalidateStyle events are relayed through this style from the start. The
			// indent starts at 0,0, which is the value ShouldSerializeIndent treats as the
			// default.
			this.m_TitleStrip = new TitleStrip();
			this.m_TitleStrip.InvalidateStyle += new EventHandler(this.OnInvalidateStyle) ;
			this.m_Indent = new Indent(0, 0);
			this.m_Indent.InvalidateStyle += new EventHandler(this.OnInvalidateStyle) ;
		}
		/// <summary>
		/// Finalizer: runs Dispose so the strip and indent are unhooked and disposed even when the
		/// owner never called it.
		/// </summary>
		~TitleStyle() 
		{
			Dispose();
			GC.SuppressFinalize(this);
		}
		#endregion
		#region Fields
		/// <summary>
		/// Initialized here instead of in the constructor; their ShouldSerialize methods compare
		/// against these same values.
		/// </summary>
		private Color m_BackColor = Color.FromArgb(145, 179, 242) ;
		private Color m_FadeColor = Color.FromArgb(26, 97, 226);
		private FillStyle m_FillStyle = FillStyle.VerticalFading ;
		
		/// <summary>
		/// Owned child objects: they are replaced only through their setters or by Dispose, and
		/// each of these unhooks and disposes the old instance.
		/// </summary>
		private TitleStrip m_TitleStrip;
		private ContentAlignment m_Align ;
		private Indent m_Indent ;
		private Color m_TitleColor ;
		private Font m_TitleFont ;
		private Color m_SubtitleColor ;
		private Font m_SubtitleFont;
		#endregion
		#region INTERNAL EVENTS
		/// <summary>
		/// Raised by most setters and by Copy, and also on behalf of the owned TitleStrip and
		/// Indent; Title subscribes to it to relay the changes upward.
		/// </summary>
		internal event EventHandler InvalidateStyle ;
		
		/// <summary>
		/// Passes the sender on unchanged, so a change inside the strip arrives with the strip as
		/// sender. The null check skips the call while nobody has subscribed.
		/// </summary>
		void OnInvalidateStyle(object sender, EventArgs e)
		{
			if (this.InvalidateStyle != null)
				this.InvalidateStyle(sender, e) ;
		}
		#endregion
		#region Base Class Overrides
		/// <summary>
		/// Always empty, so the designer shows no text beside the expandable style entry.
		/// </summary>
		public override string ToString()
		{
			return string.Empty ;
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Takes over another style's settings but keeps this instance's own Indent and TitleStrip
		/// objects, so the existing event subscriptions on them stay in place. The two fonts are
		/// not taken over.
		/// </summary>
		public void Copy(TitleStyle style)
		{
			this.m_Align = style.Alignment ;
			this.m_BackColor = style.BackColor ;
			this.m_FadeColor = style.FadeColor ;
			this.m_FillStyle = style.FillStyle ;
			// Indent is copied by value into the existing object rather than by reference, so the
			// two styles never end up sharing one Indent.
			this.m_Indent.X = style.Indent.X ; 
			this.m_Indent.Y = style.Indent.Y ;
			this.m_SubtitleColor = style.SubtitleColor ;
            this.m_TitleColor = style.TitleColor ;
            // TitleStrip.Copy does the member-wise transfer, again keeping this style's own
            // subscribed strip instance.
            this.m_TitleStrip.Copy(style.TitleStrip) ;

            // The fields above are written directly instead of through the setters, so for them
            // listeners receive this single notification rather than one per property.
            this.OnInvalidateStyle(this, EventArgs.Empty) ;
		}
		#endregion
		#region PUBLIC PROPERTIES

		/// <summary>
		/// Gets/Sets title strip style.
		/// </summary>
		[
			Description("Gets/Sets title strip style.")
		]
		public TitleStrip TitleStrip 
		{
			get
			{
				return this.m_TitleStrip ;
			}
			set
			{
				// The old strip is unhooked and disposed before the new one is taken over. A strip
				// assigned here is therefore owned by this style and is disposed on the next
				// replacement or on Dispose. Null is accepted and leaves the style with no strip.
				if (this.m_TitleStrip != null)
				{
					this.m_TitleStrip.InvalidateStyle -= new EventHandler(this.OnInvalidateStyle) ;
					this.m_TitleStrip.Dispose() ;
					this.m_TitleStrip = null ;
				}

				this.m_TitleStrip = value ;

				if (this.m_TitleStrip != null)
				{
					this.m_TitleStrip.InvalidateStyle += new EventHandler(this.OnInvalidateStyle) ;
				}
			} 
		}

		/// <summary>
		/// Gets/Sets background title alignment.
		/// </summary>
		[
			Description("Gets/Sets background title alignment.")
		]
		public ContentAlignment Alignment 
		{
			get
			{
				return this.m_Align ;
			}
			set
			{
				this.m_Align = value ;
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			}
		}
        private bool ShouldSerializeAlign()
        {
            return this.m_Align != ContentAlignment.BottomLeft;
        }

		/// <summary>
		/// Gets/Sets background title color.
		/// </summary>
		[
			Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
			Description("Gets/Sets background title color.")
		]
		public Color TitleColor 
		{
			get
			{
				return this.m_TitleColor ;
			}
			set
			{
				this.m_TitleColor = value ;
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        /// <summary>
        /// Designer convention: the property is written to generated code only when this returns
        /// true, here when the color differs from the constructor's White.
        /// </summary>
        private bool ShouldSerializeTitleColor()
        {
            return this.m_TitleColor != Color.White;
        }

		/// <summary>
		/// Gets/Sets background title font.
		/// </summary>
		[
			Description("Gets/Sets background title font.")
		]
		public Font TitleFont 
		{
			get
			{
				return this.m_TitleFont ;
			}
			set
			{
				this.m_TitleFont = value ;
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
            }
		}
        private bool ShouldSerializeTitleFont()
        {
            string FontName = "Microsoft Sans Serif";
            float FontSize = 12.25f;

            // Compares each visible trait of the font with the constructor default: 12.25 point,
            // bold, and not italic, struck out or underlined. Any single difference makes the font
            // serialized; for example a bold font of size 10 returns true because of the size
            // alone.
            if (this.m_TitleFont.Name != FontName ||
                this.m_TitleFont.Size != FontSize ||
                this.m_TitleFont.Bold != true ||
                this.m_TitleFont.Italic != false ||
                this.m_TitleFont.Strikeout != false ||
                this.m_TitleFont.Underline != false)
            {
                return true;
            }

            return false;
        }

		/// <summary>
		/// Gets/Sets background title color.
		/// </summary>
		[
			Description("Gets/Sets background title color."),
			Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public Color SubtitleColor
		{
			get
			{
				return this.m_SubtitleColor ;
			}
			set
			{
				this.m_SubtitleColor = value ;
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        private bool ShouldSerializeSubtitleColor()
        {
            return this.m_SubtitleColor != Color.FromArgb(128, 255, 255);
        }

		/// <summary>
		/// Gets/Sets background title subtitle font.
		/// </summary>
		[
			Description("Gets/Sets background title subtitle font.")
		]
		public Font SubtitleFont 
		{
			get
			{
				return this.m_SubtitleFont ;
			}
			set
			{
				this.m_SubtitleFont = value;
                this.OnInvalidateStyle(this, EventArgs.Empty);
            }
		}
        private bool ShouldSerializeSubtitleFont()
        {
            string FontName = "Microsoft Sans Serif";
            float FontSize = 8.25f;

            // Same test as for the title font, against the 8.25 point regular default. For
            // example, a bold 8.25 point font returns true because Bold differs.
            if (this.m_SubtitleFont.Name != FontName ||
                this.m_SubtitleFont.Size != FontSize ||
                this.m_SubtitleFont.Bold != false ||
                this.m_SubtitleFont.Italic != false ||
                this.m_SubtitleFont.Strikeout != false ||
                this.m_SubtitleFont.Underline != false)
            {
                return true;
            }

            return false;
        }

		/// <summary>
		/// Gets/Sets background title indentation.
		/// </summary>
		[
			Description("Gets/Sets background title indentation.")
		]
		public Indent Indent
		{
			get 
			{
				return this.m_Indent ;
			} 
			set
			{
				// Same ownership rule as TitleStrip: the old indent is unhooked and disposed
				// before the new one is hooked.
				if (this.m_Indent != null)
				{
					this.m_Indent.InvalidateStyle -= new EventHandler(this.OnInvalidateStyle) ;
					this.m_Indent.Dispose() ;
					this.m_Indent = null ;
				}

                this.m_Indent = value;

				if (this.m_Indent != null)
				{
					this.m_Indent.InvalidateStyle += new EventHandler(this.OnInvalidateStyle) ;
				}

                // Raised after the new indent is hooked, so listeners redraw with the new offsets.
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			}
		}
        /// <summary>
        /// Serialized when either offset is non-zero; 0,0 is the constructor default.
        /// </summary>
        private bool ShouldSerializeIndent()
        {
            if (this.m_Indent.X != 0 ||
                this.m_Indent.Y != 0)
            {
                return true;
            }

            return false;
        }


		/// <summary>
		/// Gets/Sets background title back color.
		/// </summary>
		[
			Description("Gets/Sets background title back color."),
			Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public Color BackColor
		{
			get 
			{
				return this.m_BackColor ;
			}
			set
			{
				this.m_BackColor = value ;
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			}
		}
        private bool ShouldSerializeBackColor()
        {
            return this.m_BackColor != Color.FromArgb(145, 179, 242);
        }

		/// <summary>
		/// Gets/Sets background title fade color.
		/// </summary>
		[
			Description("Gets/Sets background title fade color."),
			Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public Color FadeColor
		{
			get
			{
				return this.m_FadeColor ;
			} 
			set
			{
				this.m_FadeColor = value ;
				this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        private bool ShouldSerializeFadeColor()
        {
            return this.m_FadeColor != Color.FromArgb(26, 97, 226);
        }
		/// <summary>
		/// Gets/Sets background title fill style.
		/// </summary>
		[
			Description("Gets/Sets background title fill style."),
			Editor(typeof(EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor)),
		]
        public FillStyle FillStyle
		{
			get 
			{
				return this.m_FillStyle ;
			} 
			set
			{
				this.m_FillStyle = value ;
				this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        private bool ShouldSerializeFillStyle()
        {
            return this.m_FillStyle != FillStyle.VerticalFading;
        }
		#endregion
		#region IDisposable Members
		/// <summary>
		/// Unhooks each child before disposing it and then nulls the field. A repeated call, such
		/// as the finalizer's after an explicit Dispose, therefore finds nothing left to do.
		/// </summary>
		public void Dispose()
		{
			if (this.m_TitleStrip != null)
			{
				this.m_TitleStrip.InvalidateStyle -= new EventHandler(this.OnInvalidateStyle) ;
				this.m_TitleStrip.Dispose() ;
				this.m_TitleStrip = null ;
			}

			if (this.m_Indent != null)
			{
				this.m_Indent.InvalidateStyle -= new EventHandler(this.OnInvalidateStyle) ;
				this.m_Indent.Dispose() ;
				this.m_Indent = null ;
			}
		}
		#endregion
	}

	#region TitleStyleConverter
	/// <summary>
	/// Type converter for the title style.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	[System.Serializable()]
	internal sealed class TitleStyleConverter : ExpandableObjectConverter
	{ 
		/// <summary>
		/// Reporting InstanceDescriptor support lets the designer serializer ask ConvertTo how to
		/// recreate a TitleStyle in generated code.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true ;		
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// The type is matched by full name, so a subclass falls through to the base converter.
			// The descriptor names the parameterless constructor with no arguments and isComplete
			// false. The serializer then emits the construction and writes the serializable
			// properties separately.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)
				&& value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.TitleStyle"  )
	
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor
					(typeof(TitleStyle).GetConstructor(System.Type.EmptyTypes), null, false);
			// Any other target type, string included, is handled by ExpandableObjectConverter,
			// which lets the property grid expand the style's members.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion
	#endregion


	#region Title
	/// <summary>
	/// Text, image and visibility settings of a title, together with the TitleStyle that draws it.
	/// Changes inside the style are relayed through this object's own InvalidateStyle.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false), TypeConverter(typeof(TitleConverter))]
	[System.Serializable()]
	public class Title
	{   
		#region Constructor
		/// <summary>
		/// A new title starts with every part hidden and with placeholder texts. The owned style is
		/// hooked immediately, so its changes are relayed from the start.
		/// </summary>
		public Title()
		{
			this.m_Style = new TitleStyle() ;
			this.m_Style.InvalidateStyle += new EventHandler(this.OnInvalidateStyle) ;
			this.m_VisibleTitle = false ;
			this.m_VisibleSubtitle = false ;
			this.m_VisibleTitleStrip = false ;
			this.m_ShowDescription = false ;
			this.m_TitleText = "Title" ;
			this.m_SubtitleText = "Subtitle text / description" ;
		}
		#endregion
		#region Fields
		private TitleStyle m_Style ;
		private Image m_Image ;
		
		private bool m_VisibleTitle ;
		private bool m_VisibleSubtitle ;
		private bool m_VisibleTitleStrip;

		private string m_TitleText ;
		private string m_SubtitleText ;
		private bool m_ShowDescription ;
		
		/// <summary>
		/// Assigned from outside the class; ShouldSerializeStyle reads both of them to ask the
		/// extender where this control's style comes from.
		/// </summary>
		private VisualExtender m_Extender ;
	    private Control m_Control;

        /// <summary>
        /// Assigned from outside the class; here it only changes what ToString returns.
        /// </summary>
        internal bool DesignMode ;
		#endregion
		#region Properties
		internal VisualExtender Extender
		{
			get
			{
				return this.m_Extender ;
			}
			set
			{
				this.m_Extender = value ;
			}

		}
		internal Control Control
		{
			get
			{
				return this.m_Control ;
			}
			set
			{
				this.m_Control = value ;
			}

		}
		#endregion


        #region INTERNAL EVENTS
        internal event EventHandler InvalidateStyle;

        /// <summary>
        /// Keeps the original sender, so a listener sees whichever TitleStrip, Indent, TitleStyle
        /// or Title actually changed.
        /// </summary>
        void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (this.InvalidateStyle != null)
                this.InvalidateStyle(sender, e);
        }
        #endregion
        #region BaseMethods
        public override string ToString()
        {
            // Outside design mode the default type name is returned. At design time the empty
            // string keeps the row beside the expandable Title entry blank.
            if (!this.DesignMode)
            {
                return base.ToString();
            }

            return string.Empty;
        }
        #endregion

		#region PUBLIC PROPERTIES
		
		/// <summary>
		/// Gets/Sets background title style.
		/// </summary>
		[
			Description("Gets/Sets background title style.")
		]
        public TitleStyle Style
		{
			get
			{
				return this.m_Style ;
			}
			set
			{
				// The old style is only unhooked, not disposed. Null is accepted, and the
				// notification below is raised in that case too.
				if (this.m_Style != null)
				{
					this.m_Style.InvalidateStyle -= new EventHandler(this.OnInvalidateStyle) ;
				}
				
				this.m_Style = value ;
				
				if (this.m_Style != null)
				{
					this.m_Style.InvalidateStyle += new EventHandler(this.OnInvalidateStyle) ;
				}
				
				this.OnInvalidateStyle(this, EventArgs.Empty) ;
			}
        }
        private bool ShouldSerializeStyle()
        {
            // The style is written to generated code only when the extender reports
            // StyleSource.Local for this title's control, so Extender must be assigned before the
            // designer serializes.
            return this.Extender.GetStyleSource(m_Control) == StyleSource.Local;
        }
		
		/// <summary>
		/// Gets/Sets background title image.
		/// </summary>
		[
			Description("Gets/Sets background title image.")
		]
		public Image Image 
		{
			get
			{
				return this.m_Image ;
			}
            set
            {
                this.m_Image = value;
                this.OnInvalidateStyle(this, EventArgs.Empty);
            }
		}
        /// <summary>
        /// Designer Reset convention: the property grid's Reset clears the image and raises a
        /// notification, just as the setter does.
        /// </summary>
        private void ResetImage()
        {
            this.m_Image = null;
            this.OnInvalidateStyle(this, EventArgs.Empty);
        }
        private bool ShouldSerializeImage()
        {
            return this.m_Image != null;
        }

		/// <summary>
		/// Gets/Sets background title visibility.
		/// </summary>
		[
			Description("Gets/Sets background title visibility.")
		]
		public bool VisibleTitle
		{
			get
			{
				return this.m_VisibleTitle ;
			}
			set  
			{
				this.m_VisibleTitle =value ;
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			}
		}
        /// <summary>
        /// Serialized only when true, because false is the constructor default; VisibleSubtitle and
        /// ShowDescription follow the same rule.
        /// </summary>
        private bool ShouldSerializeVisibleTitle()
        {
            return this.m_VisibleTitle ;
        }

		/// <summary>
		/// Gets/Sets background title subtitle visibility.
		/// </summary>
		[
			Description("Gets/Sets background title subtitle visibility.")
		]
		public bool VisibleSubtitle  
		{
			get
			{
				return this.m_VisibleSubtitle ;
			}
			set
			{
				this.m_VisibleSubtitle = value ; 
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        private bool ShouldSerializeVisibleSubtitle()
        {
            return this.m_VisibleSubtitle ;
        }

		/// <summary>
		/// Gets/Sets Title strip visibility.
		/// </summary>
		[
			Description("Gets/Sets Title strip visibility.")
		]
		public bool VisibleTitleStrip  
		{
			get
			{
				return this.m_VisibleTitleStrip ;
			}
			set
			{
				this.m_VisibleTitleStrip =value ;
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}		
		/// <summary>
		/// Gets/Sets background title text.
		/// </summary>
		[
			Localizable(true),
			Description("Gets/Sets background title text.")
		]
		public string TitleText 
		{
			get
			{
				return this.m_TitleText ;
			}
			set
			{
				this.m_TitleText = value ; 
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        /// <summary>
        /// Any non-empty text counts, including the constructor's placeholder, so a title whose
        /// text was never edited still has that text written out. Null or empty text is left out.
        /// </summary>
        private bool ShouldSerializeTitleText()
        {
            return this.m_TitleText != null && this.m_TitleText != string.Empty;
        }

		/// <summary>
		/// Gets/Sets background title subtitle text.
		/// </summary>
		[
			Localizable(true),
			Description("Gets/Sets background title subtitle text.")
		]
		public string SubtitleText  
		{
			get
			{
				return this.m_SubtitleText ;
			}
			set
			{
				this.m_SubtitleText =value ; 
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        private bool ShouldSerializeSubtitleText()
        {
            return this.m_SubtitleText != null && this.m_SubtitleText != string.Empty;
        }
		/// <summary>
		/// Gets/Sets background description visibility. When set to True control
		/// descriptions are painted in Subtitle section of the title.
		/// </summary>
		[
			Description("Gets/Sets background description visibility. When set to True control descriptions are painted in Subtitle section of the title.")
		]
		public bool ShowDescription 
		{
			get
			{
				return this.m_ShowDescription ;
			}
			set
			{
				this.m_ShowDescription = value ; 
                this.OnInvalidateStyle(this, EventArgs.Empty) ;
			} 
		}
        private bool ShouldSerializeShowDescription()
        {
            return this.m_ShowDescription ;
        }
		#endregion
	}

	#region TitleConverter
	/// <summary>
	/// Type converter for the title.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	[System.Serializable()]
	internal sealed class TitleConverter : ExpandableObjectConverter
	{ 
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true ;		
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Same InstanceDescriptor scheme as TitleStyleConverter, matched on Title's full name,
			// so Title is recreated through its parameterless constructor with its properties
			// written separately.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)
				&& value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.Title")
	
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor
					(typeof(Title).GetConstructor(System.Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion
	#endregion
	#region PaintControlFlagArgs
	/// <summary>
	/// Provides data for painting a control flag.
	/// </summary>  
	[DesignTimeVisible(false), ToolboxItem(false)]
	[System.Serializable()]
	public class PaintControlFlagArgs: EventArgs
	{
		/// <summary>
		/// X, Y, Graphics and Flag are fixed at construction. Rect starts as Rectangle.Empty and is
		/// the only member that can be changed afterwards.
		/// </summary>
		public PaintControlFlagArgs(Graphics g, int x, int y, Flag flag)
		{
			this.m_Graphics =g ;
			this.m_Rect = Rectangle.Empty ;
			this.m_Flag =flag ;
			this.m_X = x ;
			this.m_Y = y ;
		}
		#region Fields
		private int m_X ;
		private int m_Y ;
		private Rectangle m_Rect ;
		private Graphics m_Graphics ;
		private Flag m_Flag ;
		#endregion
		#region Properties
		public int X
		{
			get
			{
				return this.m_X ;
			}
		}
		public int Y
		{
			get
			{
				return this.m_Y ;
			}
		}
		/// <summary>
		/// Settable, so code that still holds these args after a handler has run can read back
		/// whatever rectangle the handler stored.
		/// </summary>
		public Rectangle Rect
		{
			get
			{
				return this.m_Rect ;
			}
			set
			{
				this.m_Rect = value ;
			}
		}
		public Flag Flag 
		{
			get
			{
				return this.m_Flag ;
			}
		}
		public Graphics Graphics
		{
			get
			{
				return this.m_Graphics ;
			}
		}
		#endregion
	}
	#endregion
    #region PaintControlRequiredArgs
    /// <summary>
    /// Provides data for painting a control's required sign.
    /// </summary>  
    [DesignTimeVisible(false), ToolboxItem(false)]
    [System.Serializable()]
    public class PaintControlRequiredArgs : EventArgs
    {
        /// <summary>
        /// Every member is fixed once constructed; unlike PaintControlFlagArgs, there is no
        /// settable rectangle.
        /// </summary>
        public PaintControlRequiredArgs(Graphics g, int x, int y, RequiredSignStyle style)
        {
            this.m_Graphics = g;
            this.m_Style = style;
            this.m_X = x;
            this.m_Y = y;
        }
        #region Fields
        private int m_X;
        private int m_Y;
        private Graphics m_Graphics;
        private RequiredSignStyle m_Style;
        #endregion
        #region Properties
        public int X
        {
            get
            {
                return this.m_X;
            }
        }
        public int Y
        {
            get
            {
                return this.m_Y;
            }
        }
        
        public Graphics Graphics
        {
            get
            {
                return this.m_Graphics;
            }
        }
        public RequiredSignStyle Style 
        {
            get
            {
                return this.m_Style ;
            }
        }
        #endregion
    }
    #endregion
}
