/*
 * Describes caption appearance as four CaptionControlStyle objects, one each for the default,
 * hover, disabled and focus states, and lets the Windows Forms designer show and persist it.
 * CaptionStyleConverter makes the object expandable in a property grid and tells the code
 * serializer to recreate it through the parameterless constructor. CaptionStyle listens to the
 * InvalidateStyle event of each sub-style and re-raises it as its own, with itself as sender. A
 * container such as Captions therefore needs a single subscription to hear about a change in any
 * state.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Xml.Serialization;


namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// captionStyleConverter.
	/// </summary>
	[ToolboxItem(false)]
   [DesignTimeVisible(false)]
	[Serializable]
	internal sealed class CaptionStyleConverter : ExpandableObjectConverter
   {
	  /// <summary>
	  /// CanConvertTo.
	  /// </summary>
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
         // An InstanceDescriptor target is accepted explicitly; every other type is left to
         // ExpandableObjectConverter.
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
           // The descriptor names the public parameterless constructor with no arguments and
           // isComplete false, so the serializer writes the construction and then persists the
           // individual properties separately.
           System.Reflection.ConstructorInfo ci = typeof(CaptionStyle).GetConstructor(Type.EmptyTypes);
           // Without a parameterless constructor the call falls through to the base conversion.
           if (ci != null)
             return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
         }
         return base.ConvertTo(context, culture, value, destinationType);
      }
   }






	/// <summary>
	/// Class CaptionStyle.
	/// </summary>
	[TypeConverter(typeof(CaptionStyleConverter))]
	[ToolboxItem(false)]
   [DesignTimeVisible(false)]
	[Serializable]
	public class CaptionStyle
	{
      #region Private Variables

      /// <summary>
      /// Holds the state exposed as DefaultStyle.
      /// </summary>
      private CaptionControlStyle m_Style;
      private CaptionControlStyle m_HoverStyle;
      private CaptionControlStyle m_DisabledStyle;
      private CaptionControlStyle m_FocusStyle;
      internal bool DesignMode = false;
      
      #endregion
      
      
      #region Class Initialization
      
      /// <summary>
      /// Class Initialization.
      /// </summary>
      public CaptionStyle()
      {
         // All four sub-styles are created first and each gets the same handler, so a change in
         // any state raises the one InvalidateStyle event.
         m_Style = new CaptionControlStyle();
         m_HoverStyle = new CaptionControlStyle();
         m_DisabledStyle = new CaptionControlStyle();
         m_FocusStyle = new CaptionControlStyle();
         m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         m_HoverStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         m_DisabledStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         m_FocusStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
      }
      #endregion


      #region Overrides
      
      /// <summary>
      /// ToString override,
      /// </summary>
      public override string ToString()
      {
         // Always empty regardless of DesignMode, so the text shown for this object, for example
         // beside an expandable entry in a property grid, stays blank.
         return String.Empty;
      }
      #endregion
      
      
      
      #region Class interface
      
      /// <summary>
      /// Copies the object style.
      /// </summary>
      /// <param name="style"></param>
      public void Copy(CaptionStyle style)
      {
         // Copies state by state into the existing sub-style objects rather than replacing them,
         // which keeps the subscriptions made in the constructor intact. The source and each of
         // its four sub-styles must be non-null, or a NullReferenceException stops the copy part
         // way.
         DefaultStyle.Copy(style.DefaultStyle);
         DisabledStyle.Copy(style.DisabledStyle);
         HoverStyle.Copy(style.HoverStyle);
         FocusStyle.Copy(style.FocusStyle);
         // One final notification covers the whole copy.
         OnInvalidateStyle(this, EventArgs.Empty);
      }

      #endregion


      
      
      #region Class properties


      /// <summary>
      /// Gets/Sets default caption style for the control.
      /// </summary>
      [Description("Gets/Sets default caption style for the control.")]
      public CaptionControlStyle DefaultStyle
      {
         get { return m_Style; }
         set
         {
            // Moves the subscription from the old object to the new one; the assignment itself
            // raises no notification, and null is accepted and leaves this state unhooked.
            if (m_Style != null)
               m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);

            m_Style = value;

            if (m_Style != null)
               m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         }
      }



      /// <summary>
      /// Gets/Sets hover caption style for the control.
      /// </summary>
      [Description("Gets/Sets hover caption style for the control.")]
      public CaptionControlStyle HoverStyle
      {
         get { return m_HoverStyle; }
         set 
         { 
            if (m_HoverStyle != null)
               m_HoverStyle.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
            m_HoverStyle = value;
            if (m_HoverStyle != null)
               m_HoverStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         }
      }






      /// <summary>
      /// Gets/Sets focus caption style for the control.
      /// </summary>
      [Description("Gets/Sets focus caption style for the control.")]
      public CaptionControlStyle FocusStyle
      {
         get { return m_FocusStyle; }
         set 
         { 
            if (m_FocusStyle != null)
               m_FocusStyle.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
            m_FocusStyle = value;
            if (m_FocusStyle != null)
               m_FocusStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         }
      }

      /// <summary>
      /// Gets/Sets disabled caption style for the control.
      /// </summary>
      [Description("Gets/Sets disabled caption style for the control.")]
      public CaptionControlStyle DisabledStyle
      {
         get { return m_DisabledStyle; }
         set 
         { 
            if (m_DisabledStyle != null)
               m_DisabledStyle.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
            m_DisabledStyle = value;
            if (m_DisabledStyle != null)
               m_DisabledStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         }
      }
      
      #endregion

      #region internal events


      internal event EventHandler InvalidateStyle;

      /// <summary>
      /// Replaces the original sender with this object and the args with EventArgs.Empty, so
      /// listeners cannot tell which of the four states changed.
      /// </summary>
      private void OnInvalidateStyle(object sender, EventArgs e)
      {
         if (InvalidateStyle != null)
            InvalidateStyle(this, EventArgs.Empty);
      }


      #endregion

	}
}
