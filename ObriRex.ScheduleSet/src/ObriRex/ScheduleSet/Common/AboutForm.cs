/*
 * Builds a fixed-size About dialog in code, showing the product name, the executing assembly's
 * version and the current license state. The single OK button is both its dialog result and the
 * accept button, so clicking it or pressing Enter closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Common
{
	/// <summary>
	/// The designers' "About" dialog: the product, its version and whether it is licensed or in
	/// evaluation.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class AboutForm : Form
	{
		public AboutForm()
		{
			Text = "About ObriRex ScheduleSet";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 130);

			Label label = new Label();
			label.Location = new Point(12, 12);
			label.Size = new Size(336, 70);
			// IsEval is true while RuntimeEngine holds no license, so this reads "Evaluation
			// version" until a Run call has stored one.
			label.Text = "ObriRex ScheduleSet\nVersion " + Assembly.GetExecutingAssembly().GetName().Version + "\n\n" +
				(RuntimeEngine.IsEval ? "Evaluation version" : "Licensed version");
			Controls.Add(label);

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(273, 95);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}
