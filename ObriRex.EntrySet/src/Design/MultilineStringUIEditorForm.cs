/*
 * Modal dialog that puts a MultilineStringEditor above OK and Cancel buttons; each button sets the
 * form's DialogResult, and m_fse is internal, letting code in the assembly set and read
 * MultilineString around ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// Dialog for editing a multiline string value.
	/// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
	internal class MultilineStringUIEditorForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
        internal MultilineStringEditor m_fse;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MultilineStringUIEditorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Focus is requested during construction, before the form is shown.
            m_fse.Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Lays out the editor at 600 by 432 with both buttons anchored bottom-right; CancelButton
		/// maps Escape to Cancel, and with no AcceptButton set, Enter does not press OK.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MultilineStringUIEditorForm));
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_fse = new ObriRex.EntrySet.Design.MultilineStringEditor();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(536, 448);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "Cancel";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Location = new System.Drawing.Point(456, 448);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.TabIndex = 1;
            this.m_btnOK.Text = "OK";
            // 
            // m_fse
            // 
            this.m_fse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_fse.MultilineString = "";
            this.m_fse.Location = new System.Drawing.Point(8, 8);
            this.m_fse.Name = "m_fse";
            this.m_fse.Size = new System.Drawing.Size(600, 432);
            this.m_fse.TabIndex = 0;
            // 
            // MultilineStringUIEditorForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(616, 478);
            this.Controls.Add(this.m_fse);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MultilineStringUIEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multiline String Editor";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
