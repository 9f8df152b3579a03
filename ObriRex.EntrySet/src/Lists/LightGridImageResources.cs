/*
 * Holds five optional row images for the grid (filter, selected, insert, total and total hover)
 * and reports each change through the internal OnInvalidate event so the owner can redraw. Each
 * property setter and its private Reset method both raise that event. The Reset methods and
 * DefaultValue(null) follow the designer convention, letting the property grid reset a property
 * and skip default values. The converter lets the designer expand the object in the property grid
 * and write it into generated code as a call to the parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Class that contains images for various components.
    /// </summary>
    [Serializable]
    [DesignTimeVisible(false)]
    [TypeConverterAttribute(typeof(LightGridImageResourcesConverter))]
    [ToolboxItem(false)]
    public class LightGridImageResources
    {
        private Image m_FilterRow;

        private Image m_SelectedRow;

        private Image m_InsertRow;

        private Image m_TotalRow;

        private Image m_TotalRowHover;

        /// <summary>
        /// Raised with this object as sender after any image is set or reset; the owning grid
        /// subscribes to redraw.
        /// </summary>
        internal event EventHandler OnInvalidate;
        private void Invalidate()
        {
            // With no subscriber a change is only stored.
            if (this.OnInvalidate != null)
                this.OnInvalidate(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets or sets the total row image.
        /// </summary>
        /// <value>The total row image.</value>
        [DefaultValue(null)]
        [Description("Gets or sets the total row image.")]
        public Image TotalRow
        {
            get {return this.m_TotalRow;}
            set { this.m_TotalRow = value; this.Invalidate(); }
        }

        /// <summary>
        /// The property grid finds Reset methods by name, so they stay private yet still run when
        /// the user resets the property.
        /// </summary>
        private void ResetTotalRow()
        {
            this.m_TotalRow = null;
            this.Invalidate();
        }

        /// <summary>
        /// Gets/sets the total row hover image.
        /// </summary>
        /// <value>The total row hover image.</value>
        [DefaultValue(null)]
        [Description("Gets or sets the total row hover image.")]
        public Image TotalRowHover
        {
            get { return this.m_TotalRowHover; }
            set { this.m_TotalRowHover = value; this.Invalidate(); }
        }

        private void ResetTotalRowHover()
        {
            this.m_TotalRowHover = null;
            this.Invalidate();
        }



        /// <summary>
        /// Gets or sets the insert row image.
        /// </summary>
        /// <value>The insert row image.</value>
        [Description("Gets or sets the insert row image.")]
        [DefaultValue(null)]
        public Image InsertRow
        {
            get
            {
                return this.m_InsertRow;
            }
            set
            {
                this.m_InsertRow = value;
                this.Invalidate();
            }
        }

        private void ResetInsertRow()
        {
            this.m_InsertRow = null;
            this.Invalidate();
        }

        /// <summary>
        /// Gets or sets the selected row image.
        /// </summary>
        /// <value>The selected row image.</value>
        [DefaultValue(null)]
        [Description("Gets or sets the selected row image.")]
        public Image SelectedRow
        {
            get
            {
                return this.m_SelectedRow;
            }
            set
            {
                this.m_SelectedRow = value;
                this.Invalidate();
            }
        }

        private void ResetSelectedRow()
        {
            this.m_SelectedRow = null;
            this.Invalidate();
        }

        /// <summary>
        /// Gets or sets the filter row image.
        /// </summary>
        /// <value>The filter row image.</value>
        [DefaultValue(null)]
        [Description("Gets or sets the filter row image.")]
        public Image FilterRow
        {
            get { return m_FilterRow; }
            set
            {
                this.m_FilterRow = value;
                this.Invalidate();
            }
        }

        private void ResetFilterRow()
        {
            this.m_FilterRow = null;
            this.Invalidate();
        }

        #region public overrides ...
        
        /// <summary>
        /// The empty string keeps the collapsed entry in the property grid free of text, leaving
        /// only the expandable image properties.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }

       #endregion

    }



    #region Internal classes



    /// <summary>
    /// Designer converter: ExpandableObjectConverter supplies the expandable sub-properties, and
    /// InstanceDescriptor support supplies code serialization.
    /// </summary>
    internal sealed class LightGridImageResourcesConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // Only an exact match on the full type name takes the descriptor path; derived types
            // and other destinations fall to the base converter.
            if ((destinationType != typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) || (value.GetType().FullName != "ObriRex.EntrySet.Lists.LightGridImageResources"))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            System.Reflection.ConstructorInfo constructor = typeof(LightGridImageResources).GetConstructor(System.Type.EmptyTypes);

            // isComplete is false, so the code serializer also writes the property values after
            // the constructor call.
            return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, null, false);
        }

    }

    #endregion

}
