/*
 * A user control hidden from design view and the toolbox that shows a bold heading above a
 * read-only rich edit box, prefilled with default formatted text that Init can replace.
 */
namespace ObriRex.EntrySet.Controls.Design
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	/// <summary>
	/// Summary description for aboutFAQ.
	/// </summary>
	[System.ComponentModel.DesignTimeVisibleAttribute(false), System.ComponentModel.ToolboxItemAttribute(false)]
	internal class aboutFAQ : UserControl
	{
		private RichEditBox richEditBox1;
		private ObriRex.EntrySet.Controls.Label label4;
		private System.ComponentModel.Container components = null;

		public aboutFAQ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			ObriRex.EntrySet.Controls.StickyLabel entrysetStickyLabel1 = new StickyLabel();
			ObriRex.EntrySet.Controls.RichEditBoxStyle entrysetStyle2 = new RichEditBoxStyle();
			ObriRex.EntrySet.Controls.LabelStyle entrysetStyle1 = new LabelStyle();
			this.richEditBox1 = new RichEditBox();
			this.label4 = new ObriRex.EntrySet.Controls.Label();
			((System.ComponentModel.ISupportInitialize)(this.richEditBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			this.SuspendLayout();
			// 
			// richEditBox1
			// 
			this.richEditBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.richEditBox1.Description = null;
			this.richEditBox1.Location = new System.Drawing.Point(8, 26);
			this.richEditBox1.Name = "richEditBox1";
			this.richEditBox1.ReadOnly = true;
			this.richEditBox1.Size = new System.Drawing.Size(540, 268);
			this.richEditBox1.StickyLabel = entrysetStickyLabel1;
			entrysetStyle2.BorderStyle = ObriRex.EntrySet.BorderStyle.None;
			entrysetStyle2.FillStyle = ObriRex.EntrySet.FillStyle.Solid;
			entrysetStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			entrysetStyle2.ForeColor = System.Drawing.Color.Gray;
			this.richEditBox1.Style = entrysetStyle2;
			this.richEditBox1.TabIndex = 48;
			this.richEditBox1.TextFormatted = "#C808080#B+What about support for Visual Studio 2005?#B-\r\nObriRex products are fully compatible with Visual Studio 2005. You can also expect native .NET Framework specific assemblies being released soon.\r\n\r\n#B+What about upgrades?\r\n#B-Bug fixes and product upgrades with the same major version are free of charge. If you purchase for example version 1.0 and we release 1.1 version, you can use it without the need to reregister or without the need to purchase a new license. Upgrades for versions with different major version (for example from version 1.1 to 2.0 in the future) are paid.#B+\r\n\r\nRun-time fees or royalties?\r\n#B-There are NO runtime royalties. You do not need to pay any extra money when distributing your application with ObriRex products. #B+\r\n\r\nDo I get the source code? Where?\r\n#B-Source code is available for licenses of \"Up to Four developers\" and \"Site License\" and is free of charge. For Single License there is no source code available. To download the source code, register your license key at Customer Web Portal on our website and then you will gain access to the source code.\r\n\r\n#B+How secure is the order process?#B-\r\nUsing your credit card to purchase products from the ObriRex Online Store is a secure process. Your personal information and credit card details are encrypted before they leave your computer and therefore cannot be read as they are sent to us via the Internet.\r\n\r\n#B+What payment methods do you accept?#B-\r\nWe accept Visa, MasterCard/EuroCard, American Express, Diner's Club and Switch, Solo and Delta charge cards. You can safely enter your entire credit card number via our secure server, which encrypts all submitted information.\r\n\r\n";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(496, 16);
			entrysetStyle1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			entrysetStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(42)), ((System.Byte)(96)));
			this.label4.Style = entrysetStyle1;
			this.label4.TabIndex = 47;
			this.label4.TabStop = false;
			this.label4.Text = "Frequently Asked Questions About EntrySet Controls";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// aboutFAQ
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.richEditBox1);
			this.Controls.Add(this.label4);
			this.Name = "aboutFAQ";
			this.Size = new System.Drawing.Size(552, 300);
			((System.ComponentModel.ISupportInitialize)(this.richEditBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			this.ResumeLayout(false);
		}

		public void Init(string faq)
		{
			// Null or empty input keeps the default text set in InitializeComponent instead of
			// blanking the box.
			if (faq != null && faq != string.Empty)
				richEditBox1.TextFormatted = faq;
		}
	}
}
