using Microsoft.VisualBasic.CompilerServices;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JaldaVia.UI.Options
{
    [DesignerGenerated()]
	public class Connection : JaldaVia.UI.Base.BaseUserControl
	{
		[AccessedThroughProperty("Header1")]
		private Header _Header1;
		[AccessedThroughProperty("Label1")]
		private System.Windows.Forms.Label _Label1;
		[AccessedThroughProperty("PictureBox1")]
		private PictureBox _PictureBox1;
		[AccessedThroughProperty("SpinEditBox1")]
		private SpinEditBox _SpinEditBox1;
		[AccessedThroughProperty("Label2")]
		private ObriRex.EntrySet.Controls.Label _Label2;
		[AccessedThroughProperty("Label3")]
		private ObriRex.EntrySet.Controls.Label _Label3;
		[AccessedThroughProperty("SpinEditBox2")]
		private SpinEditBox _SpinEditBox2;

		[DebuggerNonUserCode()]
		public Connection()
		{
			InitializeComponent();
		}

		// UserControl overrides dispose to clean up the component list.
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
        [DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Header1 = new Header();
			this.Label1 = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.SpinEditBox1 = new ObriRex.EntrySet.Controls.SpinEditBox();
			this.Label2 = new ObriRex.EntrySet.Controls.Label();
			this.Label3 = new ObriRex.EntrySet.Controls.Label();
			this.SpinEditBox2 = new ObriRex.EntrySet.Controls.SpinEditBox();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SpinEditBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Label2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Label3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SpinEditBox2).BeginInit();
			this.SuspendLayout();
			// 
			// Header1
			// 
			this.Header1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.Header1.BackColor = System.Drawing.Color.Transparent;
			this.Header1.Image = null;
			this.Header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Header1.Location = new System.Drawing.Point(15, 52);
			this.Header1.Name = "Header1";
			this.Header1.Size = new System.Drawing.Size(468, 19);
			HeaderStyle headerStyle = new HeaderStyle();
			headerStyle.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			HeaderBorderStyle borderBottom = new HeaderBorderStyle();
			borderBottom.FadeColor = System.Drawing.Color.FromArgb(197, 197, 197);
			borderBottom.LineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			headerStyle.BorderBottom = borderBottom;
			HeaderBorderStyle borderLeft = new HeaderBorderStyle();
			borderLeft.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			borderLeft.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
			borderLeft.Width = 0;
			headerStyle.BorderLeft = borderLeft;
			HeaderBorderStyle borderRight = new HeaderBorderStyle();
			borderRight.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			borderRight.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
			borderRight.Width = 0;
			headerStyle.BorderRight = borderRight;
			HeaderBorderStyle borderTop = new HeaderBorderStyle();
			borderTop.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
			borderTop.LineColor = System.Drawing.Color.FromArgb(159, 191, 245);
			borderTop.Width = 0;
			headerStyle.BorderTop = borderTop;
			headerStyle.FadeColor = System.Drawing.Color.FromArgb(188, 201, 246);
			headerStyle.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			headerStyle.FontSubstring = new System.Drawing.Font("Verdana", 8.25f);
			headerStyle.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.Header1.Style = headerStyle;
			this.Header1.TabIndex = 0;
			this.Header1.Text = "Connection attempts";
			this.Header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Label1.Location = new System.Drawing.Point(49, 27);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(151, 16);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Setup connection options";
			// 
			// PictureBox1
			// 
			this.PictureBox1.Image = global::JaldaVia.My.Resources.Resources.OptionsGeneral;
			this.PictureBox1.Location = new System.Drawing.Point(15, 11);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(32, 32);
			this.PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.PictureBox1.TabIndex = 6;
			this.PictureBox1.TabStop = false;
			// 
			// SpinEditBox1
			// 
			this.SpinEditBox1.DecimalPlaces = 0;
			this.SpinEditBox1.Description = null;
			this.SpinEditBox1.Increment = new decimal(new int[] {1, 0, 0, 0});
			Mark leftMark1 = new Mark();
			leftMark1.Style = new MarkStyle();
			this.SpinEditBox1.LeftMark = leftMark1;
			this.SpinEditBox1.Location = new System.Drawing.Point(206, 92);
			this.SpinEditBox1.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.SpinEditBox1.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.SpinEditBox1.Name = "SpinEditBox1";
			this.SpinEditBox1.Prefix = "";
			Mark rightMark1 = new Mark();
			rightMark1.Style = new MarkStyle();
			this.SpinEditBox1.RightMark = rightMark1;
			ScreenTip screenTip1 = new ScreenTip();
			screenTip1.BackColor = System.Drawing.Color.WhiteSmoke;
			screenTip1.BorderColor = System.Drawing.Color.DarkGray;
			screenTip1.FadeColor = System.Drawing.Color.White;
			screenTip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			screenTip1.ForeColor = System.Drawing.Color.Black;
			this.SpinEditBox1.ScreenTip = screenTip1;
			this.SpinEditBox1.Size = new System.Drawing.Size(121, 20);
			this.SpinEditBox1.StickyLabel = new StickyLabel();
			ControlProgressStyle progressStyle1 = new ControlProgressStyle();
			progressStyle1.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
			progressStyle1.FadeColor = System.Drawing.Color.White;
			SpinEditBoxStyle spinEditBoxStyle1 = new SpinEditBoxStyle();
			spinEditBoxStyle1.ProgressStyle = progressStyle1;
			this.SpinEditBox1.Style = spinEditBoxStyle1;
			this.SpinEditBox1.Suffix = "";
			this.SpinEditBox1.TabIndex = 7;
			this.SpinEditBox1.Text = "3";
			this.SpinEditBox1.ThousandsSeparator = false;
			this.SpinEditBox1.Value = new decimal(new int[] {3, 0, 0, 0});
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.ForeColor = System.Drawing.Color.Black;
			this.Label2.Location = new System.Drawing.Point(15, 92);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(185, 23);
			LabelStyle labelStyle2 = new LabelStyle();
			labelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Label2.Style = labelStyle2;
			this.Label2.TabIndex = 8;
			this.Label2.TabStop = false;
			this.Label2.Text = "Number of attempts:";
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.Color.Transparent;
			this.Label3.ForeColor = System.Drawing.Color.Black;
			this.Label3.Location = new System.Drawing.Point(15, 118);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(185, 23);
			LabelStyle labelStyle3 = new LabelStyle();
			labelStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Label3.Style = labelStyle3;
			this.Label3.TabIndex = 10;
			this.Label3.TabStop = false;
			this.Label3.Text = "Time between retry attempts (sec):";
			// 
			// SpinEditBox2
			// 
			this.SpinEditBox2.DecimalPlaces = 0;
			this.SpinEditBox2.Description = null;
			this.SpinEditBox2.Increment = new decimal(new int[] {1, 0, 0, 0});
			Mark leftMark2 = new Mark();
			leftMark2.Style = new MarkStyle();
			this.SpinEditBox2.LeftMark = leftMark2;
			this.SpinEditBox2.Location = new System.Drawing.Point(206, 118);
			this.SpinEditBox2.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.SpinEditBox2.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.SpinEditBox2.Name = "SpinEditBox2";
			this.SpinEditBox2.Prefix = "";
			Mark rightMark2 = new Mark();
			rightMark2.Style = new MarkStyle();
			this.SpinEditBox2.RightMark = rightMark2;
			ScreenTip screenTip2 = new ScreenTip();
			screenTip2.BackColor = System.Drawing.Color.WhiteSmoke;
			screenTip2.BorderColor = System.Drawing.Color.DarkGray;
			screenTip2.FadeColor = System.Drawing.Color.White;
			screenTip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			screenTip2.ForeColor = System.Drawing.Color.Black;
			this.SpinEditBox2.ScreenTip = screenTip2;
			this.SpinEditBox2.Size = new System.Drawing.Size(121, 20);
			this.SpinEditBox2.StickyLabel = new StickyLabel();
			ControlProgressStyle progressStyle2 = new ControlProgressStyle();
			progressStyle2.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
			progressStyle2.FadeColor = System.Drawing.Color.White;
			SpinEditBoxStyle spinEditBoxStyle2 = new SpinEditBoxStyle();
			spinEditBoxStyle2.ProgressStyle = progressStyle2;
			this.SpinEditBox2.Style = spinEditBoxStyle2;
			this.SpinEditBox2.Suffix = "";
			this.SpinEditBox2.TabIndex = 9;
			this.SpinEditBox2.Text = "5";
			this.SpinEditBox2.ThousandsSeparator = false;
			this.SpinEditBox2.Value = new decimal(new int[] {5, 0, 0, 0});
			// 
			// Connection
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.SpinEditBox2);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.SpinEditBox1);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Header1);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "Connection";
			this.Size = new System.Drawing.Size(500, 330);
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SpinEditBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Label2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Label3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SpinEditBox2).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual Header Header1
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
		internal virtual PictureBox PictureBox1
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
		internal virtual SpinEditBox SpinEditBox1
		{
			get
			{
				return _SpinEditBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SpinEditBox1 = value;
			}
		}
		internal virtual ObriRex.EntrySet.Controls.Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}
		internal virtual ObriRex.EntrySet.Controls.Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}
		internal virtual SpinEditBox SpinEditBox2
		{
			get
			{
				return _SpinEditBox2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SpinEditBox2 = value;
			}
		}
	}
}
