/*
 * Fills a drop-down with every style of the given FormManagers, one flat tree row per style,
 * labeled with the manager name, a dot and the style name. The picked style is reported through
 * Value. OnLoad builds the rows, a node-to-style table and the width. A click, or a later
 * selection change, stores the chosen style and closes the drop-down through the editor service.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms.Design;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.Design
{
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	internal class FormManagerStyleUIEditorCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TreeView richListBox1;
		private FormManagerStyle m_Value;
		private IWindowsFormsEditorService m_Service;
		/// <summary>
		/// Maps each TreeNode created in OnLoad to its FormManagerStyle, so a selected row resolves
		/// back to the style object.
		/// </summary>
		private Hashtable m_MapItems2Value=new Hashtable();
		private IReferenceService m_ReferenceService;
		private ArrayList m_List;
	    private System.ComponentModel.Container components = null;
		private string itemText;
		/// <summary>
		/// Stays false until the first click, so the selection set in OnLoad to mark the current
		/// style does not close the drop-down at once.
		/// </summary>
		private bool m_AllowAfterSelect=false;




		public FormManagerStyleUIEditorCtrl(FormManagerStyle style, IWindowsFormsEditorService service, IReferenceService referenceService, ArrayList list)
		{
			InitializeComponent();
			m_Value=style;
			m_Service = service;
			m_ReferenceService = referenceService;
			m_List=list;
			richListBox1.BorderStyle = BorderStyle.None;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.richListBox1 = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// richListBox1
			// 
			this.richListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richListBox1.Location = new System.Drawing.Point(0, 0);
			this.richListBox1.Name = "richListBox1";
			this.richListBox1.Size = new System.Drawing.Size(255, 205);
			this.richListBox1.TabIndex = 0;
			this.richListBox1.Text = "richListBox1";
			this.richListBox1.ShowRootLines = false;
			this.richListBox1.ShowPlusMinus=false;
			this.richListBox1.ShowLines=false;
			this.richListBox1.FullRowSelect = true;
			this.richListBox1.AfterSelect+=new TreeViewEventHandler(richListBox1_AfterSelect);
			this.richListBox1.Click+=new EventHandler(richListBox1_Click);

			// 
			// FormManagerStyleUIEditorCtrl
			// 
			this.Controls.Add(this.richListBox1);
			this.Name = "FormManagerStyleUIEditorCtrl";
			this.Size = new System.Drawing.Size(125, 125);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			m_AllowAfterSelect=false;
			base.OnLoad (e);

			Graphics graphics = Graphics.FromHwnd(base.Handle);
			int newWidth=base.Width;
			System.Drawing.SizeF stringSize;

			foreach(FormManager mgr in m_List)
			{
				foreach(FormManagerStyle style in mgr.Styles)
				{
					itemText=m_ReferenceService.GetName(mgr) + "." + m_ReferenceService.GetName(style);
					stringSize = graphics.MeasureString(itemText, Font);
					// The list widens to the longest entry plus 8 pixels, but it never shrinks
					// below the control's current width.
					if(stringSize.Width+8 > newWidth)
						newWidth = (int)stringSize.Width+8;

					System.Windows.Forms.TreeNode node=richListBox1.Nodes.Add(itemText);

					m_MapItems2Value.Add(node, style);
					if(m_Value==style)
						richListBox1.SelectedNode = node;
				}
			}
			// The parent that hosts the drop-down is resized and moved by the same delta, so its
			// right edge stays put. A parent 255 wide that must grow to 300 gets a delta of -45
			// and shifts 45 pixels left.
			int deltaWidth = Parent.Width - newWidth;
			Parent.Width = newWidth;
			Parent.Left += deltaWidth;
		}

		private void richListBox1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(!m_AllowAfterSelect)
				return;

			if(richListBox1.SelectedNode==null)
			{
				m_Value=null;
				m_Service.CloseDropDown();
				return;
			}
			m_Value=m_MapItems2Value[richListBox1.SelectedNode] as FormManagerStyle;
			m_Service.CloseDropDown();
		}

		private void richListBox1_Click(object sender, System.EventArgs e)
		{
			// Clicking with no row selected commits null as the value.
			m_AllowAfterSelect=true;
			if(richListBox1.SelectedNode==null)
			{
				m_Value=null;
				m_Service.CloseDropDown();
				return;
			}
			m_Value=m_MapItems2Value[richListBox1.SelectedNode] as FormManagerStyle;
			m_Service.CloseDropDown();
		}

		public FormManagerStyle Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value=value;
			}
		}
	}
}
