using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia
{
	namespace UI.Options
	{
		[DesignerGenerated()]
		public class General : JaldaVia.UI.Base.BaseUserControl
		{

			[DebuggerNonUserCode()]
			public General()
			{
				InitializeComponent();
			}

			//UserControl overrides dispose to clean up the component list.
			[DebuggerNonUserCode()]
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing && components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}

			//Required by the Windows Form Designer
			private System.ComponentModel.IContainer components;

			//NOTE: The following procedure is required by the Windows Form Designer
			//It can be modified using the Windows Form Designer.   
			//Do not modify it using the code editor.
			[DebuggerStepThrough()]
			private void InitializeComponent()
			{
				ObriRex.EntrySet.Controls.HeaderStyle _HeaderStyle1 = new ObriRex.EntrySet.Controls.HeaderStyle();
				ObriRex.EntrySet.Controls.HeaderBorderStyle _HeaderBorderStyle1 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
				ObriRex.EntrySet.Controls.HeaderBorderStyle _HeaderBorderStyle2 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
				ObriRex.EntrySet.Controls.HeaderBorderStyle _HeaderBorderStyle3 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
				ObriRex.EntrySet.Controls.HeaderBorderStyle _HeaderBorderStyle4 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
				ObriRex.EntrySet.Controls.CheckBoxStyle _CheckBoxStyle1 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
				ObriRex.EntrySet.Controls.CheckSignStyle _CheckSignStyle1 = new ObriRex.EntrySet.Controls.CheckSignStyle();
				ObriRex.EntrySet.Controls.CheckBoxLabelStyle _CheckBoxLabelStyle1 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
				ObriRex.EntrySet.Controls.CheckBoxStyle _CheckBoxStyle2 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
				ObriRex.EntrySet.Controls.CheckSignStyle _CheckSignStyle2 = new ObriRex.EntrySet.Controls.CheckSignStyle();
				ObriRex.EntrySet.Controls.CheckBoxLabelStyle _CheckBoxLabelStyle2 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
				ObriRex.EntrySet.Controls.CheckBoxStyle _CheckBoxStyle3 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
				ObriRex.EntrySet.Controls.CheckSignStyle _CheckSignStyle3 = new ObriRex.EntrySet.Controls.CheckSignStyle();
				ObriRex.EntrySet.Controls.CheckBoxLabelStyle _CheckBoxLabelStyle3 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
				ObriRex.EntrySet.Controls.CheckBoxStyle _CheckBoxStyle4 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
				ObriRex.EntrySet.Controls.CheckSignStyle _CheckSignStyle4 = new ObriRex.EntrySet.Controls.CheckSignStyle();
				ObriRex.EntrySet.Controls.CheckBoxLabelStyle _CheckBoxLabelStyle4 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
				this.Header1 = new ObriRex.EntrySet.Controls.Header();
				this.RadioButton1 = new ObriRex.EntrySet.Controls.RadioButton();
				this.RadioButton2 = new ObriRex.EntrySet.Controls.RadioButton();
				this.RadioButton3 = new ObriRex.EntrySet.Controls.RadioButton();
				this.CheckBox1 = new ObriRex.EntrySet.Controls.CheckBox();
				this.Label1 = new System.Windows.Forms.Label();
				this.PictureBox1 = new System.Windows.Forms.PictureBox();
				((System.ComponentModel.ISupportInitialize)this.RadioButton1).BeginInit();
				((System.ComponentModel.ISupportInitialize)this.RadioButton2).BeginInit();
				((System.ComponentModel.ISupportInitialize)this.RadioButton3).BeginInit();
				((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
				this.SuspendLayout();
				//
				//Header1
				//
				this.Header1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				this.Header1.BackColor = System.Drawing.Color.Transparent;
				this.Header1.Image = null;
				this.Header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.Header1.Location = new System.Drawing.Point(15, 52);
				this.Header1.Name = "Header1";
				this.Header1.Size = new System.Drawing.Size(468, 19);
				_HeaderBorderStyle1.FadeColor = System.Drawing.Color.FromArgb(197, 197, 197);
				_HeaderBorderStyle1.LineColor = System.Drawing.Color.FromArgb(197, 197, 197);
				_HeaderBorderStyle2.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
				_HeaderBorderStyle2.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
				_HeaderBorderStyle2.Width = 0;
				_HeaderBorderStyle3.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
				_HeaderBorderStyle3.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
				_HeaderBorderStyle3.Width = 0;
				_HeaderBorderStyle4.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
				_HeaderBorderStyle4.LineColor = System.Drawing.Color.FromArgb(159, 191, 245);
				_HeaderBorderStyle4.Width = 0;
				_HeaderStyle1.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
				_HeaderStyle1.BorderBottom = _HeaderBorderStyle1;
				_HeaderStyle1.BorderLeft = _HeaderBorderStyle2;
				_HeaderStyle1.BorderRight = _HeaderBorderStyle3;
				_HeaderStyle1.BorderTop = _HeaderBorderStyle4;
				_HeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(188, 201, 246);
				_HeaderStyle1.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("238"));
				_HeaderStyle1.FontSubstring = new System.Drawing.Font("Verdana", 8.25f);
				_HeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
				this.Header1.Style = _HeaderStyle1;
				this.Header1.TabIndex = 0;
				this.Header1.Text = "Show the program in system tray";
				this.Header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//RadioButton1
				//
				this.RadioButton1.Checked = true;
				this.RadioButton1.Description = null;
				this.RadioButton1.Location = new System.Drawing.Point(28, 86);
				this.RadioButton1.Name = "RadioButton1";
				this.RadioButton1.Size = new System.Drawing.Size(77, 19);
				_CheckBoxStyle1.CheckStyle = _CheckSignStyle1;
				_CheckBoxStyle1.LabelStyle = _CheckBoxLabelStyle1;
				this.RadioButton1.Style = _CheckBoxStyle1;
				this.RadioButton1.TabIndex = 1;
				this.RadioButton1.Text = "Never";
				//
				//RadioButton2
				//
				this.RadioButton2.Description = null;
				this.RadioButton2.Location = new System.Drawing.Point(28, 111);
				this.RadioButton2.Name = "RadioButton2";
				this.RadioButton2.Size = new System.Drawing.Size(129, 19);
				_CheckBoxStyle2.CheckStyle = _CheckSignStyle2;
				_CheckBoxStyle2.LabelStyle = _CheckBoxLabelStyle2;
				this.RadioButton2.Style = _CheckBoxStyle2;
				this.RadioButton2.TabIndex = 2;
				this.RadioButton2.Text = "Only when minimized";
				//
				//RadioButton3
				//
				this.RadioButton3.Description = null;
				this.RadioButton3.Location = new System.Drawing.Point(28, 135);
				this.RadioButton3.Name = "RadioButton3";
				this.RadioButton3.Size = new System.Drawing.Size(129, 19);
				_CheckBoxStyle3.CheckStyle = _CheckSignStyle3;
				_CheckBoxStyle3.LabelStyle = _CheckBoxLabelStyle3;
				this.RadioButton3.Style = _CheckBoxStyle3;
				this.RadioButton3.TabIndex = 3;
				this.RadioButton3.Text = "Always";
				//
				//CheckBox1
				//
				this.CheckBox1.Description = null;
				this.CheckBox1.Location = new System.Drawing.Point(15, 184);
				this.CheckBox1.Name = "CheckBox1";
				this.CheckBox1.Size = new System.Drawing.Size(358, 19);
				_CheckBoxStyle4.CheckStyle = _CheckSignStyle4;
				_CheckBoxStyle4.LabelStyle = _CheckBoxLabelStyle4;
				this.CheckBox1.Style = _CheckBoxStyle4;
				this.CheckBox1.TabIndex = 4;
				this.CheckBox1.Text = "Show confirmation message when close wizard or application";
				//
				//Label1
				//
				this.Label1.AutoSize = true;
				this.Label1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
				this.Label1.Location = new System.Drawing.Point(49, 27);
				this.Label1.Name = "Label1";
				this.Label1.Size = new System.Drawing.Size(136, 16);
				this.Label1.TabIndex = 5;
				this.Label1.Text = "Setup general settings";
				//
				//PictureBox1
				//
				this.PictureBox1.Image = My.Resources.Resources.OptionsGeneral;
				this.PictureBox1.Location = new System.Drawing.Point(15, 11);
				this.PictureBox1.Name = "PictureBox1";
				this.PictureBox1.Size = new System.Drawing.Size(32, 32);
				this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
				this.PictureBox1.TabIndex = 6;
				this.PictureBox1.TabStop = false;
				//
				//General
				//
				this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.PictureBox1);
				this.Controls.Add(this.Label1);
				this.Controls.Add(this.CheckBox1);
				this.Controls.Add(this.RadioButton3);
				this.Controls.Add(this.RadioButton2);
				this.Controls.Add(this.RadioButton1);
				this.Controls.Add(this.Header1);
				this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.Name = "General";
				this.Size = new System.Drawing.Size(500, 330);
				((System.ComponentModel.ISupportInitialize)this.RadioButton1).EndInit();
				((System.ComponentModel.ISupportInitialize)this.RadioButton2).EndInit();
				((System.ComponentModel.ISupportInitialize)this.RadioButton3).EndInit();
				((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
			private ObriRex.EntrySet.Controls.Header _Header1;

			internal virtual ObriRex.EntrySet.Controls.Header Header1
			{
				get
				{
					return _Header1;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					_Header1 = value;
				}
			}
			private ObriRex.EntrySet.Controls.RadioButton _RadioButton1;

			internal virtual ObriRex.EntrySet.Controls.RadioButton RadioButton1
			{
				get
				{
					return _RadioButton1;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					_RadioButton1 = value;
				}
			}
			private ObriRex.EntrySet.Controls.RadioButton _RadioButton2;

			internal virtual ObriRex.EntrySet.Controls.RadioButton RadioButton2
			{
				get
				{
					return _RadioButton2;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					_RadioButton2 = value;
				}
			}
			private ObriRex.EntrySet.Controls.RadioButton _RadioButton3;

			internal virtual ObriRex.EntrySet.Controls.RadioButton RadioButton3
			{
				get
				{
					return _RadioButton3;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					_RadioButton3 = value;
				}
			}
			private ObriRex.EntrySet.Controls.CheckBox _CheckBox1;

			internal virtual ObriRex.EntrySet.Controls.CheckBox CheckBox1
			{
				get
				{
					return _CheckBox1;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					_CheckBox1 = value;
				}
			}
			private System.Windows.Forms.Label _Label1;

			internal virtual System.Windows.Forms.Label Label1
			{
				get
				{
					return _Label1;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					_Label1 = value;
				}
			}
			private System.Windows.Forms.PictureBox _PictureBox1;

			internal virtual System.Windows.Forms.PictureBox PictureBox1
			{
				get
				{
					return _PictureBox1;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				set
				{
					_PictureBox1 = value;
				}
			}
		}
	}
}
