/*
 * Describes the look of a title area. It covers a background fill from BackColor to FadeColor with
 * a FillStyle, an alignment, title and subtitle colors and fonts, an Indent and a nested
 * TitleStrip. TitleStyleConverter makes it expandable in the designer and has it recreated through
 * the parameterless constructor. Setters raise InvalidateStyle, and changes inside the Indent and
 * TitleStrip objects are forwarded through the same event, so one subscription covers the style.
 * Each ShouldSerialize method compares a value with its initial default, so the designer writes
 * out only values that differ.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Extenders.VisualExtender
{
   /// <summary>
   /// TitleStyleConverter.
   /// </summary>
   [ToolboxItem(false)]
   [DesignTimeVisible(false)]
   [Serializable]
   internal sealed class TitleStyleConverter : ExpandableObjectConverter
   {
      /// <summary>
      /// CanConvertTo.
      /// </summary>
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
         if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            return true;
         return base.CanConvertTo(context, destinationType);
      }

      /// <summary>
      /// ConvertTo.
      /// </summary>
      public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
      {
         if (destinationType == null)
            throw new ArgumentNullException("null argument");
         if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
         {
            // Parameterless constructor, no arguments and isComplete false, so the serializer
            // emits the construction and then the changed properties one by one.
            ConstructorInfo ci = typeof(TitleStyle).GetConstructor(Type.EmptyTypes);
            if (ci != null)
               return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
         }
         return base.ConvertTo(context, culture, value, destinationType);
      }
   }



   /// <summary>
   /// TitleStyle class.
   /// </summary>
   [ToolboxItem(false)]
   [DesignTimeVisible(false)]
   [Serializable]
   [TypeConverter(typeof(TitleStyleConverter))]
   public class TitleStyle
   {
      #region private variables

      /// <summary>
      /// These initial values are repeated in ShouldSerializeBackColor and
      /// ShouldSerializeFadeColor; both places must change together for the default to keep being
      /// skipped.
      /// </summary>
      private Color m_BackColor = Color.FromArgb(145, 179, 242);
      private Color m_FadeColor = Color.FromArgb(26, 97, 226);
      private FillStyle m_FillStyle = FillStyle.Linear;
      private ContentAlignment m_Align ;
      private Indent m_Indent;
      private Color m_TitleColor;
      private Font m_TitleFont;
      private Color m_SubtitleColor;
      private Font m_SubtitleFont;
      private TitleStrip m_TitleStrip;

      #endregion


      #region Class Interface

      /// <summary>
      /// TitleStyle.
      /// </summary>
      public TitleStyle() 
      {
         m_Align = ContentAlignment.TopLeft;
         m_TitleColor = Color.White;
         m_SubtitleColor = Color.FromArgb(128, 255,255);
         // The font names, sizes and styles here are the defaults checked by
         // ShouldSerializeTitleFont and ShouldSerializeSubtitleFont.
         m_TitleFont = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Bold);
         m_SubtitleFont = new Font("Microsoft Sans Serif", 8.25f);
         // The strip and the indent are subscribed right after creation so their own changes reach
         // this object's listeners.
         m_TitleStrip = new TitleStrip();
         m_TitleStrip.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         m_Indent = new Indent(0, 0);
         m_Indent.InvalidateStyle += new EventHandler(OnInvalidateStyle);
      }

      /// <summary>
      /// ToString.
      /// </summary>
      /// <returns>String.</returns>
      public override string ToString()
      {
         return String.Empty;
      }

      /// <summary>
      /// Copy.
      /// </summary>
      /// <param name="style">TitleStyle.</param>
      public void Copy(TitleStyle style)
      {
         // Plain fields are assigned directly and raise nothing until the single call at the end.
         // The Indent and TitleStrip objects are updated in place rather than replaced, which
         // keeps their subscriptions. TitleFont and SubtitleFont are not taken from the source. A
         // null source, or a null Indent or TitleStrip on either side, throws a
         // NullReferenceException.
         m_Align = style.Alignment;
         m_BackColor = style.BackColor;
         m_FadeColor = style.FadeColor;
         m_FillStyle = style.FillStyle;
         m_Indent.X = style.Indent.X;
         m_Indent.Y = style.Indent.Y;
         m_SubtitleColor = style.SubtitleColor;
         m_TitleColor = style.TitleColor;
         m_TitleStrip.Copy(style.TitleStrip);
         OnInvalidateStyle(this, EventArgs.Empty);
      }

      #endregion


      #region Class Property Interface

      /// <summary>
      /// Gets/Sets title strip style.
      /// </summary>
      [Description("Gets/Sets title strip style.")]
      public TitleStrip TitleStrip
      {
         get { return m_TitleStrip; }
         set
         {
            // Moves the subscription from the old strip to the new one; unlike the Indent setter,
            // this one raises no notification itself.
            if (m_TitleStrip != null)
               m_TitleStrip.InvalidateStyle -= new EventHandler(OnInvalidateStyle);

            m_TitleStrip = value;

            if (m_TitleStrip != null)
               m_TitleStrip.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         }
      }


      /// <summary>
      /// Gets/Sets background title alignment.
      /// </summary>
      [Description("Gets/Sets background title alignment.")]
      public ContentAlignment Alignment
      {
         get { return m_Align; }
         set { m_Align = value; OnInvalidateStyle(this, EventArgs.Empty); }
      }
      private bool ShouldSerializeAlign() { return (m_Align == ContentAlignment.BottomLeft) ? false : true; }


      /// <summary>
      /// Gets/Sets background title color.
      /// </summary>
      [Description("Gets/Sets background title color.")]
      [Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
      public Color TitleColor
      {
         get { return m_TitleColor; }
         set { m_TitleColor = value; OnInvalidateStyle(this, EventArgs.Empty); }
      }
      private bool ShouldSerializeTitleColor() { return (m_TitleColor == Color.White) ? false : true; }


      /// <summary>
      /// Gets/Sets background title font.
      /// </summary>
      [Description("Gets/Sets background title font.")]
      public Font TitleFont
      {
         get { return m_TitleFont; }
         set { m_TitleFont = value; OnInvalidateStyle(this, EventArgs.Empty); }
      }
      /// <summary>
      /// Returns true when any of the name, size or style flags differs from the constructor's
      /// font; a 10-point bold title font, for example, fails the size check and is written out.
      /// </summary>
      private bool ShouldSerializeTitleFont()
      {
         if ((m_TitleFont.Name != "Microsoft Sans Serif") || (m_TitleFont.Size != 12.25f) ||
            m_TitleFont.Bold != true || m_TitleFont.Italic != false ||
            m_TitleFont.Strikeout != false || m_TitleFont.Underline != false)
            return true;

         return false;
      }


      /// <summary>
      /// Gets/Sets background title color.
      /// </summary>
      [Description("Gets/Sets background title color.")]
      [Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
      public Color SubtitleColor
      {
         get { return m_SubtitleColor; }
         set { m_SubtitleColor = value; OnInvalidateStyle(this, EventArgs.Empty); }
      }
      private bool ShouldSerializeSubtitleColor() { return (m_SubtitleColor == Color.FromArgb(128, 255,255)) ? false : true; }

      /// <summary>
      /// Gets/Sets background title subtitle font.
      /// </summary>
      [Description("Gets/Sets background title subtitle font.")]
      public Font SubtitleFont
      {
         get { return m_SubtitleFont; }
         set { m_SubtitleFont = value; OnInvalidateStyle(this, EventArgs.Empty); }
      }
      /// <summary>
      /// Same test against the 8.25-point regular subtitle font; making it bold alone is enough to
      /// return true.
      /// </summary>
      private bool ShouldSerializeSubtitleFont()
      {
         if ((m_SubtitleFont.Name != "Microsoft Sans Serif") || (m_SubtitleFont.Size != 8.25f) ||
            m_SubtitleFont.Bold != false || m_SubtitleFont.Italic != false ||
            m_SubtitleFont.Strikeout != false || m_SubtitleFont.Underline != false)
            return true;

         return false;
      }

      

      /// <summary>
      /// Gets/Sets background title indentation.
      /// </summary>
      [Description("Gets/Sets background title indentation.")]
      public Indent Indent 
      { 
         get { return m_Indent; }
         set
         {
            // The old indent is detached first so it stops forwarding changes to this style.
            if (m_Indent != null)
               m_Indent.InvalidateStyle -= new EventHandler(OnInvalidateStyle);

            m_Indent = value;

            if (m_Indent != null)
               m_Indent.InvalidateStyle += new EventHandler(OnInvalidateStyle);

            // Raised after the new indent is hooked, and also when null was assigned.
            OnInvalidateStyle(this, EventArgs.Empty);
         }
      }
      private bool ShouldSerializeIndent() 
      {
         // An Indent of (4, 0) is written because X is non-zero, while (0, 0) is skipped; m_Indent
         // must be non-null here.
         if (m_Indent.X != 0 || m_Indent.Y != 0)
            return true;

         return false;
      }




      /// <summary>
      /// Gets/Sets background title back color.
      /// </summary>
		 [Description("Gets/Sets background title back color.")]
		 [Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
       public Color BackColor
		 {
			 get { return m_BackColor; }
			 set { m_BackColor = value; OnInvalidateStyle(this, EventArgs.Empty); }
		 }
		 /// <summary>
		 /// Comparing with Color.FromArgb matches the unnamed default built the same way; a named
		 /// color with the same components still counts as changed and is written.
		 /// </summary>
		 private bool ShouldSerializeBackColor() { return (m_BackColor == Color.FromArgb(145, 179, 242)) ? false : true; }


		 /// <summary>
		 /// Gets/Sets background title fade color.
		 /// </summary>
		 [Description("Gets/Sets background title fade color.")]
		 [Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		 public Color FadeColor
		 {
			 get { return m_FadeColor; }
			 set { m_FadeColor = value; OnInvalidateStyle(this, EventArgs.Empty); }
		 }
		 private bool ShouldSerializeFadeColor() { return (m_FadeColor == Color.FromArgb(26, 97, 226)) ? false : true; }


		 /// <summary>
		 /// Gets/Sets background title fill style.
		 /// </summary>
		 [Description("Gets/Sets background title fill style.")]
		 [Editor(typeof(FillStyleEditor),typeof(UITypeEditor))]
       public FillStyle FillStyle 
		 { 
			 get { return m_FillStyle; }
			 set { m_FillStyle = value; OnInvalidateStyle(this, EventArgs.Empty); }
		 }
		 /// <summary>
		 /// Linear is the field's initial value, so only other fill styles are written.
		 /// </summary>
		 private bool ShouldSerializeFillStyle() { return (m_FillStyle == FillStyle.Linear) ? false : true; }

      #endregion




      #region internal events


      internal event EventHandler InvalidateStyle;
      /// <summary>
      /// Unlike CaptionStyle, the sender and args are forwarded unchanged, so a listener sees the
      /// Indent or TitleStrip as sender when a nested object changed.
      /// </summary>
      private void OnInvalidateStyle(object sender, EventArgs e)
      {
         if (InvalidateStyle != null)
            InvalidateStyle(sender, e);
      }


      #endregion

   }
}
