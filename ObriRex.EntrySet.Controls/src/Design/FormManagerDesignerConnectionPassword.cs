/*
 * Asks for a database password in a fixed, topmost dialog that shows the user name read-only
 * beside a masked password box. The two text properties fill the boxes and read them back, and the
 * OK and Cancel buttons set the form's DialogResult.
 */
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// These attributes keep the dialog out of the designer's toolbox and component tray.
	/// </summary>
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	internal class FormManagerDesignerConnectionPassword : System.Windows.Forms.Form
	{
	    private System.ComponentModel.Container components = null;
		EditBox txtUsername;
		EditBox txtPasword;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private ObriRex.EntrySet.Controls.Button button1;
		private ObriRex.EntrySet.Controls.Button button2;

		public FormManagerDesignerConnectionPassword()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Nothing is ever added to components, so it stays null and this check skips it.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel5 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Mark mark5 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle5 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark6 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle6 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle1 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.StickyLabel stickyLabel1 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Mark mark1 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle1 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle markStyle2 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.EditBoxStyle editBoxStyle2 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyle1 = new ObriRex.EntrySet.Controls.ButtonStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyle2 = new ObriRex.EntrySet.Controls.ButtonStyle();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormManagerDesignerConnectionPassword));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUsername = new ObriRex.EntrySet.Controls.EditBox();
			this.txtPasword = new ObriRex.EntrySet.Controls.EditBox();
			this.button1 = new ObriRex.EntrySet.Controls.Button();
			this.button2 = new ObriRex.EntrySet.Controls.Button();
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPasword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(22, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(180, 25);
			this.label1.TabIndex = 1;
			this.label1.Text = "Username";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(178, 25);
			this.label2.TabIndex = 2;
			this.label2.Text = "Password";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUsername
			// 
			stickyLabel5.LabelControl = this.label1;
			this.txtUsername.StickyLabel = stickyLabel5;
			this.txtUsername.HintText = "";
			mark5.Style = markStyle5;
			this.txtUsername.LeftMark = mark5;
			this.txtUsername.Location = new System.Drawing.Point(80, 20);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.ReadOnly = true;
			mark6.Style = markStyle6;
			this.txtUsername.RightMark = mark6;
			this.txtUsername.Size = new System.Drawing.Size(120, 21);
			editBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtUsername.Style = editBoxStyle1;
			this.txtUsername.TabIndex = 1;
			// 
			// txtPasword
			// 
			stickyLabel1.LabelControl = this.label2;
			this.txtPasword.StickyLabel = stickyLabel1;
			this.txtPasword.HintText = "";
			mark1.Style = markStyle1;
			this.txtPasword.LeftMark = mark1;
			this.txtPasword.Location = new System.Drawing.Point(80, 50);
			this.txtPasword.Name = "txtPasword";
			this.txtPasword.PasswordChar = '*';
			mark2.Style = markStyle2;
			this.txtPasword.RightMark = mark2;
			this.txtPasword.Size = new System.Drawing.Size(120, 21);
			editBoxStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtPasword.Style = editBoxStyle2;
			this.txtPasword.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(34, 90);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button1.Style = buttonStyle1;
			this.button1.TabIndex = 2;
			this.button1.Text = "OK";
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(129, 90);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button2.Style = buttonStyle2;
			this.button2.TabIndex = 3;
			this.button2.Text = "Cancel";
			// 
			// FormManagerDesignerConnectionPassword
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(239, 133);
			this.Controls.Add(this.txtPasword);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUsername);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormManagerDesignerConnectionPassword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Specify DB pasword";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPasword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each label is 180 px wide and runs under its edit box (label at x 22–202, box at x
		/// 80–200). Bringing the boxes to the front keeps them above the labels.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);
			// The two boxes do not overlap (y 20–41 and 50–71), so only raising each box above its
			// label matters, not the order of these calls.
			txtPasword.BringToFront();

			txtUsername.BringToFront();
		}

		/// <summary>
		/// Returns the typed text; TabIndex 0 puts initial focus here because the user name box is
		/// read-only.
		/// </summary>
		public string PasswordText
		{
			get
			{
				return txtPasword.Text;
			}
			set
			{
				txtPasword.Text = value;
			}
		}
		/// <summary>
		/// ReadOnly stops only the user's typing; this setter still writes the box.
		/// </summary>
		public string UserNameText
		{
			get
			{
				return txtUsername.Text;
			}
			set
			{
				txtUsername.Text = value;
			}
		}

	


	}
}
