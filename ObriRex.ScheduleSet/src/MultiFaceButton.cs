using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars.Common;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using ObriRex.ScheduleSet.Calendars.Common.Elements;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// A small skinned button showing one skin image (an arrow, the month selector mark): its
	/// background follows the mouse state and fades between states, and the skin's button frame
	/// is drawn while it is hovered or pushed.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class MultiFaceButton : ControlWithBackground
	{
		private ImageTarget m_ImageTarget = ImageTarget.Empty;

		public MultiFaceButton()
		{
			SetStyle(ControlStyles.Selectable, false);
		}

		public override Background RetrieveBackground()
		{
			return new StateDependentBackground(
				VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.MultiFaceButton));
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);

			Rectangle rect = this.ClientRectangle;
			if (((ControlState)faceIndex & (ControlState.Hovered | ControlState.Pushed)) != 0)
				VisualManager.Instance.GetFrame(FrameTarget.MultiFaceButton).Draw(e.Graphics, rect);

			Image image = VisualManager.Instance.GetImage(m_ImageTarget);
			if (image != null)
				e.Graphics.DrawImage(image, CommonProcs.CenterRectInRect(rect, image.Size));
		}

		/// <summary>
		/// The skin image the button shows.
		/// </summary>
		public ImageTarget ImageTarget
		{
			get { return m_ImageTarget; }
			set
			{
				m_ImageTarget = value;
				Invalidate();
			}
		}
	}

	/// <summary>
	/// The button of a month header that drops down a MonthSelector. The calendar handles the
	/// selector's DateSelected; the button then closes the drop-down.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class MonthSelectorButton : MultiFaceButton
	{
		private MonthSelector m_MonthSelector;
		private Common.Windows.PopupContainer m_Popup;

		public MonthSelectorButton()
		{
			ImageTarget = ImageTarget.MonthSelectorButton;

			m_MonthSelector = new MonthSelector();
			m_MonthSelector.DateSelected += new EventHandler(m_MonthSelector_DateSelected);

			m_Popup = new Common.Windows.PopupContainer();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Popup != null)
			{
				m_MonthSelector.DateSelected -= new EventHandler(m_MonthSelector_DateSelected);
				m_Popup.Dispose();
				m_Popup = null;
			}
			base.Dispose(disposing);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (SelectorShown)
				HideMonthSelector();
			else
				ShowMonthSelector();
		}

		/// <summary>
		/// Drops the selector down under the button.
		/// </summary>
		internal void ShowMonthSelector()
		{
			m_MonthSelector.Visible = true;
			m_MonthSelector.Location = Point.Empty;
			m_MonthSelector.Parent = m_Popup;
			m_Popup.Size = m_MonthSelector.Size;
			m_Popup.ShowUp(this, new Point(0, Height), true);
		}

		internal void HideMonthSelector()
		{
			if (SelectorShown)
				m_Popup.Hide();
		}

		private void m_MonthSelector_DateSelected(object sender, EventArgs e)
		{
			HideMonthSelector();
		}

		/// <summary>
		/// The selector the button drops down.
		/// </summary>
		public MonthSelector MonthSelector
		{
			get { return m_MonthSelector; }
		}

		/// <summary>
		/// Whether the selector is dropped down.
		/// </summary>
		public bool SelectorShown
		{
			get { return m_Popup != null && m_Popup.Shown; }
		}
	}
}
