using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// The dialog RuntimeEngine shows at run time while the evaluation lasts: it tells how many
	/// evaluation days are left and that a licence key is needed after that. A plain dialog.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class RuntimeGetFreeKeyForm : Form
	{
		private Label m_Message;
		private System.Windows.Forms.Button m_Close;

		public RuntimeGetFreeKeyForm()
		{
			m_Message = new Label();
			m_Close = new System.Windows.Forms.Button();
			SuspendLayout();

			m_Message.Location = new Point(12, 12);
			m_Message.Size = new Size(360, 64);
			m_Message.Text = String.Format("ObriRex EntrySet Evaluation {0} days left.", RuntimeEngine.EvalDays) + Environment.NewLine +
				"This is an evaluation version. When the evaluation period ends, a runtime licence key is needed.";

			m_Close.DialogResult = DialogResult.OK;
			m_Close.Location = new Point(297, 84);
			m_Close.Size = new Size(75, 23);
			m_Close.Text = "OK";

			AcceptButton = m_Close;
			CancelButton = m_Close;
			ClientSize = new Size(384, 119);
			Controls.Add(m_Message);
			Controls.Add(m_Close);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "ObriRex EntrySet Evaluation";
			ResumeLayout(false);
		}
	}
}
