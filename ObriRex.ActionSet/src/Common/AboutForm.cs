/*
 * Builds a fixed-size dialog that shows the product name, the assembly's version and its licence
 * state, with an OK button that closes it returning DialogResult.OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// The designers' About box: the product, its version and whether it runs licensed or in
	/// evaluation.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class AboutForm : Form
	{
		public AboutForm()
		{
			Text = "About ObriRex ActionSet";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 130);

			Label info = new Label();
			info.SetBounds(12, 12, 296, 70);
			// EvalEnd is tested before IsEval, so an expired evaluation reads "Evaluation expired"
			// whatever IsEval says.
			info.Text = "ObriRex ActionSet\nVersion " + GetType().Assembly.GetName().Version + "\n" +
				(RuntimeEngine.EvalEnd ? "Evaluation expired" : RuntimeEngine.IsEval ? "Evaluation" : "Licensed");
			Controls.Add(info);

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(233, 95, 75, 23);
			Controls.Add(ok);
			// Enter now presses OK and closes the dialog.
			AcceptButton = ok;
		}
	}
}
