/*
 * Draws a button that is one segment of a button group and can optionally toggle a persistent
 * selected look. The LeftEdge and RightEdge flags go into the GroupedButtonBackground, so only a
 * group's outer buttons draw rounded ends. Every state change goes through SetState, which adds or
 * removes the Selected flag to match m_Selected. A click that began while the button was pushed
 * flips Selected when Selectable is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A button of a button group; the first and the last button of the group round the group's
	/// ends. A selectable button stays pressed (selected) after a click until it is clicked again.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonButtonGroupItem), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonButtonDesigner))]
	public class RibbonButtonGroupItem : RibbonButton
	{
		/// <summary>
		/// Both ends default to rounded, so a button on its own looks like a complete group.
		/// </summary>
		private bool m_LeftEdge = true;
		private bool m_RightEdge = true;
		private bool m_Selectable;
		private bool m_Selected;

		public RibbonButtonGroupItem()
		{
			// Grouped buttons show their image to the left of the text by default.
			ImageAlign = ImageAlignment.Left;
		}

		internal override Background RetrieveBackground()
		{
			// The background reads the edge flags when it is built; both edge setters call
			// OnBackgroundChanged after changing a flag.
			GroupedButtonBackground background = new GroupedButtonBackground();
			background.LeftEdge = m_LeftEdge;
			background.RightEdge = m_RightEdge;
			return background;
		}

		internal override void SetState(ControlState s, bool animated)
		{
			// Whatever state the caller passes, such as hover or pushed, the Selected bit is
			// forced to match m_Selected, so the selected look survives mouse movement.
			if (m_Selected)
				base.SetState(s | ControlState.Selected, animated);
			else
				base.SetState(s & ~ControlState.Selected, animated);
		}

		protected override void OnClick(EventArgs e)
		{
			// The state is read before base.OnClick runs, so the toggle depends on the state the
			// button had when the click arrived.
			bool pressed = (CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed;
			base.OnClick(e);
			if (pressed && m_Selectable)
				Selected = !m_Selected;
		}

		[Category("Appearance"), DefaultValue(true)]
		[Description("Gets or sets whether the button rounds the left end of its group.")]
		public bool LeftEdge
		{
			get { return m_LeftEdge; }
			set
			{
				m_LeftEdge = value;
				OnBackgroundChanged();
			}
		}

		[Category("Appearance"), DefaultValue(true)]
		[Description("Gets or sets whether the button rounds the right end of its group.")]
		public bool RightEdge
		{
			get { return m_RightEdge; }
			set
			{
				m_RightEdge = value;
				OnBackgroundChanged();
			}
		}

		[Category("Behavior"), DefaultValue(false)]
		[Description("Gets or sets whether a click selects the button.")]
		public bool Selectable
		{
			get { return m_Selectable; }
			set { m_Selectable = value; }
		}

		[Category("Behavior"), DefaultValue(false)]
		[Description("Gets or sets whether the button is shown selected.")]
		public bool Selected
		{
			get { return m_Selected; }
			set
			{
				// Setting the same value does nothing, which avoids a redundant state update.
				if (m_Selected == value)
					return;
				m_Selected = value;
				// Reapplies the current state so SetState adds or removes the Selected bit right
				// away, without animation.
				SetState(CurrentState, false);
			}
		}

		protected override Size DefaultSize
		{
			get { return new Size(25, 21); }
		}
	}
}
