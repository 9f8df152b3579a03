/*
 * Floating tool window that edits one control's item-binding settings: Id, format, default value
 * and a use-default flag. The owner sets Extender and Designer, then SelectedControl, which loads
 * that control's settings into the fields. Each edit writes straight back through the extender's
 * setters and asks the designer to regenerate code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Extenders.Design
{
	[
	#region Attributes
	ToolboxItem(false),
	DesignTimeVisible(false),
	Serializable()
	#endregion
	]
	internal class ItemBindingExtenderDesignerForm : System.Windows.Forms.Form
	{
		#region Variabile
		private System.Windows.Forms.TextBox txtId;
		private System.Windows.Forms.TextBox txtFormat;
		private System.Windows.Forms.TextBox txtDefaultValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The control whose settings are shown; every extender getter and setter here is keyed by
		/// it.
		/// </summary>
		private System.Windows.Forms.Control m_SelectedControl;
		private ObriRex.EntrySet.Extenders.ItemBindingExtender.ItemBindingExtender m_Extender;
		private ItemBindingExtenderDesigner m_Designer;
		private System.Windows.Forms.CheckBox chkUseDefaultValue;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblControl;
		private System.ComponentModel.Container components;
		#endregion
		
		public ItemBindingExtenderDesignerForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Initial Text values are set before the change handlers are attached, so building the
		/// form never calls into the extender or designer, which are still unset.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtId = new System.Windows.Forms.TextBox();
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.txtDefaultValue = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.chkUseDefaultValue = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblControl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtId
			// 
			this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtId.Location = new System.Drawing.Point(105, 50);
			this.txtId.Name = "txtId";
			this.txtId.Size = new System.Drawing.Size(118, 20);
			this.txtId.TabIndex = 0;
			this.txtId.Text = "";
			this.txtId.TextChanged += new System.EventHandler(this.txtId_TextChanged);
			// 
			// txtFormat
			// 
			this.txtFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFormat.Location = new System.Drawing.Point(105, 75);
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.Size = new System.Drawing.Size(118, 20);
			this.txtFormat.TabIndex = 1;
			this.txtFormat.Text = "";
			this.txtFormat.TextChanged += new System.EventHandler(this.txtFormat_TextChanged);
			// 
			// txtDefaultValue
			// 
			this.txtDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDefaultValue.Location = new System.Drawing.Point(105, 100);
			this.txtDefaultValue.Name = "txtDefaultValue";
			this.txtDefaultValue.Size = new System.Drawing.Size(118, 20);
			this.txtDefaultValue.TabIndex = 2;
			this.txtDefaultValue.Text = "";
			this.txtDefaultValue.TextChanged += new System.EventHandler(this.txtDefaultValue_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(85, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(15, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Id";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(60, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Format";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(30, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "Default value";
			// 
			// chkUseDefaultValue
			// 
			this.chkUseDefaultValue.Location = new System.Drawing.Point(105, 125);
			this.chkUseDefaultValue.Name = "chkUseDefaultValue";
			this.chkUseDefaultValue.Size = new System.Drawing.Size(115, 24);
			this.chkUseDefaultValue.TabIndex = 6;
			this.chkUseDefaultValue.Text = "Use Default Value";
			this.chkUseDefaultValue.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label4.Location = new System.Drawing.Point(4, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 15);
			this.label4.TabIndex = 7;
			this.label4.Text = "Selected Control";
			// 
			// lblControl
			// 
			this.lblControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblControl.Location = new System.Drawing.Point(5, 25);
			this.lblControl.Name = "lblControl";
			this.lblControl.Size = new System.Drawing.Size(220, 20);
			this.lblControl.TabIndex = 8;
			this.lblControl.Text = "No control selected";
			// 
			// ESItemBindingExtenderDesignerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(229, 156);
			this.Controls.Add(this.lblControl);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.chkUseDefaultValue);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtDefaultValue);
			this.Controls.Add(this.txtFormat);
			this.Controls.Add(this.txtId);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ESItemBindingExtenderDesignerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Item Binding Extender Designer";
			this.TopMost = true;
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Cancelling the close and hiding the window keeps this instance alive, so it can be shown
		/// again.
		/// </summary>
		protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
		{
			base.OnClosing( e );
			e.Cancel = true;
			this.Visible = false;
		}
		
		/// <summary>
		/// Writing a field whose value differs raises its change handler. That handler writes the
		/// same value back and calls UpdateCode, so Designer must already be set. A null selected
		/// control cannot get past the Name read.
		/// </summary>
		private void UpdateData()
		{
			this.txtId.Text				= m_Extender.GetId( m_SelectedControl );
			this.txtFormat.Text			= m_Extender.GetFormat( m_SelectedControl );
			this.txtDefaultValue.Text	= m_Extender.GetDefaultValue( m_SelectedControl );
			this.chkUseDefaultValue.Checked = m_Extender.GetUseDefaultValue( m_SelectedControl );
			this.lblControl.Text = m_SelectedControl.Name;
		}

		private void txtId_TextChanged(object sender, System.EventArgs e)
		{
			m_Extender.SetId( m_SelectedControl, txtId.Text );
			m_Designer.UpdateCode();
		}

		private void txtFormat_TextChanged(object sender, System.EventArgs e)
		{
			m_Extender.SetFormat( m_SelectedControl, txtFormat.Text );
			m_Designer.UpdateCode();
		}

		private void txtDefaultValue_TextChanged(object sender, System.EventArgs e)
		{
			m_Extender.SetDefaultValue( m_SelectedControl, txtDefaultValue.Text );
			m_Designer.UpdateCode();
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Extender.SetUseDefaultValue( m_SelectedControl, chkUseDefaultValue.Checked );
			m_Designer.UpdateCode();
		}


		#region properties
		public Control SelectedControl
		{
			// Extender must be assigned first, because UpdateData reads through it at once.
			set
			{
				m_SelectedControl = value;
				UpdateData();
			}

			get
			{
				return m_SelectedControl;
			}
		}

		public ObriRex.EntrySet.Extenders.ItemBindingExtender.ItemBindingExtender Extender
		{
			set
			{
				m_Extender = value;
			}

			get
			{
				return m_Extender;
			}
		}
		public ItemBindingExtenderDesigner Designer
		{
			set
			{
				this.m_Designer = value;
			}

			get
			{
				return m_Designer;
			}

		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style    = unchecked( (int)0x96CC0000 );
				cp.ExStyle  = 0x00000184;
				return base.CreateParams;
			}
		}
		#endregion

	}
}
