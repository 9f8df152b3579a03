using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// One tab of AccessNavigatorMDI's button strip; it shows an open group. The active tab is
    /// painted in the Selected states.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class AccessTabButton : RibbonButton
    {
        private NavigatorGroupBase m_group;
        private bool m_active;

        public AccessTabButton(NavigatorGroupBase group)
        {
            m_group = group;
            Text = group.Text;
            UpdateWidth();
        }

        public NavigatorGroupBase AssociatedNavigatorGroup
        {
            get { return m_group; }
        }

        public bool Active
        {
            get { return m_active; }
            set
            {
                m_active = value;
                SetState(CurrentState, false);
            }
        }

        internal override Background RetrieveBackground()
        {
            return new StateDependentBackground(StateDependentFillTarget.AccessTabButton);
        }

        /// <summary>
        /// Selected follows Active, as on the ribbon's tab buttons.
        /// </summary>
        internal override void SetState(ControlState s, bool animated)
        {
            if (m_active)
                base.SetState(s | ControlState.Selected, animated);
            else
                base.SetState(s & (~ControlState.Selected), animated);
        }

        /// <summary>
        /// Fits the width to the text.
        /// </summary>
        public void UpdateWidth()
        {
            Width = TextRenderer.MeasureText(Text, Font).Width + 16;
        }
    }
}
