using System;
using System.ComponentModel;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Events;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Controls
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class ContainerWithBackground : ControlWithBackground
    {
        /// <summary>
        /// Number of child controls (at any depth, via propagation from nested containers) that
        /// currently report the mouse inside.
        /// </summary>
        private int m_childMouseCounter;

        private bool m_nonchildAreaHasMouse;

        public ContainerWithBackground() : base()
        {
            m_childMouseCounter = 0;
            m_nonchildAreaHasMouse = false;
        }

        internal override void SetState(ControlState s, bool animated)
        {
            // Dont revert state to default if the cursor is above a child control.
            if (m_childMouseCounter > 0 && s == ControlState.Default)
                s = ControlState.Hovered;

            // Delay the transition into the default state for a few milliseconds, so no flickering really occurs.
            // During these few milliseconds, the child control may notify us that it's been entered.
            if (s == ControlState.Default)
            {
                // The default state is applied only after 70 ms, and SetDefaultStateUndelayed
                // rechecks the counters then, so a child entered in that window cancels the
                // revert. The animated flag is not carried over; the delayed revert always
                // animates.
                TimingManager.Instance.DelayDelegate(new SimpleDelegate(SetDefaultStateUndelayed), 70);
                return;
            }

            // Do the transition into any other state straight away.
            base.SetState(s, animated);
        }

        private void SetDefaultStateUndelayed()
        {
            // Reverts only if no child and no own area has the mouse at the moment the delay
            // expires; otherwise the hover look stays.
            if (m_childMouseCounter == 0 && !m_nonchildAreaHasMouse)
                base.SetState(ControlState.Default, true);
        }

        /// <summary>
        /// Called by child controls when the mouse enters the child control.
        /// </summary>
        protected internal virtual void OnChildMouseEntered()
        {
            // Propagate upwards
            if (Parent != null && Parent is ContainerWithBackground)
                ((ContainerWithBackground)Parent).OnChildMouseEntered();
            
            // Update counters
            m_childMouseCounter++;
            
            // Change state
            if (m_childMouseCounter == 1)
                SetState(ControlState.Hovered, true);
        }

        /// <summary>
        /// Called by child controls when the mouse quits the child control.
        /// </summary>
        protected internal virtual void OnChildMouseLeave()
        {
            // Propagate upwards
            if (Parent != null && Parent is ContainerWithBackground)
                ((ContainerWithBackground)Parent).OnChildMouseLeave();

            // Update counters
            if (m_childMouseCounter > 0)
                m_childMouseCounter--;

            // Change state
            if (m_childMouseCounter == 0)
                SetState(ControlState.Default, true);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Make sure all child areas have quit.
            m_childMouseCounter = 0;
            // The counter is reset here because entering our own area means the pointer has left
            // every child, even if a child's leave was missed.
            m_nonchildAreaHasMouse = true;
            
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_nonchildAreaHasMouse = false;
            base.OnMouseLeave(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // Each direct child reports enter and leave through these handlers; nested containers
            // report further up through OnChildMouseEntered and OnChildMouseLeave.
            e.Control.MouseEnter += new EventHandler(ChildControl_MouseEnter);
            e.Control.MouseLeave += new EventHandler(ChildControl_MouseLeave);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);

            // Unhooks the handlers so a removed child no longer changes the counter.
            e.Control.MouseEnter -= new EventHandler(ChildControl_MouseEnter);
            e.Control.MouseLeave -= new EventHandler(ChildControl_MouseLeave);
        }

        private void ChildControl_MouseEnter (object sender, EventArgs e)
        {
            OnChildMouseEntered();
        }

        private void ChildControl_MouseLeave(object sender, EventArgs e)
        {
            OnChildMouseLeave();
        }
    }
}
