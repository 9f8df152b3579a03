/*
 * A popup that pairs a gallery drop-down with a title label. The label shows the panel's Text and
 * is hidden when the text is empty.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	/// <summary>
	/// A popup showing a gallery drop-down under a title band with the panel's text.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class GalleryPanel : ObriRex.ActionSet.RibbonUI.Windows.OfficePopupContainer
	{
		private const int TitleHeight = 20;

		private Label m_Title;

		public GalleryPanel(RibbonGalleryDropDown gallery)
		{
			m_Title = new Label();
			m_Title.Dock = DockStyle.Top;
			m_Title.Height = TitleHeight;
			m_Title.TextAlign = ContentAlignment.MiddleLeft;
			m_Title.BackColor = Color.Transparent;
			gallery.Dock = DockStyle.Fill;
			// The gallery is added first, so it sits at the front of the z-order. It is therefore
			// docked after the title and fills only the space below it.
			Controls.Add(gallery);
			Controls.Add(m_Title);
		}

		protected override object RetrieveBackgroundFill()
		{
			return VisualManager.Instance.GetFill(FillTarget.RibbonMainMenuBg);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			m_Title.Text = Text;
			// With no text, the title is hidden and the gallery fills the whole panel.
			m_Title.Visible = Text != null && Text.Length > 0;
		}
	}
}
