/*
 * Holds three data-member names for a LightGrid column (display, value and progress-bar value) and
 * a link to the owning grid. DataSource is not stored here; it is read from that grid on each
 * access. The string setters turn null into an empty string, so their getters never return null.
 * The member-name editors and converters attached to those strings work alongside the DataSource
 * property on this same object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Returns the column binding of LightGrid.
    /// </summary>
    [ToolboxItem(false)]
    [TypeConverter(typeof(LightGridColumnBindingConverter))]
    [DesignTimeVisible(false)]
    [Serializable()]
    public class LightGridColumnBinding
    {
        /// <summary>
        /// Owning grid. It stays null after the parameterless constructor, and DataSource then
        /// returns null until Parent is assigned.
        /// </summary>
        LightGrid m_Parent;

        /// <summary>
        /// Starts empty rather than null to match DefaultValue(""), so an untouched binding counts
        /// as default in the designer.
        /// </summary>
        string m_DisplayMember = string.Empty;

        string m_ValueMember = string.Empty;

        string m_ProgressBarValueMember = string.Empty;

        /// <summary>
        /// Leaves the parent unset; only assigning Parent later gives DataSource something to read.
        /// </summary>
        public LightGridColumnBinding()
        {

        }

        public LightGridColumnBinding(LightGrid parent)
        {

            // Links this binding to the grid whose DataSource it reports.
            m_Parent = parent;
        }


        /// <summary>
        /// Returns an empty string so that no class name is displayed.
        /// </summary>
        /// <returns>returns an empty string.</returns>
        public override string ToString()
        {
            // An empty string keeps the property grid from showing the type name beside this
            // expandable entry.
            return String.Empty;
        }

        #region Parent
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public LightGrid Parent
        {
            get { return m_Parent; }

            set { m_Parent = value; }
        }
        #endregion
        #region DataSource
        /// <summary>
        /// Gets the data source.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        [DefaultValue(null)]
        [Category("Data")]
        [Browsable(false)]
        public object DataSource
        {
            // There is no setter, so the data source can only be changed on the grid itself.
            get
            {
                // The grid is read on every call, so a later change to its data source shows here
                // at once.
                if(m_Parent != null)
                    return m_Parent.DataSource;

                return null;
            }

            
        }
        #endregion
        #region DisplayMember
        /// <summary>
        /// Gets or sets the display member.
        /// </summary>
        [Description("Gets or sets the display member.")]
        [Category("Data")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
        public string DisplayMember
        {
            get { return m_DisplayMember; }

            // A null value is stored as empty; for example, DisplayMember = null followed by a
            // read returns "".
            set { m_DisplayMember = value; if (value == null) m_DisplayMember = string.Empty; }

        }
        #endregion
        #region ValueMember
        /// <summary>
        /// Gets or sets the value member.
        /// </summary>
        [Description("Gets or sets the value member.")]
        [Category("Data")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
        public string ValueMember
        {
            get { return m_ValueMember; }

            // Same null-to-empty rule as DisplayMember, so bound code can test for an unset member
            // with a plain empty check.
            set { m_ValueMember = value; if (value == null) m_ValueMember = string.Empty; }

        }
        #endregion

        #region ProgressBarValueMember
        /// <summary>
        /// Gets or sets the value member of the progress bar.
        /// </summary>
        [Description("Gets or sets the value member.")]
        [Category("Data")]
        [DefaultValue("")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
        public string ProgressBarValueMember
        {
            get { return m_ProgressBarValueMember; }

            // Same null-to-empty rule as the other two member names.
            set { m_ProgressBarValueMember = value; if (value == null) m_ProgressBarValueMember = string.Empty; }

        }
        #endregion
    }
}
