/*
 * Borderless, always-on-top popup that lists fixed data type names. Picking an entry raises
 * SelectionChanged and hides the form, and Escape hides it without a choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design {
	[DesignTimeVisible(false)]
	[ToolboxItem( false )]
	internal class DataTypeDropDownForm : Form {
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListBox listBox1;
		private System.ComponentModel.Container components = null;

		public DataTypeDropDownForm() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add( this.listBox1 );
			this.panel1.Dock=System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location=new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size=new System.Drawing.Size(112, 96);
			this.panel1.TabIndex = 0;
			// 
			// listBox1
			// 
			this.listBox1.BorderStyle=System.Windows.Forms.BorderStyle.None;
			this.listBox1.Dock=System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Items.AddRange( new object[] {
            "String",
            "Integer",
            "Single",
            "Double",
            "Date",
            "Time",
            "DateTime"} );
			this.listBox1.Location=new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size=new System.Drawing.Size(110, 91);
			this.listBox1.TabIndex = 0;
			this.listBox1.SelectedIndexChanged+=new System.EventHandler( this.listBox1_SelectedIndexChanged );
			// 
			// DataTypeDropDownForm
			// 
			this.AutoScaleBaseSize=new System.Drawing.Size(5, 13);
			this.BackColor=System.Drawing.Color.White;
			this.ClientSize=new System.Drawing.Size(112, 96);
			this.Controls.Add( this.panel1 );
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview=true;
			this.Name = "DataTypeDropDownForm";
			this.ShowInTaskbar=false;
			this.StartPosition=System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "DataTypeDropDownForm";
			this.TopMost=true;
			this.KeyUp+=new System.Windows.Forms.KeyEventHandler( this.DataTypeDropDownForm_KeyUp );
			this.panel1.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		/// <summary>
		/// KeyPreview lets this handler see Escape even while the list box has focus.
		/// </summary>
		private void DataTypeDropDownForm_KeyUp( object sender, KeyEventArgs e ) {
			if( e.KeyCode == Keys.Escape ) {
				this.Hide();
				e.Handled = true;
			}
		}

		/// <summary>
		/// This also runs when SelectedValue is set in code and the index changes, so assigning
		/// that property raises SelectionChanged and hides the form.
		/// </summary>
		private void listBox1_SelectedIndexChanged( object sender, EventArgs e ) {
			if( SelectionChanged != null ) SelectionChanged( listBox1, EventArgs.Empty );
			this.Hide();
		}
		public event EventHandler SelectionChanged;
		public string SelectedValue {
			get {
				return listBox1.SelectedItem as string;
			}
			set {
				listBox1.SelectedItem = value;
			}
		}
	}
}
