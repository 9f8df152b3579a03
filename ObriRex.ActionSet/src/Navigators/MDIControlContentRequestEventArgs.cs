/*
 * Event data that a navigator group raises to request a content control and to describe the form
 * that should host it; every setting is a public mutable field that the receiver can overwrite.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators
{
	public class MDIControlContentRequestEventArgs : GroupEventArgs
	{
		public Control Content = null;
		
		public bool IsMDI = true;

        public bool IsModal = true;

		public Size FormSize = new Size(400,300);
        public FormBorderStyle FormBorderStyle = FormBorderStyle.Sizable;
        public FormStartPosition FormStartPosition = FormStartPosition.CenterScreen;
        
		public string Text = string.Empty;

        public bool FormShowInTaskbar;
        public bool FormMinimizeBox;
        public bool FormMaximizeBox;
        public bool FormHelpButton;

		/// <summary>
		/// The constructor overrides two initializers, IsMDI to false and FormShowInTaskbar to
		/// true, so a new request defaults to a modal, non-MDI, sizable 400x300 form, centered on
		/// screen, with no minimize, maximize or help buttons.
		/// </summary>
		public MDIControlContentRequestEventArgs(NavigatorGroupBase requestingNavigatorGroup) : base(requestingNavigatorGroup, null)
		{
			Content = null;

			this.IsMDI = false;
			this.IsModal = true;

			this.FormSize = new Size(400, 300);
			// The requesting group must not be null, because its Text is read here as the form
			// title.
			this.Text = requestingNavigatorGroup.Text;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.FormStartPosition = FormStartPosition.CenterScreen;
            this.FormShowInTaskbar = true;

            this.FormMinimizeBox = false;
            this.FormMaximizeBox = false;
            this.FormHelpButton = false;

		}

		/// <summary>
		/// Re-exposes the base Item as a NavigatorGroupBase.
		/// </summary>
		public NavigatorGroupBase Item
		{
			get { return base.Item; }
		}

	}

	
}
