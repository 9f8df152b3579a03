using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace ObriRex.EntrySet.Common
{
    /// <summary>
    /// Summary description for OfficeResizablePopupContainer.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class OfficeResizablePopupContainer : OfficePopupContainer
    {
        public OfficeResizablePopupContainer()
        {
            // Create resizing control
            m_resizer = new OfficeResizingControl();
            Text = string.Empty;

            // Add resizer to controls collection
            Controls.Add(m_resizer);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// The resizer is kept after the last child that is not a FillControl whenever a control is
        /// added, so docking lays it out at the bottom.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Always base.* first
            base.OnControlAdded(e);

            // Assume no controls except the orientation filler
            int pos = 0;

            // Find position of last non orientation filler control
            for (int i = 0; i < Controls.Count; i++)
                if (!(Controls[i] is FillControl))
                    pos = i;

            // Is the resizer present?
            if (m_resizer != null)
            {
                if (Controls.Contains(m_resizer))
                {
                    // Is it positioned before the orientation filler?
                    pos = System.Math.Max(pos, 0);
                    if (Controls.GetChildIndex(m_resizer) != pos)
                        // Move resizer to end of the array to force layout to the bottom
                        Controls.SetChildIndex(m_resizer, pos);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // The popup's Text is shown on the resizer footer.
            m_resizer.Text = Text;
        }

        public bool ResizerVisible { get { return m_resizer.Visible; } set { m_resizer.Visible = value; } }

        #region Private Variables
        private OfficeResizingControl m_resizer;
        #endregion
    }

    internal class DropDownPopupContainer : OfficeResizablePopupContainer
    {
        public DropDownPopupContainer()
        {
            // These are instance-wide events, so they are detached in Dispose. Otherwise the
            // handlers would keep this popup alive and act on it after disposal.
            WindowsEvents.Instance.AppDeactivated += Events_AppDeactivated;
            WindowsEvents.Instance.MouseButtonMessage += Events_MouseButtonMessage;
            WindowsEvents.Instance.KeyDownMessage += Events_KeyDownMessage;

            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        public DropDownPopupContainer(bool showFooter)
            : this()
        {
            ResizerVisible = showFooter;
        }

        protected override void Dispose(bool disposing)
        {
            WindowsEvents.Instance.AppDeactivated -= Events_AppDeactivated;
            WindowsEvents.Instance.MouseButtonMessage -= Events_MouseButtonMessage;
            WindowsEvents.Instance.KeyDownMessage -= Events_KeyDownMessage;

            base.Dispose(disposing);
        }

        private void Events_AppDeactivated(object sender, EventArgs e)
        {
            // The whole application has gone to the background, so close ourselves if we are visible
            if (Shown) Hide();
        }

        private void Events_MouseButtonMessage(Message msg)
        {
            // A mouse click whose root window is not the popup's form counts as a click outside,
            // so the popup closes.
            if (Shown && (ShowUpForm.GetRoot(msg.HWnd) != FormHandle))
                Hide();
        }

        private void Events_KeyDownMessage(Message msg)
        {
            if (Shown && (msg.WParam == (IntPtr)(int)Keys.Escape))
                Hide();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
    }

}
