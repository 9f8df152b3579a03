/*
 * Shows a topmost tool window that lists column names, each with a chosen control type, for
 * building forms. Rows come either from a string array of names or from every column of every
 * table in a DataSet. OnLoad fills both the list and a name-to-type map in which every column
 * starts as EditBox. Clicking a row's type cell opens a drop-down, and its selection updates the
 * map through SetColumnType; other code reads the map with GetColumnControlType. Dragging a row
 * starts drag-and-drop with the ListViewItem as data, Add raises AddControl with the selected row,
 * and a background thread started by each constructor hides the window once another process's
 * window comes to the front.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel;
using ObriRex.EntrySet.Controls;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	[System.ComponentModel.ToolboxItem(false),System.ComponentModel.DesignTimeVisible(false)]	
	internal class FormBuilderToolForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both of these stay null when the form is built from a DataSet, so in that case Add only
		/// raises AddControl.
		/// </summary>
		private System.ComponentModel.Design.ISelectionService m_SelectionService;
		private object m_FormManager;
		private ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Set only by the name-array constructor; OnLoad reads it only when m_DataSet is null.
		/// </summary>
		private string[] m_ColumnNames;
		private ComboBox m_ComboBox;
		/// <summary>
		/// Maps a trimmed column name to the Type chosen for it; GetColumnControlType reads it and
		/// SetColumnType replaces entries.
		/// </summary>
		private Hashtable m_ColumnTypes = new Hashtable();
		/// <summary>
		/// m_MouseDown is true between MouseDown and MouseUp; m_DragBool keeps MouseMove from
		/// starting a second DoDragDrop within the same press.
		/// </summary>
		private bool m_MouseDown=false;
		private bool m_DragBool=false;
		/// <summary>
		/// Cleared while SubItemClicked preloads the drop-down, so that setting SelectedItem in
		/// code neither writes a type back nor ends editing.
		/// </summary>
		bool m_CanProcessChanged = true;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Button button1;
		private Button btnAdd;

		private System.Data.DataSet m_DataSet;
		Thread m_Thread;
		/// <summary>
		/// True while the Settings dialog is open; OnHideInactive does not hide the form while it
		/// is set.
		/// </summary>
		bool m_ModalDialog = false;
		

		/// <summary>
		/// Used together with GetWindowThreadProcessId by OnHideInactive to find which process owns
		/// the window in front.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true)]
		public static extern IntPtr GetForegroundWindow();

		[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Auto)] 
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId); 
 
		public FormBuilderToolForm(string[] columnNames,ISelectionService selectionService,object formManager)
		{
			m_SelectionService = selectionService;
			m_FormManager = formManager;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_ColumnNames = columnNames;
			this.Height+=60;
			this.Width+=4;
			this.m_Thread = new Thread(new ThreadStart(this.OnHideInactive));
			// A background thread does not keep the process alive, so the endless polling loop
			// cannot block exit.
			this.m_Thread.IsBackground = true;
			this.m_Thread.Start();
			// Add therefore stays visible only on forms built from a DataSet.
			this.btnAdd.Visible = false;
		}

		/// <summary>
		/// m_ColumnNames stays null here, so OnLoad takes the DataSet branch.
		/// </summary>
		public FormBuilderToolForm(DataSet dataSet)
		{
			InitializeComponent();
			m_DataSet = dataSet;
			this.Height+=60;
			this.Width+=4;
			this.m_Thread = new Thread(new ThreadStart(this.OnHideInactive));
			this.m_Thread.IsBackground = true;
			this.m_Thread.Start();
		}

		~FormBuilderToolForm()
		{
			try
			{
				// Stops the polling thread when the form is finalized; any exception from Abort is
				// discarded.
				this.m_Thread.Abort();
			}
			catch
			{
			}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyle1 = new ObriRex.EntrySet.Controls.ButtonStyle();
			ObriRex.EntrySet.Controls.ButtonStyle buttonStyle2 = new ObriRex.EntrySet.Controls.ButtonStyle();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormBuilderToolForm));
			this.listView1 = new ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.button1 = new ObriRex.EntrySet.Controls.Button();
			this.btnAdd = new ObriRex.EntrySet.Controls.Button();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.AllowColumnReorder = true;
			this.listView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {																													this.columnHeader1,
																														 this.columnHeader2});
			this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(0, 28);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(250, 102);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Column name";
			this.columnHeader1.Width = 115;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Control type";
			this.columnHeader2.Width = 110;
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button1.Location = new System.Drawing.Point(187, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(60, 20);
			buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button1.Style = buttonStyle1;
			this.button1.TabIndex = 2;
			this.button1.Text = "Settings";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAdd.Location = new System.Drawing.Point(3, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(41, 20);
			buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnAdd.Style = buttonStyle2;

			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// FormBuilderToolForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(250, 130);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {							   this.button1,
																		  this.listView1,
																		  this.btnAdd});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(@"$this.Icon")));
			this.Name = "FormBuilderToolForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "EntrySet Form Builder";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			this.listView1.SubItemClicked +=new SubItemEventHandler(this.listViewEx1_SubItemClicked);
			this.listView1.MouseDown +=new MouseEventHandler(listView1_MouseDown);
			this.listView1.MouseUp += new MouseEventHandler(listView1_MouseUp);
			this.listView1.MouseMove += new MouseEventHandler(listView1_MouseMove);
			this.listView1.QueryContinueDrag +=new QueryContinueDragEventHandler(listView1_QueryContinueDrag);
			
			// The drop-down offers exactly the four type names that SetColumnType recognises.
			this.m_ComboBox = new ComboBox();
			this.m_ComboBox.DropDownMode = DropDownMode.DropDownList;
			this.m_ComboBox.Visible = false;
			this.m_ComboBox.Parent = this;
			this.m_ComboBox.Style.Theme = Theme.Standard;
			this.m_ComboBox.Items.AddRange(new string[]{"EditBox","ComboBox","CheckBox","RadioButton"});
			this.m_ComboBox.SelectedIndexChanged +=new EventHandler(control_SelectedValueChanged);

			// Every column starts as EditBox. Names are trimmed and used as Hashtable keys, so
			// columns of the same name in different tables share one entry.
			if(this.m_DataSet==null)
			{
				// Hashtable.Add throws ArgumentException if two names are equal after trimming,
				// and that exception propagates out of OnLoad.
				foreach(string s in m_ColumnNames)
				{
					this.m_ColumnTypes.Add(s.Trim(),typeof(EditBox));
					ListViewItem lv = this.listView1.Items.Add(s.Trim()); 
					lv.Tag = s.Trim();
					lv.SubItems.Add("EditBox");
				}
			}
			else
			{
				if(this.m_DataSet.Tables.Count>1)
				{
					// With more than one table, a Table column 80 wide is added and the form is
					// widened by the same amount; with one table it is added at width 0, so
					// SubItems index 2 exists but stays hidden.
					this.listView1.Columns.Add("Table",80,HorizontalAlignment.Left);
					this.Width+=80;
				}
				else
				{
					this.listView1.Columns.Add("Table",0,HorizontalAlignment.Left);
				}
				foreach(DataTable dataTable in this.m_DataSet.Tables)
					
				{	
					foreach(DataColumn dataColum in dataTable.Columns)
					{
						this.m_ColumnTypes[dataColum.ColumnName.Trim()]=typeof(EditBox);
						ListViewItem lv = this.listView1.Items.Add(dataColum.ColumnName.Trim()); 
						lv.Tag = dataColum.ColumnName.Trim();
						lv.SubItems.Add("EditBox");
						lv.SubItems.Add(dataTable.TableName);
					}//for each column
				}//for each table
			}//if m_DataSet<>null
		}
	
		private void control_SelectedValueChanged(object sender, EventArgs e)
		{
			if(!this.m_CanProcessChanged)
				return;

			try
			{
				// Tag holds the trimmed column name set in OnLoad; if no item is being edited, the
				// dereference throws and the empty catch drops the change.
				string text=this.listView1.EditItem.Tag as string;
				this.SetColumnType(text,this.m_ComboBox.SelectedItem as string);
				this.listView1.EndEditing(true);
			}
			catch(Exception)
			{
			}
		}

		private void SetColumnType(string column, string columnType)
		{
			// Removing first lets Add succeed when the column already has an entry. "CheckBox"
			// maps to typeof(CheckBox), but an unrecognised string leaves no entry, so
			// GetColumnControlType then returns null.
			this.m_ColumnTypes.Remove(column);

			if(columnType=="EditBox")
				this.m_ColumnTypes.Add(column,typeof(EditBox));
			else if(columnType=="ComboBox")
				this.m_ColumnTypes.Add(column,typeof(ComboBox));
			else if(columnType=="CheckBox")
				this.m_ColumnTypes.Add(column,typeof(CheckBox));
			else if(columnType=="RadioButton")
				this.m_ColumnTypes.Add(column,typeof(RadioButton));
		}

		private void listViewEx1_SubItemClicked(object sender, SubItemEventArgs e)
		{
			// Only index 1, the Control type column, is editable; clicks on the name or Table
			// cells are ignored.
			if (e.SubItem == 1) //control type
			{
				m_CanProcessChanged = false;
				this.m_ComboBox.SelectedItem = e.Item.SubItems[e.SubItem].Text;
				m_CanProcessChanged = true;
				this.listView1.StartEditing(this.m_ComboBox, e.Item, e.SubItem);        
			}	
		}

		private void listView1_MouseMove(object sender, MouseEventArgs e)
		{
			if(m_DragBool)
				return;

			if(m_MouseDown)
			{
				this.m_DragBool = true;
				// With nothing selected the flag is cleared, so a later move during the same press
				// can try again.
				if(this.listView1.SelectedItems.Count==0)
				{
					this.m_DragBool = false;
					return;
				}
				// DoDragDrop blocks until the drag ends; the dragged data is the ListViewItem
				// itself, whose Tag is the column name.
				this.DoDragDrop(this.listView1.SelectedItems[0],DragDropEffects.All);
			}
		}

		private void listView1_MouseDown(object sender, MouseEventArgs e)
		{
			this.m_MouseDown = true;
		}

		private void listView1_MouseUp(object sender, MouseEventArgs e)
		{
			this.m_MouseDown = false;
			this.m_DragBool = false;

		}

		private void listView1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			e.Action = DragAction.Continue;

			if(e.EscapePressed)
				e.Action = DragAction.Cancel;
		}
		public Type GetColumnControlType(string column)
		{
			// Returns null for a name with no entry; keys are trimmed, so an untrimmed name does
			// not match.
			return this.m_ColumnTypes[column] as Type;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			FormBuilderToolFormSettingsForm form = new FormBuilderToolFormSettingsForm();
			m_ModalDialog = true;
			form.ShowDialog();
			m_ModalDialog = false;
		}

		/// <summary>
		/// Every 300 ms, if the form is visible and the foreground window belongs to another
		/// process, the form hides and the loop ends. After that it is never hidden automatically
		/// again. Hide is posted to the UI thread; if posting it throws, polling continues.
		/// </summary>
		private void OnHideInactive() 
		{
			while (true) 
			{
				Thread.Sleep(300);
				if (this.Visible) 
				{
					IntPtr handle = GetForegroundWindow();
					uint pid = 0;
					// pid receives the id of the process that owns the foreground window, which is
					// then compared with this process's id.
					GetWindowThreadProcessId(handle, out pid);
					uint pid2 = (uint)System.Diagnostics.Process.GetCurrentProcess().Id;
					if (pid2 != pid)
					{
						if(m_ModalDialog == false)
						{
							try
							{
								this.BeginInvoke(new MethodInvoker(this.Hide)); 
							}
							catch
							{
								continue;
							}
							break;
						}
					}
				}
			}
		}
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The form manager is selected before AddControl is raised. The handler receives the
			// first selected row; with no row selected it is not raised.
			if(this.m_SelectionService!=null)
				this.m_SelectionService.SetSelectedComponents( new object[] { m_FormManager}, SelectionTypes.Replace );
			if(this.AddControl!=null && this.listView1.SelectedItems.Count>0)
				this.AddControl(this.listView1.SelectedItems[0],EventArgs.Empty);
		}

		/// <summary>
		/// Raised with the selected ListViewItem as sender; its Tag holds the column name to pass
		/// to GetColumnControlType.
		/// </summary>
		internal event EventHandler AddControl;
	}
}
