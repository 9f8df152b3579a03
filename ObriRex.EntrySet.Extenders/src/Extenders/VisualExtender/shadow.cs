/*
 * Holds shadow settings, a visibility flag and a color, alongside references to a VisualExtender
 * and a control, and reports changes through two internal events. ShadowConverter lets the
 * designer expand the object and recreate it through the parameterless constructor. Every property
 * change raises InvalidateStyle, and turning the shadow on also raises ShadowSet, so listeners can
 * both repaint and react to a shadow being enabled. The ShouldSerialize methods decide which
 * values the designer writes out.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection; 
using System.Xml.Serialization;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// Class ShadowConverter.
	/// </summary>
	[ToolboxItem(false)]
   [DesignTimeVisible(false)]
	[Serializable]
	internal sealed class ShadowConverter : ExpandableObjectConverter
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
           // As with the other converters here: parameterless constructor, no arguments and
           // isComplete false, so Visible and Color are persisted as separate property
           // assignments.
           ConstructorInfo ci = typeof(Shadow).GetConstructor(Type.EmptyTypes);
           if (ci != null)
             return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
         }
         return base.ConvertTo(context, culture, value, destinationType);
      }

   }



	/// <summary>
	/// Class Shadow.
	/// </summary>
	[TypeConverter(typeof(ShadowConverter))]
	[ToolboxItem(false)]
   [DesignTimeVisible(false)]
	[Serializable]
	public class Shadow
	{
      
      #region Private Variables
      
      private bool m_Visible;
      private Color m_Color;
      private VisualExtender m_Extender;
      private Control m_Control;
      internal bool DesignMode = false;
      
      #endregion
      
      
      #region Internal variables
      
      /// <summary>
      /// Plain storage; assigning Extender or Control raises neither event.
      /// </summary>
      internal VisualExtender Extender
      {
         get { return m_Extender; }
         set { m_Extender = value; }
      }
      
      internal Control Control
      {
         get { return m_Control; }
         set { m_Control = value; }
      }
      #endregion
      
      
      #region Class Initialization
      
      /// <summary>
      /// Class Initialization.
      /// </summary>
      public Shadow()
      {
         // Defaults are hidden and black; ShouldSerializeColor treats black as the default value.
         m_Visible = false;
         m_Color = Color.Black;
      }
      
      #endregion

      #region internal events


      internal event EventHandler InvalidateStyle;

      private void OnInvalidateStyle(object sender, EventArgs e)
      {
         if (InvalidateStyle != null)
            InvalidateStyle(sender, EventArgs.Empty);
      }



      internal event EventHandler ShadowSet;

      private void OnShadowSet(object sender, EventArgs e)
      {
         if (ShadowSet != null)
            ShadowSet(sender, EventArgs.Empty);
      }


      #endregion     
      
      
      
      #region Overrides
      
      /// <summary>
      /// ToString override.
      /// </summary>
      public override string ToString()
      {
         if(!DesignMode)
            return base.ToString();
         else
            return String.Empty;
      }
      #endregion


      
      #region Class Interface

      /// <summary>
      /// Copies the provided shadow to the current object.
      /// </summary>
      /// <param name="shadow">Shadow object to copy.</param>
      public void Copy(Shadow shadow)
      {
         // Only the color is taken from the source; Visible, Extender and Control keep their
         // current values. A null source throws a NullReferenceException.
         m_Color = shadow.Color;
         OnInvalidateStyle(this, EventArgs.Empty);
      }
      #endregion

	  		
	  #region Class Properties
      
      
      /// <summary>
      /// Gets/Sets shadow visibility.
      /// </summary>
      [Description("Gets/Sets shadow visibility.")]
      public bool Visible
      {
         get { return m_Visible; }
         set 
         { 
            m_Visible = value;
            // InvalidateStyle is raised on every assignment. ShadowSet follows for every
            // assignment of true, even when the shadow was already visible. Assigning false raises
            // only InvalidateStyle.
            OnInvalidateStyle(this, EventArgs.Empty);
            if(m_Visible)
               OnShadowSet(this, EventArgs.Empty);
         }            
      }

		/// <summary>
		/// Returning true makes the designer write Visible in every case, even when it is false.
		/// </summary>
		private bool ShouldSerializeVisible() { return true; }
         

      /// <summary>
      /// Gets/Sets shadow color.
      /// </summary>
      [Description("Gets/Sets shadow color.")]
      [Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
      public Color Color
      {
         get { return m_Color; }
         set 
         { 
            m_Color = value;
            OnInvalidateStyle(this, EventArgs.Empty);
         }            
      }
      /// <summary>
      /// Color equality compares more than the ARGB value, so only the named Color.Black counts as
      /// the default; a black built with Color.FromArgb(0, 0, 0) is still written.
      /// </summary>
      private bool ShouldSerializeColor() { return (m_Color == Color.Black) ? false : true; }
      
      #endregion

	}
}
