/*
 * Lets the user pick a ContainerPanelBorder combination from a checked list whose items are None,
 * Left, Top, Right and Bottom, at indices 0 to 4. The ItemCheck handler keeps None exclusive of
 * the four sides. Value reads the checked items back into flags by their text, and its setter
 * checks items by their index. The constructor stores the editor service and border it is given in
 * fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// UI Editor control for ContainerPanelBorder
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class ContainerPanelBorderUIEditorCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private IWindowsFormsEditorService m_EditorService = null;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private ContainerPanelBorder m_OriginalBorder		= null;

		public ContainerPanelBorderUIEditorCtrl()
		{
			InitializeComponent();
		}

		public ContainerPanelBorderUIEditorCtrl(ContainerPanelBorder border, IWindowsFormsEditorService editorService):this()
		{
			this.m_EditorService = editorService;
			this.m_OriginalBorder = border;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkedListBox1.IntegralHeight = false;
			this.checkedListBox1.Items.AddRange(new object[] {
			                                                 	"None",
			                                                 	"Left",
			                                                 	"Top",
			                                                 	"Right",
			                                                 	"Bottom"});
			this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(112, 88);
			this.checkedListBox1.TabIndex = 0;
			this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
			// 
			// ContainerPanelBorderUIEditorCtrl
			// 
			this.Controls.Add(this.checkedListBox1);
			this.Name = "ContainerPanelBorderUIEditorCtrl";
			this.Size = new System.Drawing.Size(112, 88);
			this.ResumeLayout(false);

		}
		#endregion

		private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the item's state changes, so the handler tests e.NewValue
			// rather than the list. Checking None unchecks every side, and checking a side
			// unchecks None. The nested SetItemChecked calls raise ItemCheck again, but only with
			// Unchecked, so they change nothing more.
			if (e.Index == 0)
			{
				if (e.NewValue == CheckState.Checked) 
				{
					for(int i=1;i<this.checkedListBox1.Items.Count;i++)
					{
						checkedListBox1.SetItemChecked(i, false);
					}
				}
			}
			else
			{
				if (e.NewValue == CheckState.Checked)
					checkedListBox1.SetItemChecked(0, false);
			}
		}

		/// <summary>
		/// Value of dialog
		/// </summary>
		public ContainerPanelBorder Value
		{
			get
			{
				// Sides are combined by matching item text, so these strings must stay equal to
				// the texts added in InitializeComponent. For example, Top and Left checked gives
				// Top | Left.
				ContainerPanelBorder db = ContainerPanelBorder.None;

				if(checkedListBox1.CheckedItems.Contains("Top"))
					db |= ContainerPanelBorder.Top;

				if(checkedListBox1.CheckedItems.Contains("Left"))
					db |= ContainerPanelBorder.Left;

				if(checkedListBox1.CheckedItems.Contains("Right"))
					db |= ContainerPanelBorder.Right;

				if(checkedListBox1.CheckedItems.Contains("Bottom"))
					db |= ContainerPanelBorder.Bottom;

				// None is tested last, so if it is checked the result is None whatever sides are
				// also checked.
				if(checkedListBox1.CheckedItems.Contains("None"))
					db = ContainerPanelBorder.None;

				return db;
			}
			set
			{
				// All items are cleared first so that checks from an earlier value do not stay.
				// The indices below must follow the item order: 0 None, 1 Left, 2 Top, 3 Right, 4
				// Bottom.
				for(int i=0;i<this.checkedListBox1.Items.Count;i++)
				{
					this.checkedListBox1.SetItemChecked(i, false);
				}
				// Only an exact None checks item 0. Each side is then tested on its own, so Top |
				// Bottom checks items 2 and 4.
				if(value==ContainerPanelBorder.None)
					this.checkedListBox1.SetItemChecked(0, true);
				if((value&ContainerPanelBorder.Top)==ContainerPanelBorder.Top)
					this.checkedListBox1.SetItemChecked(2, true);
				if((value&ContainerPanelBorder.Right)==ContainerPanelBorder.Right)
					this.checkedListBox1.SetItemChecked(3, true);
				if((value&ContainerPanelBorder.Bottom)==ContainerPanelBorder.Bottom)
					this.checkedListBox1.SetItemChecked(4, true);
				if((value&ContainerPanelBorder.Left)==ContainerPanelBorder.Left)
					this.checkedListBox1.SetItemChecked(1, true);
			}
		}
	}
}
