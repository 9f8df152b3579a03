using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents the style of the <see cref="TaskPanel"/> control.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(TaskPanelStyleConverter)), Serializable()]
    public class TaskPanelStyle
    {
        /// <summary>
        /// These defaults must stay equal to the default values announced for each property, so
        /// designer reset and serialization agree.
        /// </summary>
        private bool m_AntiAlias = true;
        private TaskPanelHeaderStyle m_HeaderStyle;
        private TaskPanelPanelStyle m_PanelStyle;

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="TaskPanelStyle"/> class.
        /// </summary>
        public TaskPanelStyle()
        {
            m_HeaderStyle = new TaskPanelHeaderStyle();
            m_PanelStyle = new TaskPanelPanelStyle();

            // Both child styles report changes through this style, so one listener on Invalidate
            // redraws for header and panel edits alike.
            m_HeaderStyle.OnInvalidate += new EventHandler(OnInvalidate);
            m_PanelStyle.OnInvalidate += new EventHandler(OnInvalidate);
        }

        /// <summary>
        /// Gets a string value indicating the current instance of the <see cref="TaskPanelStyle"/> class.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }
        #endregion

        internal event EventHandler Invalidate;

        /// <summary>
        /// Passes a child's notice on with this style as sender, keeping the child's event
        /// arguments.
        /// </summary>
        private void OnInvalidate(object sender, EventArgs e)
        {
            if (Invalidate != null)
                Invalidate(this, e);
        }

        /// <summary>
        /// Gets or sets the task panel header style.
        /// </summary>
        [Description("Gets or sets the task panel header style.")]
        public TaskPanelHeaderStyle HeaderStyle
        {
            get { return m_HeaderStyle; }
            set
            {
                // Detach from the outgoing style first, or its later edits would still redraw the
                // control. Removing with a new delegate works because delegates compare by target
                // and method.
                if (m_HeaderStyle != null)
                    m_HeaderStyle.OnInvalidate -= new EventHandler(OnInvalidate);
                m_HeaderStyle = value;
                // A null value is stored but gets no handler.
                if (m_HeaderStyle != null)
                    m_HeaderStyle.OnInvalidate += new EventHandler(OnInvalidate);
            }
        }

        /// <summary>
        /// Gets or sets the task panel main style.
        /// </summary>
        [Description("Gets or sets the task panel main style.")]
        public TaskPanelPanelStyle PanelStyle
        {
            get { return m_PanelStyle; }
            set 
            {
                if (m_PanelStyle != null)
                    m_PanelStyle.OnInvalidate -= new EventHandler(OnInvalidate);
                m_PanelStyle = value;
                if (m_PanelStyle != null)
                    m_PanelStyle.OnInvalidate += new EventHandler(OnInvalidate);
            }
        }

        /// <summary>
        /// Defines whether antialiasing is used to paint the control.
        /// </summary>
        [DefaultValue(true), Description("Defines whether antialiasing is used to paint the control."), Category("Appearance")]
        public bool AntiAlias
        {
            get { return m_AntiAlias; }
            set 
            {
                m_AntiAlias = value;
                // Raised directly because this setting belongs to this style, not to a child.
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }
    }
}
