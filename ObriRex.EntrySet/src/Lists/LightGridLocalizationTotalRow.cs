using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Returns the localization of the total row.
    /// </summary>
    [ToolboxItem(false)]
    [TypeConverter(typeof(LightGridLocalizationTotalRowConverter))]
    [DesignTimeVisible(false)]
    [Serializable()]
    public class LightGridLocalizationTotalRow
    {
        /// <summary>
        /// Each default text here must match the DefaultValue attribute on its property and the
        /// string in its Reset method, or localized resources will store unchanged values.
        /// </summary>
        private string m_SelectColumn = "Select Column";

        private string m_None = "None";

        private string m_Average = "Average";

        private string m_Count = "Count";

        private string m_Max = "Max";

        private string m_Min = "Min";

        private string m_Sum = "Sum";

        private string m_Custom = "Custom";

        public LightGridLocalizationTotalRow()
        {

        }
        /// <summary>
        /// Returns an empty string so that no class name is displayed.
        /// </summary>
        /// <returns>returns an empty string.</returns>
        public override string ToString()
        {
            // Keeps the type name out of the property grid when this object is shown as an
            // expandable node.
            return String.Empty;
        }

        #region Event Invocations
        /// <summary>
        /// The owning grid subscribes to redraw the totals row when a label changes; without a
        /// subscriber changes only take effect on the next repaint.
        /// </summary>
        internal event EventHandler OnInvalidate;

        /// <summary>
        /// The event is only raised when the event has at least one handler attached.
        /// </summary>
        private void Invalidate()
        {

            if (OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }
        #endregion

        #region SelectColumn
        /// <summary>
        /// Gets or sets the text of \"Select Column\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the \"Select Column\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Select Column")]
        [Localizable(true)]
        public string SelectColumn
        {
            get { return m_SelectColumn; }

            // Null is accepted and stored as is; unlike the column binding members, these texts
            // are not turned into an empty string.
            set { m_SelectColumn = value; Invalidate(); }
        }

        /// <summary>
        /// Called by the property grid through reflection to restore the default text, so the name
        /// must stay Reset plus the property name.
        /// </summary>
        void ResetSelectColumn()
        {
            m_SelectColumn = "Select Column";
            Invalidate();
        }
        #endregion

        #region Average
        /// <summary>
        /// Gets or sets the text of \"Average\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the function \"Average\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Average")]
        [Localizable(true)]
        public string Average
        {
            get { return m_Average; }

            set { m_Average = value; Invalidate(); }
        }

        void ResetAverage()
        {
            m_Average = "Average";
            Invalidate();
        }
        #endregion

        #region None
        /// <summary>
        /// Gets or sets the text of \"None\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the function \"None\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("None")]
        [Localizable(true)]
        public string None
        {
            get { return m_None; }

            set { m_None = value; Invalidate(); }
        }

        void ResetNone()
        {
            m_None = "None";
            Invalidate();
        }
        #endregion

        #region Count
        /// <summary>
        /// Gets or sets the text of \"Count\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the function \"Count\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Count")]
        [Localizable(true)]
        public string Count
        {
            get { return m_Count; }

            set { m_Count = value; Invalidate(); }
        }

        void ResetCount()
        {
            m_Count = "Count";
            Invalidate();
        }
        #endregion

        #region Max
        /// <summary>
        /// Gets or sets the text of \"Max\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the function \"Max\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Max")]
        [Localizable(true)]
        public string Max
        {
            get { return m_Max; }

            set { m_Max = value; Invalidate(); }
        }

        void ResetMax()
        {
            m_Max = "Max";
            Invalidate();
        }
        #endregion

        #region Min
        /// <summary>
        /// Gets or sets the text of \"Min\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the function \"Min\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Min")]
        [Localizable(true)]
        public string Min
        {
            get { return m_Min; }

            set { m_Min = value; Invalidate(); }
        }

        void ResetMin()
        {
            m_Min = "Min";
            Invalidate();
        }
        #endregion

        #region Custom
        /// <summary>
        /// Gets or sets the text of \"Custom\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the function \"Custom\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Custom")]
        [Localizable(true)]
        public string Custom
        {
            get { return m_Custom; }

            set { m_Custom = value; Invalidate(); }
        }

        void ResetCustom()
        {
            m_Custom = "Custom";
            Invalidate();
        }
        #endregion

        #region Sum
        /// <summary>
        /// Gets or sets the text of \"Sum\" in total row.
        /// </summary>
        [Description("Gets or sets the text of the function \"Sum\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Sum")]
        [Localizable(true)]
        public string Sum
        {
            get { return m_Sum; }

            set { m_Sum = value; Invalidate(); }
        }

        void ResetSum()
        {
            m_Sum = "Sum";
            Invalidate();
        }
        #endregion
    }
}
