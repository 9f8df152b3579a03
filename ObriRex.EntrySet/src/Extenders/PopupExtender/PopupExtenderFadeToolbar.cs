using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Extenders.PopupExtender
{
    /// <summary>
    /// Represent a toolbar
    /// </summary>
    [Serializable]
    [ToolboxItem(false), DesignTimeVisible(false)]
    [TypeConverter(typeof(ObriRex.EntrySet.Extenders.PopupExtender.PopupExtenderFadeToolbarConverter))]
    public class PopupExtenderFadeToolbar
    {
        #region "Constructor"
        /// <summary>
        /// Initializes new instance.
        /// </summary>
        public PopupExtenderFadeToolbar()
        {
            // Each toolbar owns its container from construction, so Container is never null.
            this.m_Container = new DropDownPopupContainer(false);
        }
        #endregion

        /// <summary>
        /// Returns 1 plus the sum of the item widths: items 23, 23 and 40 give 87. With no
        /// ToolStrip the result is 1.
        /// </summary>
        internal int GetWidth()
        {
            if (this.ToolStrip == null) { return 1; }
            int res = 1; // borders.
            foreach (ToolStripItem item in this.ToolStrip.Items)
            {
                res += item.Width;
            }

            return res;
        }

        #region "Properties"
        bool m_Enabled;
        PopupExtenderFadeToolbarLocation m_Location;
        ToolStrip m_ToolStrip;
        DropDownPopupContainer m_Container;

        /// <summary>
        /// Gets or sets a value that determines whether the toolbar is enabled.
        /// </summary>
        [DefaultValue(false)]
        public bool Enabled
        {
            get { return this.m_Enabled; }
            set { this.m_Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value that determines where the extender displays the
        /// toolbar in the dropdown control.
        /// </summary>
        [DefaultValue(PopupExtenderFadeToolbarLocation.Top)]
        public PopupExtenderFadeToolbarLocation Location
        {
            get { return this.m_Location; }
            set { this.m_Location = value; }
        }

        /// <summary>
        /// Gets or sets the ToolStrip to be used as a fade toolbar.
        /// </summary>
        public ToolStrip ToolStrip 
        {
            get { return this.m_ToolStrip; }
            // Assigning a ToolStrip does not touch the container.
            set { this.m_ToolStrip = value; }
        }

        internal DropDownPopupContainer Container
        {
            get { return this.m_Container; }
        }
        #endregion

        /// <summary>
        /// Converts the object to a string representation.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
