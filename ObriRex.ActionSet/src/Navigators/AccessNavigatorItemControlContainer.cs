/*
 * Hosts a navigator group item container's panel inside a navigator item control. When the control
 * gets a parent, or when the group reports a ContainerPanel change, it clears its children and
 * adds that panel at the origin, anchored on all sides and sized to the control. Height changes
 * reported by the group are copied to the control. Groups that are not item containers are
 * ignored.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators
{
    internal class AccessNavigatorItemControlContainer : AccessNavigatorItemControlBase
    {
        public AccessNavigatorItemControlContainer(NavigatorGroupBase assignedNavigatorGroup, int level)
            : base(assignedNavigatorGroup)
        {
            // The item cannot be selected and is drawn double-buffered. UpdateStyles applies both
            // style changes.
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.DoubleBuffer, true);

            UpdateStyles();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            NavigatorGroupItemContainer container = AssociatedNavigatorGroup as NavigatorGroupItemContainer;
            if (container == null)
                return;

            if (container.ContainerPanel == null)
                return;

            // Clearing first means only one panel is ever hosted. Height is set before the panel
            // is sized, so the panel starts at the group's height.
            this.Controls.Clear();

            Height = container.Height;
            this.Controls.Add(container.ContainerPanel);
            container.ContainerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            container.ContainerPanel.Location = new System.Drawing.Point(0, 0);
            container.ContainerPanel.Size = new Size(Width, Height); 
        }

        protected override void OnAssignedGroupInfoPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnAssignedGroupInfoPropertyChanged(sender, e);

            // Only Height and ContainerPanel changes are handled; other property names get just
            // the base handling.
            if (e.PropertyName == "Height")
            {
                NavigatorGroupItemContainer container = AssociatedNavigatorGroup as NavigatorGroupItemContainer;
                if (container == null)
                    return;

                Height = container.Height;
            }
            else if (e.PropertyName == "ContainerPanel")
            {
                NavigatorGroupItemContainer container = AssociatedNavigatorGroup as NavigatorGroupItemContainer;
                if (container == null)
                    return;

                // Children are cleared before the null check, so a panel changed to null leaves
                // the item empty.
                this.Controls.Clear();

                if (container.ContainerPanel == null)
                    return;

                this.Controls.Add(container.ContainerPanel);
                container.ContainerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                container.ContainerPanel.Location = new System.Drawing.Point(0, 0);
                container.ContainerPanel.Size = new Size(Width, Height); 
            }
        }

        /// <summary>
        /// Returns false for every instance.
        /// </summary>
        protected override bool AllowAnimation
        {
            get
            {
                return false;
            }
        }
    }
}
