using System;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.Navigators;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Common;
using JaldaVia.UI.Base;

namespace JaldaVia.UI.Options
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class OptionDialog : BaseDialogForm
	{

		#region  Form overrides dll stuff 

		public OptionDialog()
		{
			Load += OptionDialog_Load;
			OptionsGeneral = null;
			OptionsConnection = null;
			OptionsProxy = null;
			OptionsPurging = null;
			OptionsAdvanced = null;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				if (disposing)
				{
					DisposePages();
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

			ActionScreenTip ScreenTip1 = new ActionScreenTip();
			NavigatorsFlag NavigatorsFlag1 = new NavigatorsFlag();
			ActionScreenTip ScreenTip2 = new ActionScreenTip();
			NavigatorsFlag NavigatorsFlag2 = new NavigatorsFlag();
			ActionScreenTip ScreenTip3 = new ActionScreenTip();
			NavigatorsFlag NavigatorsFlag3 = new NavigatorsFlag();
			ActionScreenTip ScreenTip4 = new ActionScreenTip();
			NavigatorsFlag NavigatorsFlag4 = new NavigatorsFlag();
			ActionScreenTip ScreenTip5 = new ActionScreenTip();
			NavigatorsFlag NavigatorsFlag5 = new NavigatorsFlag();
			ObriRex.EntrySet.Controls.ButtonStyle ButtonStyle1 = new ObriRex.EntrySet.Controls.ButtonStyle();
			ObriRex.EntrySet.Controls.ButtonStyle ButtonStyle2 = new ObriRex.EntrySet.Controls.ButtonStyle();
			System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionDialog));
			this.RibbonForm1 = new RibbonForm();
			this.RibbonScrollablePanel1 = new RibbonScrollablePanel();
			this.RibbonPanel1 = new RibbonPanel();
			this.Panel1 = new Panel();
			this.Button2 = new ObriRex.EntrySet.Controls.Button();
			this.Button1 = new ObriRex.EntrySet.Controls.Button();
			this.SimpleNavigator1 = new SimpleNavigator();
			this.NavigatorGroupSubitem1 = new NavigatorGroupSubitem();
			this.NavigatorGroupSubitem2 = new NavigatorGroupSubitem();
			this.NavigatorGroupSubitem3 = new NavigatorGroupSubitem();
			this.NavigatorGroupSubitem4 = new NavigatorGroupSubitem();
			this.NavigatorGroupSubitem5 = new NavigatorGroupSubitem();
			((System.ComponentModel.ISupportInitialize)this.RibbonForm1).BeginInit();
			this.RibbonForm1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanel1).BeginInit();
			this.RibbonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Button2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Button1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SimpleNavigator1).BeginInit();
			this.SuspendLayout();
			//
			//RibbonForm1
			//
			this.RibbonForm1.ClientContainer = this.RibbonScrollablePanel1;
			this.RibbonForm1.Controls.Add(this.RibbonScrollablePanel1);
			this.RibbonForm1.Cursor = System.Windows.Forms.Cursors.Default;
			this.RibbonForm1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RibbonForm1.FormBackground = RibbonBackground.Solid;
			this.RibbonForm1.Icon = ((System.Drawing.Image)(Resources.GetObject("RibbonForm1.Icon")));
			this.RibbonForm1.Location = new System.Drawing.Point(0, 0);
			this.RibbonForm1.Name = "RibbonForm1";
			this.RibbonForm1.ShowButtonBar = false;
			this.RibbonForm1.ShowMinimizeButton = false;
			this.RibbonForm1.ShowResizeHandler = false;
			this.RibbonForm1.Size = new System.Drawing.Size(662, 527);
			this.RibbonForm1.TabIndex = 0;
			//
			//RibbonScrollablePanel1
			//
			this.RibbonScrollablePanel1.BackColor = System.Drawing.Color.Transparent;
			this.RibbonScrollablePanel1.FormBackground = RibbonBackground.Solid;
			this.RibbonScrollablePanel1.InnerControl = this.RibbonPanel1;
			this.RibbonScrollablePanel1.Location = new System.Drawing.Point(1, 28);
			this.RibbonScrollablePanel1.Name = "RibbonScrollablePanel1";
			this.RibbonScrollablePanel1.Size = new System.Drawing.Size(659, 496);
			this.RibbonScrollablePanel1.TabIndex = 1;
			//
			//RibbonPanel1
			//
			this.RibbonPanel1.BackColor = System.Drawing.Color.Transparent;
			this.RibbonPanel1.Controls.Add(this.Panel1);
			this.RibbonPanel1.Controls.Add(this.Button2);
			this.RibbonPanel1.Controls.Add(this.Button1);
			this.RibbonPanel1.Controls.Add(this.SimpleNavigator1);
			this.RibbonPanel1.FormBackground = RibbonBackground.Solid;
			this.RibbonPanel1.Location = new System.Drawing.Point(0, 0);
			this.RibbonPanel1.Name = "RibbonPanel1";
			this.RibbonPanel1.Size = new System.Drawing.Size(659, 496);
			this.RibbonPanel1.TabIndex = 0;
			//
			//Panel1
			//
			this.Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.Panel1.BackColor = System.Drawing.Color.White;
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Location = new System.Drawing.Point(200, 8);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(444, 447);
			this.Panel1.TabIndex = 1;
			this.Panel1.TabStop = true;
			//
			//Button2
			//
			this.Button2.Description = null;
			this.Button2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Button2.Location = new System.Drawing.Point(488, 461);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(75, 23);
			ButtonStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.Button2.Style = ButtonStyle1;
			this.Button2.TabIndex = 2;
			this.Button2.Text = "OK";
			//
			//Button1
			//
			this.Button1.Description = null;
			this.Button1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Button1.Location = new System.Drawing.Point(569, 461);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 23);
			ButtonStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.Button1.Style = ButtonStyle2;
			this.Button1.TabIndex = 3;
			this.Button1.Text = "Cancel";
			//
			//SimpleNavigator1
			//
			this.SimpleNavigator1.AllowAnimations = false;
			this.SimpleNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
			this.SimpleNavigator1.Cursor = System.Windows.Forms.Cursors.Default;
			this.SimpleNavigator1.Items.Add(this.NavigatorGroupSubitem1);
			this.SimpleNavigator1.Items.Add(this.NavigatorGroupSubitem2);
			this.SimpleNavigator1.Items.Add(this.NavigatorGroupSubitem3);
			this.SimpleNavigator1.Items.Add(this.NavigatorGroupSubitem4);
			this.SimpleNavigator1.Items.Add(this.NavigatorGroupSubitem5);
			this.SimpleNavigator1.ItemSize = NavigatorItemSize.Large;
			this.SimpleNavigator1.Location = new System.Drawing.Point(8, 8);
			this.SimpleNavigator1.Maximalized = true;
			this.SimpleNavigator1.Name = "SimpleNavigator1";
			this.SimpleNavigator1.NavigatorMinimalizable = false;
			this.SimpleNavigator1.ShowHierarchy = false;
			this.SimpleNavigator1.ShowImages = false;
			this.SimpleNavigator1.ShowPlusMinus = false;
			this.SimpleNavigator1.Size = new System.Drawing.Size(186, 447);
			this.SimpleNavigator1.TabIndex = 0;
			this.SimpleNavigator1.Text = "SimpleNavigator1";
			//
			//NavigatorGroupSubitem1
			//
			this.NavigatorGroupSubitem1.Expanded = false;
			this.NavigatorGroupSubitem1.Flag = NavigatorsFlag1;
			this.NavigatorGroupSubitem1.Image = ((System.Drawing.Image)(Resources.GetObject("NavigatorGroupSubitem1.Image")));
			this.NavigatorGroupSubitem1.ScreenTip = ScreenTip1;
			this.NavigatorGroupSubitem1.Text = "General";
			//
			//NavigatorGroupSubitem2
			//
			this.NavigatorGroupSubitem2.Expanded = false;
			this.NavigatorGroupSubitem2.Flag = NavigatorsFlag2;
			this.NavigatorGroupSubitem2.Image = ((System.Drawing.Image)(Resources.GetObject("NavigatorGroupSubitem2.Image")));
			this.NavigatorGroupSubitem2.ScreenTip = ScreenTip2;
			this.NavigatorGroupSubitem2.Text = "Connection";
			//
			//NavigatorGroupSubitem3
			//
			this.NavigatorGroupSubitem3.Expanded = false;
			this.NavigatorGroupSubitem3.Flag = NavigatorsFlag3;
			this.NavigatorGroupSubitem3.Image = ((System.Drawing.Image)(Resources.GetObject("NavigatorGroupSubitem3.Image")));
			this.NavigatorGroupSubitem3.ScreenTip = ScreenTip3;
			this.NavigatorGroupSubitem3.Text = "Proxy";
			//
			//NavigatorGroupSubitem4
			//
			this.NavigatorGroupSubitem4.Expanded = false;
			this.NavigatorGroupSubitem4.Flag = NavigatorsFlag4;
			this.NavigatorGroupSubitem4.Image = ((System.Drawing.Image)(Resources.GetObject("NavigatorGroupSubitem4.Image")));
			this.NavigatorGroupSubitem4.ScreenTip = ScreenTip4;
			this.NavigatorGroupSubitem4.Text = "Purging";
			//
			//NavigatorGroupSubitem5
			//
			this.NavigatorGroupSubitem5.Expanded = false;
			this.NavigatorGroupSubitem5.Flag = NavigatorsFlag5;
			this.NavigatorGroupSubitem5.Image = ((System.Drawing.Image)(Resources.GetObject("NavigatorGroupSubitem5.Image")));
			this.NavigatorGroupSubitem5.ScreenTip = ScreenTip5;
			this.NavigatorGroupSubitem5.Text = "Advanced";
			//
			//OptionDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(662, 527);
			this.Controls.Add(this.RibbonForm1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "OptionDialog";
			((System.ComponentModel.ISupportInitialize)this.RibbonForm1).EndInit();
			this.RibbonForm1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanel1).EndInit();
			this.RibbonPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Button2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Button1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SimpleNavigator1).EndInit();
			this.ResumeLayout(false);

		}

		internal virtual RibbonForm RibbonForm1 {
			[DebuggerNonUserCode()]
			get { return _RibbonForm1; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _RibbonForm1 = value; }
		}
		private RibbonForm _RibbonForm1;
		internal virtual RibbonScrollablePanel RibbonScrollablePanel1 {
			[DebuggerNonUserCode()]
			get { return _RibbonScrollablePanel1; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _RibbonScrollablePanel1 = value; }
		}
		private RibbonScrollablePanel _RibbonScrollablePanel1;
		internal virtual RibbonPanel RibbonPanel1 {
			[DebuggerNonUserCode()]
			get { return _RibbonPanel1; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _RibbonPanel1 = value; }
		}
		private RibbonPanel _RibbonPanel1;
		internal virtual SimpleNavigator SimpleNavigator1 {
			[DebuggerNonUserCode()]
			get { return _SimpleNavigator1; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GroupEventHandler itemSelectedHandler = new GroupEventHandler(SimpleNavigator1_ItemSelected);
				if ((_SimpleNavigator1 != null))
				{
					_SimpleNavigator1.ItemSelected -= itemSelectedHandler;
				}
				_SimpleNavigator1 = value;
				if ((_SimpleNavigator1 != null))
				{
					_SimpleNavigator1.ItemSelected += itemSelectedHandler;
				}
			}
		}
		private SimpleNavigator _SimpleNavigator1;
		private NavigatorGroupSubitem NavigatorGroupSubitem1 {
			[DebuggerNonUserCode()]
			get { return _NavigatorGroupSubitem1; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _NavigatorGroupSubitem1 = value; }
		}
		private NavigatorGroupSubitem _NavigatorGroupSubitem1;
		private NavigatorGroupSubitem NavigatorGroupSubitem2 {
			[DebuggerNonUserCode()]
			get { return _NavigatorGroupSubitem2; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _NavigatorGroupSubitem2 = value; }
		}
		private NavigatorGroupSubitem _NavigatorGroupSubitem2;
		private NavigatorGroupSubitem NavigatorGroupSubitem3 {
			[DebuggerNonUserCode()]
			get { return _NavigatorGroupSubitem3; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _NavigatorGroupSubitem3 = value; }
		}
		private NavigatorGroupSubitem _NavigatorGroupSubitem3;
		private NavigatorGroupSubitem NavigatorGroupSubitem4 {
			[DebuggerNonUserCode()]
			get { return _NavigatorGroupSubitem4; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _NavigatorGroupSubitem4 = value; }
		}
		private NavigatorGroupSubitem _NavigatorGroupSubitem4;
		internal virtual NavigatorGroupSubitem NavigatorGroupSubitem5 {
			[DebuggerNonUserCode()]
			get { return _NavigatorGroupSubitem5; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _NavigatorGroupSubitem5 = value; }
		}
		private NavigatorGroupSubitem _NavigatorGroupSubitem5;
		internal virtual ObriRex.EntrySet.Controls.Button Button2 {
			[DebuggerNonUserCode()]
			get { return _Button2; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler clickHandler = new EventHandler(Button2_Click);
				if ((_Button2 != null))
				{
					_Button2.Click -= clickHandler;
				}
				_Button2 = value;
				if ((_Button2 != null))
				{
					_Button2.Click += clickHandler;
				}
			}
		}
		private ObriRex.EntrySet.Controls.Button _Button2;
		internal virtual ObriRex.EntrySet.Controls.Button Button1 {
			[DebuggerNonUserCode()]
			get { return _Button1; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler clickHandler = new EventHandler(Button1_Click);
				if ((_Button1 != null))
				{
					_Button1.Click -= clickHandler;
				}
				_Button1 = value;
				if ((_Button1 != null))
				{
					_Button1.Click += clickHandler;
				}
			}
		}
		private ObriRex.EntrySet.Controls.Button _Button1;
		internal virtual Panel Panel1 {
			[DebuggerNonUserCode()]
			get { return _Panel1; }
			[DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _Panel1 = value; }
		}
		private Panel _Panel1;

		#endregion



		#region  Pages 

		private General OptionsGeneral;
		private Connection OptionsConnection;
		private Proxy OptionsProxy;
		private Purging OptionsPurging;
		private Advanced OptionsAdvanced;

		#endregion



		#region  Control logic 

		private void ActiveOptionView(string SelectedItemText)
		{
			Panel1.Controls.Clear();
			if (SelectedItemText == "General")
			{
				Panel1.Controls.Add(OptionsGeneral);
			}
			else if (SelectedItemText == "Connection")
			{
				Panel1.Controls.Add(OptionsConnection);
			}
			else if (SelectedItemText == "Proxy")
			{
				Panel1.Controls.Add(OptionsProxy);
			}
			else if (SelectedItemText == "Purging")
			{
				Panel1.Controls.Add(OptionsPurging);
			}
			else if (SelectedItemText == "Advanced")
			{
				Panel1.Controls.Add(OptionsAdvanced);
			}
		}

		private void SimpleNavigator1_ItemSelected(object sender, GroupEventArgs e)
		{
			ActiveOptionView(SimpleNavigator1.SelectedItem.Text);
		}

		#endregion



		#region  Dialog events 

		private void OptionDialog_Load(object sender, EventArgs e)
		{
			this.Text = Common.TitleOptionDialog;
			this.RibbonForm1.Text = Common.TitleOptionDialog;

			DisposePages();
			this.OptionsGeneral = new General();
			this.OptionsGeneral.Dock = DockStyle.Fill;
			this.OptionsConnection = new Connection();
			this.OptionsConnection.Dock = DockStyle.Fill;
			this.OptionsProxy = new Proxy();
			this.OptionsProxy.Dock = DockStyle.Fill;
			this.OptionsPurging = new Purging();
			this.OptionsPurging.Dock = DockStyle.Fill;
			this.OptionsAdvanced = new Advanced();
			this.OptionsAdvanced.Dock = DockStyle.Fill;

			SimpleNavigator1.SelectedItem = (NavigatorGroupBase)SimpleNavigator1.Items[0];
		}

		// Dispose the pages a showing built: those not on show are not among the dialog's controls.
		private void DisposePages()
		{
			if (OptionsGeneral != null)
			{
				OptionsGeneral.Dispose();
				OptionsConnection.Dispose();
				OptionsProxy.Dispose();
				OptionsPurging.Dispose();
				OptionsAdvanced.Dispose();
			}
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

	}

}
