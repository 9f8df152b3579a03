/*
 * Groups caption settings, a nested CaptionStyle and two visibility switches, and funnels every
 * change into one internal InvalidateStyle event. The constructor subscribes to the style object's
 * own InvalidateStyle event. The Style setter moves that subscription when the object is replaced,
 * so edits made inside the style reach the same listeners as changes to the visibility flags.
 * Listeners receive the sender unchanged, which is either this object or the CaptionStyle that
 * raised the event.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{



	/// <summary>
	/// Class Captions.
	/// </summary>
	[TypeConverter(typeof(CaptionsConverter))]
	[ToolboxItem(false)]
   [DesignTimeVisible(false)]
	[Serializable]
	public class Captions
	{
      #region Private Varables
      
      /// <summary>
      /// Non-null after construction unless Style is assigned null; the Style setter checks for
      /// null both when it detaches and when it attaches.
      /// </summary>
      private CaptionStyle m_Style;
      private bool m_VisibleCaption;
      private bool m_VisibleShape;
      /// <summary>
      /// When true, ToString returns an empty string instead of the type name.
      /// </summary>
      internal bool DesignMode = false;
      
      #endregion
      
      
      #region Class Initialization
      
      /// <summary>
      /// Class Initialization.
      /// </summary>
      public Captions()
      {
         m_Style = new CaptionStyle();
         m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         m_VisibleCaption = true;
         m_VisibleShape = true;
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

      
      #region internal events


      internal event EventHandler InvalidateStyle;

      /// <summary>
      /// Relays both nested style changes and this object's own property changes; the sender is
      /// passed through unchanged, while the event args are always replaced by EventArgs.Empty.
      /// </summary>
      private void OnInvalidateStyle(object sender, EventArgs e)
      {
         if (InvalidateStyle != null)
            InvalidateStyle(sender, EventArgs.Empty);
      }


      #endregion


      #region Class Properties
      
      /// <summary>
      /// Gets/Sets control caption style
      /// </summary>
      [Description("Gets/Sets control caption style")]
      public CaptionStyle Style
      {
         get { return m_Style; }
         set 
         {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method, so this detaches the handler added earlier for the old object.
            if (m_Style != null)
               m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);

            m_Style = value;
            // Raised after the field is replaced and before the new object is hooked, so listeners
            // already see the new style when they react.
            OnInvalidateStyle(this, EventArgs.Empty);
  
            if (m_Style != null)
               m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
         }            
      }

      
      /// <summary>
      /// Gets/Sets general caption visibility. If set to False
      /// no captions are painted.
      /// </summary>
      [Description("Gets/Sets general caption visibility. If set to False no captions are painted.")]
      public bool VisibleCaption
      {
         get { return m_VisibleCaption; }
         set 
         { 
            m_VisibleCaption = value;
            OnInvalidateStyle(this, EventArgs.Empty);
         }            
      }
      
      /// <summary>
      /// Gets/Sets general caption shape visibility. If set to False
      /// no caption shapes are painted.
      /// </summary>
      [Description("Gets/Sets general caption shape visibility. If set to False no caption shapes are painted.")]
      public bool VisibleShape
      {
         get { return m_VisibleShape; }
         set 
         { 
            m_VisibleShape = value;
            OnInvalidateStyle(this, EventArgs.Empty);
         }            
      }
      
      #endregion
      
       
	}
}
