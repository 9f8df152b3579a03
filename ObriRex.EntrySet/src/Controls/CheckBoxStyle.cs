using System;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents the style of a checkbox.
    /// </summary>
    [Serializable]
    [ToolboxItem(false), DesignTimeVisible(false)]
    [TypeConverter(typeof(CheckBoxStyleConverter))]
    public class CheckBoxStyle : IDisposable
    {

        #region "Properties"
        /// <summary>
        /// Gets or sets the theme of the control.
        /// </summary>
        [DefaultValue(CheckBoxTheme.Glass)]
        [Description("Gets or sets the theme of the control.")]
        public CheckBoxTheme Theme
        {
            get { return m_Theme; }
            set 
            { 
                m_Theme = value;
                // Before SetParent, a change is only stored.
                if (this.m_Parent != null) { this.m_Parent.Invalidate(); }
            }
        }
        CheckBoxTheme m_Theme = CheckBoxTheme.Glass;

        /// <summary>
        /// Gets or sets the indentation of the text in the control.
        /// </summary>
        [DefaultValue(4),
        Description("Gets or sets the indentation of the text in the control.")]
        public int TextIndent
        {
            get { return m_TextIndent; }
            set { 
                m_TextIndent = value;
                if (this.m_Parent != null) { this.m_Parent.Invalidate(); }
            }
        }
        int m_TextIndent = 4;

        /// <summary>
        /// Gets or sets the indentation of the checkbox in the control.
        /// </summary>
        [DefaultValue(2)]
        [Description("Gets or sets the indentation of the checkbox in the control.")]
        public int CheckIndent
        {
            get { return m_CheckIndent; }
            set { 
                m_CheckIndent = value;
                if (this.m_Parent != null) { this.m_Parent.Invalidate(); }
            }
        }
        int m_CheckIndent = 2;

        /// <summary>
        /// Gets or sets the style of the check of the checkbox.
        /// </summary>
        [Description("Gets or sets the style of the check of the checkbox.")]
        public CheckSignStyle CheckStyle
        {
            get { return m_CheckStyle; }
            set { 
                m_CheckStyle = value;
                if (this.m_Parent != null) { this.m_Parent.Invalidate(); }
            }
        }
        /// <summary>
        /// The nested styles are created with the object so that SetParent can always pass the
        /// parent on to them.
        /// </summary>
        CheckSignStyle m_CheckStyle = new CheckSignStyle();

        /// <summary>
        /// Gets or sets the style of the label of the checkbox.
        /// </summary>
        [Description("Gets or sets the style of the label of the checkbox.")]
        public CheckBoxLabelStyle LabelStyle
        {
            get { return m_LabelStyle; }
            set { 
                // A replacement assigned here gets the parent only on the next SetParent call.
                m_LabelStyle = value;
                if (this.m_Parent != null) { this.m_Parent.Invalidate(); }
            }
        }
        CheckBoxLabelStyle m_LabelStyle = new CheckBoxLabelStyle();
        #endregion

        Control m_Parent;

        #region "Constructor"
        /// <summary>
        /// Initializes new instance.
        /// </summary>
        public CheckBoxStyle()
        {
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~CheckBoxStyle()
        {
            Dispose();
            System.GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Converts the object to a string.
        /// </summary>
        /// <returns>empty</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Must run before Dispose. Afterwards the nested styles are null and this throws.
        /// </summary>
        internal void SetParent(Control Parent)
        {
            this.m_Parent = Parent;
            this.m_CheckStyle.SetParent(Parent);
            this.m_LabelStyle.SetParent(Parent);
        }

        /// <summary>
        /// Disposes resources
        /// </summary>
        public void Dispose()
        {
            // Nulling the nested styles makes a repeated Dispose do nothing.
            if (this.m_CheckStyle != null) { this.m_CheckStyle.Dispose(); this.m_CheckStyle = null;  }
            if (this.m_LabelStyle != null) { this.m_LabelStyle.Dispose(); this.m_LabelStyle = null; }
        }
    }
}
