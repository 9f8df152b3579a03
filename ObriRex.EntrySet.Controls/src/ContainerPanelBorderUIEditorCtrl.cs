/*
 * A checked list of the border sides that converts to and from the ContainerPanelBorder flags. The
 * Value setter checks the items that match a flag value, the ItemCheck handler keeps None and the
 * sides mutually exclusive while the user clicks, and the Value getter folds the checked items
 * back into flags after the drop-down closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	#region ContainerPanelBorderUIEditorCtrl
	/// <summary>
	/// Summary description for ContainerPanelBorderUIEditorCtrl.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class ContainerPanelBorderUIEditorCtrl : System.Windows.Forms.UserControl
	{
		#region private fields
		private System.Windows.Forms.Design.IWindowsFormsEditorService m_EditorService;
		private System.Windows.Forms.CheckedListBox checkedListBox1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ContainerPanelBorder m_OriginalBorder;
		#endregion

		#region constructor
		public ContainerPanelBorderUIEditorCtrl()
		{
			InitializeComponent();
		}

		public ContainerPanelBorderUIEditorCtrl(ContainerPanelBorder border, System.Windows.Forms.Design.IWindowsFormsEditorService editorService):this()
		{
			m_EditorService = editorService;
			m_OriginalBorder = border;
		}
		#endregion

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

		#region private methods
		/// <summary>
		/// ItemCheck fires before the clicked item's state changes. Checking None (index 0)
		/// unchecks every side, and checking any side unchecks None. The SetItemChecked calls here
		/// raise ItemCheck again, but with NewValue Unchecked, so the nested calls change nothing
		/// further.
		/// </summary>
		private void checkedListBox1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (e.Index == 0)
			{
				if (e.NewValue == CheckState.Checked)
				{
					for(int i=1;i<checkedListBox1.Items.Count;i++)
					{
						checkedListBox1.SetItemChecked(i, false);
					}
				}
			}
			else
			{
				if (e.NewValue == CheckState.Checked)
				{
					checkedListBox1.SetItemChecked(0, false);
				}
			}
		}
		#endregion

		#region Public Properties
		public ContainerPanelBorder Value
		{
			get
			{
				// Items are matched by their text, so these strings must stay the same as those
				// added in InitializeComponent. A checked None overrides any side; with Top and
				// Left checked the result is Top | Left.
				ContainerPanelBorder border = ContainerPanelBorder.None;
				if (checkedListBox1.CheckedItems.Contains("Top"))
				{
					border |= ContainerPanelBorder.Top;
				}
				if (checkedListBox1.CheckedItems.Contains("Left"))
				{
					border |= ContainerPanelBorder.Left;
				}
				if (checkedListBox1.CheckedItems.Contains("Right"))
				{
					border |= ContainerPanelBorder.Right;
				}
				if (checkedListBox1.CheckedItems.Contains("Bottom"))
				{
					border |= ContainerPanelBorder.Bottom;
				}
				if (checkedListBox1.CheckedItems.Contains("None"))
				{
					border = ContainerPanelBorder.None;
				}
				return border;
			}
			set
			{
				// Indices follow the AddRange order: 0 None, 1 Left, 2 Top, 3 Right, 4 Bottom.
				// Everything is cleared first so nothing from an earlier value stays checked.
				for(int i=0;i<checkedListBox1.Items.Count;i++)
				{
					checkedListBox1.SetItemChecked(i, false);
				}
				// None is checked only when the value equals None; Top | Right, for example,
				// checks items 2 and 3 and leaves None clear.
				if (value == ContainerPanelBorder.None) checkedListBox1.SetItemChecked(0, true);
				if ((value & ContainerPanelBorder.Top) == ContainerPanelBorder.Top)
					checkedListBox1.SetItemChecked(2, true);
				if ((value & ContainerPanelBorder.Right) == ContainerPanelBorder.Right)
					checkedListBox1.SetItemChecked(3, true);
				if ((value & ContainerPanelBorder.Bottom) == ContainerPanelBorder.Bottom)
					checkedListBox1.SetItemChecked(4, true);
				if ((value & ContainerPanelBorder.Left) == ContainerPanelBorder.Left)
					checkedListBox1.SetItemChecked(1, true);
			}
		}
		#endregion
	}
	#endregion ContainerPanelBorderUIEditorCtrl
}
