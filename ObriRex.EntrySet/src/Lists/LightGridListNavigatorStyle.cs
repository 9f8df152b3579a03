/*
 * Holds the appearance settings of a light grid list navigator (height, fore, back, fade and line
 * colors, and a fill style) and tells its owner when any of them changes. Every property setter
 * and Reset method stores the value and then raises the internal OnInvalidate event, so a
 * subscriber can repaint; if no one has subscribed, nothing further happens. The designer finds
 * the ShouldSerialize and Reset methods by name, and they compare against and restore the same
 * literals the fields start with. The paired converter lets the property grid expand the style,
 * and tells code serialization to build it with the parameterless constructor and then write each
 * changed property.
 */
namespace ObriRex.EntrySet.Lists
{
   using System;
   using System.ComponentModel;
   using System.ComponentModel.Design.Serialization;
   using System.Drawing;
   using System.Drawing.Design;
   using System.Globalization;
   using System.Reflection;

   /// <summary>
   /// The converter named here makes the style expandable in the property grid and controls how the
   /// designer writes it to code.
   /// </summary>
   [Serializable]
   [DesignTimeVisible(false), ToolboxItem(false), TypeConverter(typeof(LightGridListNavigatorStyleConverter))]
   public class LightGridListNavigatorStyle : IDisposable
   {

      #region Private Fields
      /// <summary>
      /// These initial values double as the defaults. ShouldSerializeXxx and ResetXxx repeat the
      /// same literals, and Height and FillStyle also repeat them in DefaultValue attributes, so
      /// changing a default means changing it in every one of those places.
      /// </summary>
      private Color m_BackColor = Color.AliceBlue;
      private Color m_FadeColor = Color.LightSteelBlue;
      private FillStyle m_FillStyle = FillStyle.VerticalFading;
      private Color m_ForeColor = Color.Black;
      private Color m_LineColor = Color.SteelBlue;
      private int m_Height = 21;
      #endregion

      #region Constructors
      public LightGridListNavigatorStyle()
      {
      }

      /// <summary>
      /// The finalizer only calls Dispose, which has an empty body, so finalization releases
      /// nothing.
      /// </summary>
      ~LightGridListNavigatorStyle()
      {
         this.Dispose();
         System.GC.SuppressFinalize(this);
      }
      #endregion

      #region Private Fields
      /// <summary>
      /// Backing delegate for OnInvalidate; it is null while no handler is attached.
      /// </summary>
      private EventHandler m_OnInvalidate;
      #endregion

      #region Event Handling
      /// <summary>
      /// Internal, so only code in this assembly can listen for changes to the style.
      /// </summary>
      internal event EventHandler OnInvalidate
      {
         add
         {
            // Lock-free subscribe: combine the handler with the snapshot just read, then publish
            // the result only if the field still holds that snapshot. CompareExchange returns the
            // value it found. If another thread changed the field in the meantime, that value
            // differs from previous and the loop retries with it, so no concurrent add or remove
            // is lost.
            EventHandler previous;
            EventHandler current = this.m_OnInvalidate;
            do
            {
               previous = current;
               EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
               current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_OnInvalidate, combined, previous);
            }
            while ((object)current != (object)previous);
         }
         remove
         {
            // Same compare-and-swap loop as add, but using Delegate.Remove; removing a handler
            // that was never added leaves the list unchanged.
            EventHandler previous;
            EventHandler current = this.m_OnInvalidate;
            do
            {
               previous = current;
               EventHandler combined = (EventHandler)Delegate.Remove(previous, value);
               current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_OnInvalidate, combined, previous);
            }
            while ((object)current != (object)previous);
         }
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Called after every property change. It passes this as the sender and EventArgs.Empty, and
      /// does nothing while there are no subscribers.
      /// </summary>
      private void Invalidate()
      {
         if (m_OnInvalidate != null)
         {
            m_OnInvalidate(this, EventArgs.Empty);
         }
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Returning an empty string leaves the collapsed grid row for the style blank, because the
      /// base converter's string conversion uses ToString.
      /// </summary>
      public override string ToString()
      {
         return string.Empty;
      }
      #endregion

      #region Public Properties


      /// <summary>
      /// Height has a DefaultValue but no ShouldSerializeHeight, so the designer compares against
      /// 21 to decide whether to write it, and calls ResetHeight for the grid's Reset command.
      /// </summary>
      [RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), DefaultValue(21), Description("Gets or sets the height."), Browsable(true)]
      public int Height
      {
         get
         {
            return m_Height;
         }
         set
         {
            // There is no range check: any int, including zero or a negative value, is stored and
            // passed on.
            m_Height = value;
            Invalidate();
         }
      }
      private void ResetHeight()
      {
         m_Height = 21;
         this.Invalidate();
      }

      [RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), Description("Gets or sets the fore color of the list navigator."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
      public Color ForeColor
      {
         get
         {
            return m_ForeColor;
         }
         set
         {
            m_ForeColor = value;
            Invalidate();
         }
      }
      /// <summary>
      /// The designer writes ForeColor only when this returns true, so a Black value is never
      /// written to code.
      /// </summary>
      private bool ShouldSerializeForeColor()
      {
         return m_ForeColor != Color.Black;
      }
      private void ResetForeColor()
      {
         m_ForeColor = Color.Black;
         this.Invalidate();
      }

      [RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), Description("Gets or sets the back color of the list navigator."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
      public Color BackColor
      {
         get
         {
            return m_BackColor;
         }
         set
         {
            m_BackColor = value;
            Invalidate();
         }
      }
      private bool ShouldSerializeBackColor()
      {
         return m_BackColor != Color.AliceBlue;
      }
      private void ResetBackColor()
      {
         m_BackColor = Color.AliceBlue;
         this.Invalidate();
      }

      [RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), Description("Gets or sets the fade color of the list navigator."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
      public Color FadeColor
      {
         get
         {
            return m_FadeColor;
         }
         set
         {
            m_FadeColor = value;
            Invalidate();
         }
      }
      private bool ShouldSerializeFadeColor()
      {
         return m_FadeColor != Color.LightSteelBlue;
      }
      private void ResetFadeColor()
      {
         m_FadeColor = Color.LightSteelBlue;
         this.Invalidate();
      }

      [RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), Description("Gets or sets the border color of the list navigator."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
      public Color LineColor
      {
         get
         {
            return m_LineColor;
         }
         set
         {
            m_LineColor = value;
            Invalidate();
         }
      }
      private bool ShouldSerializeLineColor()
      {
         return m_LineColor != Color.SteelBlue;
      }
      private void ResetLineColor()
      {
         m_LineColor = Color.SteelBlue;
         this.Invalidate();
      }


      /// <summary>
      /// FillStyle.VerticalFading appears three times: in the field initializer, in this
      /// DefaultValue and in ResetFillStyle.
      /// </summary>
      [RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), DefaultValue(FillStyle.VerticalFading), Description("Gets or sets the fill style of the list navigator."), Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
      public FillStyle FillStyle
      {
         get
         {
            return m_FillStyle;
         }
         set
         {
            m_FillStyle = value;
            Invalidate();
         }
      }
      private void ResetFillStyle()
      {
         m_FillStyle = FillStyle.VerticalFading;
         this.Invalidate();
      }
      #endregion

      #region IDisposable Members

      /// <summary>
      /// The style holds only colors, an int, an enum and a delegate, so there is nothing to
      /// release, and calling this any number of times has no effect.
      /// </summary>
      public void Dispose()
      {
      }

      #endregion
   }

   /// <summary>
   /// Makes the style expandable in the property grid and supplies an InstanceDescriptor so code
   /// serialization can recreate it.
   /// </summary>
   internal sealed class LightGridListNavigatorStyleConverter : ExpandableObjectConverter
   {
      /// <summary>
      /// Adds InstanceDescriptor to the conversions the base converter already supports.
      /// </summary>
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
         if (destinationType == typeof(InstanceDescriptor))
         {
            return true;
         }
         return base.CanConvertTo(context, destinationType);
      }

      public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
      {
         // Only an exact LightGridListNavigatorStyle, matched by its full type name, gets a
         // descriptor; a subclass falls through to the base conversion. value must be non-null
         // here, since GetType is called on it.
         if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridListNavigatorStyle")
         {
            ConstructorInfo constructor = typeof(LightGridListNavigatorStyle).GetConstructor(Type.EmptyTypes);
            // isComplete is false, so the serializer emits a call to the parameterless constructor
            // and then writes each property that should be serialized. For example, a changed
            // BackColor becomes a separate assignment after the constructor call.
            return new InstanceDescriptor(constructor, null, false);
         }
         return base.ConvertTo(context, culture, value, destinationType);
      }
   }
}
