using System;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Lists;


namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Base class for container panels that need custom background painting.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	class ContainerWithBackground : ControlWithBackground
	{
		private int m_childMouseCounter;
		private bool m_nonchildAreaHasMouse;

		/// <summary>
		/// Initializes a new ContainerWithBackground instance.
		/// </summary>
		public ContainerWithBackground() : base()
		{
			m_childMouseCounter = 0;
			m_nonchildAreaHasMouse = false;
		}

		/// <summary>
		/// Forces the controls to the specified control state.
		/// </summary>
		/// <param name="s">Control state to set.</param>
		/// <param name="animated">Indicates whether the control should be animated to the specified state.</param>
		public override void SetState(ControlState s, bool animated)
		{
			// A pending child hover keeps the container hovered, so a request for Default is
			// raised to Hovered while any child still has the mouse.
			if (m_childMouseCounter > 0 && s == ControlState.Default)
				s = ControlState.Hovered;
			if (s == ControlState.Default)
			{
				// Default is applied after a 70 ms delay, so moving the mouse from the container
				// onto a child, or between children, does not flicker back to Default.
				TimingManager.Instance.DelayDelegate(new SimpleDelegate(this.SetDefaultStateUndelayed), 70);
				return;
			}
			base.SetState (s, animated);
		}

		private void SetDefaultStateUndelayed()
		{
			// Checked again when the delay ends, since the mouse may have re-entered the container
			// or a child in the meantime.
			if (m_childMouseCounter == 0 && !m_nonchildAreaHasMouse)
				base.SetState(ControlState.Default, true);
		}

		/// <summary>
		/// Can be overriden to react on the control's mouse enter event.
		/// </summary>
		protected internal virtual void OnChildMouseEntered()
		{
			// Enter and leave are forwarded to every ancestor container first, so nested
			// containers keep their own counters in step.
			if (this.Parent != null && this.Parent is ContainerWithBackground)
				((ContainerWithBackground)this.Parent).OnChildMouseEntered();
			m_childMouseCounter++;
			// Only the first child entered triggers the hover; further child enters just raise the
			// count.
			if (m_childMouseCounter == 1)
				SetState(ControlState.Hovered, true);
		}

		/// <summary>
		/// Can be overriden to react on the control's mouse leave event.
		/// </summary>
		protected internal virtual void OnChildMouseLeave()
		{
			if (this.Parent != null && this.Parent is ContainerWithBackground)
				((ContainerWithBackground)this.Parent).OnChildMouseLeave();
			// The count never goes below zero, even when a leave arrives without a matching enter.
			if (m_childMouseCounter > 0)
				m_childMouseCounter--;
			if (m_childMouseCounter == 0)
				SetState(ControlState.Default, true);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			// Entering the container itself resets the child count, discarding any enter that
			// never got its leave.
			m_childMouseCounter = 0;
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
			// Every added child reports its own mouse enter and leave, so hovering a child counts
			// as hovering the container.
			e.Control.MouseEnter += new EventHandler(ChildControl_MouseEnter);
			e.Control.MouseLeave += new EventHandler(ChildControl_MouseLeave);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			// Removing a new delegate for the same method detaches the handler added in
			// OnControlAdded, because delegates compare by target and method.
			e.Control.MouseEnter -= new EventHandler(ChildControl_MouseEnter);
			e.Control.MouseLeave -= new EventHandler(ChildControl_MouseLeave);
		}

		private void ChildControl_MouseEnter(object sender, EventArgs e)
		{
			OnChildMouseEntered();
		}

		private void ChildControl_MouseLeave(object sender, EventArgs e)
		{
			OnChildMouseLeave();
		}
	}
}
