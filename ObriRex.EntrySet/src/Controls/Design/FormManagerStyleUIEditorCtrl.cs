/*
 * Drop-down editor content that lets the designer pick one FormManagerStyle out of the styles of
 * several FormManager components. The constructor stores the current style, the editor service,
 * the reference service and the list. OnLoad fills a flat TreeView with one node per style, maps
 * each node to its style, preselects the current value and widens the parent. A click sets Value
 * from the map and closes the drop-down through the editor service; the caller reads Value
 * afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls.Design
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class FormManagerStyleUIEditorCtrl : UserControl
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Keyed by the TreeNode objects added in OnLoad; lookups rely on those same node
        /// instances.
        /// </summary>
        private Hashtable m_MapItems2Value = new Hashtable();
        private FormManagerStyle m_Value = null;
        private IWindowsFormsEditorService m_Service = null;
		private IReferenceService m_ReferenceService = null;
		/// <summary>
		/// Every item must be a FormManager, since the foreach in OnLoad casts each one and throws
		/// InvalidCastException otherwise.
		/// </summary>
		private ArrayList m_List = null;
        private TreeView richListBox1;
		private string itemText;
        /// <summary>
        /// AfterSelect stays ignored until the first click sets this.
        /// </summary>
        private bool m_AllowAfterSelect = false;

        public FormManagerStyleUIEditorCtrl(FormManagerStyle style, IWindowsFormsEditorService service, IReferenceService referenceService, ArrayList list)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.m_Value = style;
            this.m_Service = service;
			this.m_ReferenceService = referenceService;
			this.m_List = list;
            richListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
            this.richListBox1.ShowPlusMinus = false;
            this.richListBox1.ShowLines = false;
            this.richListBox1.FullRowSelect = true;
            this.richListBox1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(richListBox1_AfterSelect);
            this.richListBox1.Click += new System.EventHandler(richListBox1_Click);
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
            // Cleared before the list is filled, so setting SelectedNode to the current style does
            // not close the drop-down through AfterSelect.
            this.m_AllowAfterSelect = false;

            base.OnLoad (e);

            // Used only to measure item text in the control's font.
            Graphics graphics = Graphics.FromHwnd(this.Handle);

            int newWidth = this.Width;
			foreach (FormManager formManager in this.m_List)
			{

				foreach(FormManagerStyle style in formManager.Styles)
				{
                    // Text is the manager's name and the style's name joined by a dot, for example
                    // "formManager1.style2".
                    this.itemText = this.m_ReferenceService.GetName(formManager) + "." + this.m_ReferenceService.GetName(style);

					SizeF stringSize = graphics.MeasureString(this.itemText,this.Font);
                    
					// Adds 8 pixels of padding: text 130.4 wide gives 138.4 > 125, so newWidth
					// becomes (int)130.4 + 8 = 138.
					if (stringSize.Width + 8.0f > newWidth)
                    {
                        newWidth = (int)stringSize.Width + 8;
                    }

                    TreeNode node = richListBox1.Nodes.Add(this.itemText);

                    m_MapItems2Value.Add(node,style);

                    // Reference comparison; the node holding the style being edited starts
                    // selected.
                    if (m_Value == style)
                    {
                        richListBox1.SelectedNode = node;
                    }
				}
			}

            {
                // Widens the parent and moves it left by the difference so its right edge stays
                // put: width 125 and newWidth 200 give widthDiff −75, and Left shrinks by 75.
                // Parent must be set when OnLoad runs.
                int widthDiff = this.Parent.Width-newWidth;
                this.Parent.Width = newWidth;
                this.Parent.Left += widthDiff;
            }
        }

        private void richListBox1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Keeps selection changes made before any click from committing a value.
            if (!m_AllowAfterSelect)
            {
                return;
            }
            // With no node selected, Value becomes null.
            if (richListBox1.SelectedNode == null)
            {
                m_Value = null;
                m_Service.CloseDropDown();
                return;
            }

            // Yields null if the node has no entry in the map.
            m_Value = m_MapItems2Value[richListBox1.SelectedNode] as FormManagerStyle;
            m_Service.CloseDropDown();
        }

        private void richListBox1_Click(object sender, EventArgs e)
        {
            // Arms AfterSelect, so later selection changes also commit a value and close the
            // drop-down.
            m_AllowAfterSelect = true;
            if (richListBox1.SelectedNode == null)
            {
                m_Value = null;
                m_Service.CloseDropDown();
                return;
            }

            m_Value = m_MapItems2Value[richListBox1.SelectedNode] as FormManagerStyle;
            m_Service.CloseDropDown();
        }

        public FormManagerStyle Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }
}
