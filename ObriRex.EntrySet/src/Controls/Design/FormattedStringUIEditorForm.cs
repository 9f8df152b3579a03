/*
 * A modal dialog that puts a FormattedStringEditor above OK and Cancel buttons; each button closes
 * the dialog with its own DialogResult, and CancelButton makes Escape act as Cancel. The
 * constructors that take a style chain to the parameterless one, so the editor exists before they
 * copy the style's fore color into the editor's text box style.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ObriRex.EntrySet.Controls.Design
{
    /// <summary>
	/// Dialog for editing a formatted string.
	/// </summary>
    [
    DesignTimeVisible(false),
    ToolboxItem(false)
    ]
	class FormattedStringUIEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnOK;
        internal FormattedStringEditor m_fse;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormattedStringUIEditorForm()
		{
			//
			// Required for designer support
			//
			InitializeComponent();
            m_fse.Focus();
		}
        /// <summary>
        /// The chain to this() is needed because m_fse is created in InitializeComponent; without
        /// it the next line would read a null field.
        /// </summary>
        public FormattedStringUIEditorForm(RichEditBoxStyle style):this()
        {
            m_fse.m_textBox.Style.ForeColor = style.ForeColor;
        }
        public FormattedStringUIEditorForm(RichLabelStyle style):this()
        {
            m_fse.m_textBox.Style.ForeColor = style.ForeColor;
        }
        public FormattedStringUIEditorForm(ComboBoxStyle style)
            : this()
        {
            m_fse.m_textBox.Style.ForeColor = style.ForeColor;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; base.Dispose releases the child
			// controls through the Controls collection.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormattedStringUIEditorForm));
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_fse = new ObriRex.EntrySet.Controls.Design.FormattedStringEditor();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(536, 448);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "Cancel";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Location = new System.Drawing.Point(456, 448);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.TabIndex = 1;
            this.m_btnOK.Text = "OK";
            // 
            // m_fse
            // 
            this.m_fse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right;
            this.m_fse.FormattedString = "";
            this.m_fse.Location = new System.Drawing.Point(8, 8);
            this.m_fse.Name = "m_fse";
            this.m_fse.Size = new System.Drawing.Size(600, 432);
            this.m_fse.TabIndex = 0;
            // 
            // FormattedStringUIEditorForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(616, 478);
            this.Controls.Add(this.m_fse);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FormattedStringUIEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formatted String Editor";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
