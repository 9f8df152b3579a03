/*
 * A modal dialog lets the user pick a template from a two-level tree and shows a preview image of
 * the picked leaf, read from resources embedded in this assembly. The only selection state is
 * treeView1.SelectedNode: each public bool property compares that node's text with one fixed
 * label, and treeView1_AfterSelect checks those properties in turn to pick a PNG for pbPreview.
 * The leaf labels built in InitializeComponent and the string literals in the properties must stay
 * identical, or that leaf neither reports as selected nor shows a preview. The Insert and Cancel
 * buttons close the dialog with OK or Cancel, and DockControls exposes the checkbox.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls;
using System.Reflection.Emit;

namespace ObriRex.EntrySet.Controls.FormManagerInternal {
	/// <summary>
	/// Summary description for FormTemplatesForm.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class FormTemplatesForm : System.Windows.Forms.Form {
		/// <summary>
		/// Banner image docked across the top of the form.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Holds the only selection state; every selector property reads SelectedNode from here.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		private GroupBox groupBox1;
		private CheckBox checkBox1;
		/// <summary>
		/// Preview surface that treeView1_AfterSelect fills; it is docked to fill the Preview tab
		/// page.
		/// </summary>
		private System.Windows.Forms.PictureBox pbPreview;
		/// <summary>
		/// Icons for the tree nodes; leaves use index 2, 3 or 4, depending on their branch.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private TabControl tabControl1;
		private TabPage TabPage1;
		/// <summary>
		/// Bottom strip that hosts the two buttons and the dock checkbox.
		/// </summary>
		private ContainerPanel containerPanelButtons;
		/// <summary>
		/// Sets DialogResult.Cancel, so clicking it closes a modally shown dialog with Cancel.
		/// </summary>
		private Button button1;
		/// <summary>
		/// Labelled Insert and sets DialogResult.OK, so the caller can tell a confirmed choice from
		/// a cancel.
		/// </summary>
		private Button buttonYes;
		/// <summary>
		/// Owns imageList1, which was created with this container, so disposing it in Dispose frees
		/// the image list.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds every control and the whole template tree; selection handling and scroll setup
		/// wait until OnLoad.
		/// </summary>
		public FormTemplatesForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Finishes tree setup once the form loads: it expands every node, hooks BeforeSelect,
		/// turns scrolling back on (InitializeComponent leaves it off) and clears the selection.
		/// Nodes[0] and Nodes[1] rely on InitializeComponent adding exactly two root nodes. A
		/// horizontal scroll bar, if the tree hosts one as a child control, is then removed.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad (e);

			pbPreview.SizeMode = PictureBoxSizeMode.CenterImage;

			treeView1.ExpandAll();
			treeView1.BeforeSelect += new TreeViewCancelEventHandler(treeView1_BeforeSelect);
			treeView1.Scrollable = true;
			treeView1.Nodes[0].Expand();
			treeView1.Nodes[1].Expand();

			// With no node selected, every selector property returns false, so no template counts
			// as chosen until the user clicks one.
			treeView1.SelectedNode = null;

			// Takes only the first HScrollBar child. If none is found, the reference stays null
			// and nothing is removed.
			Control cHorzScroll = null;
			foreach (Control c in treeView1.Controls) {
				if (c is HScrollBar) {
					cHorzScroll = c;
					break;
				}
			}
			if (cHorzScroll != null) {
				treeView1.Controls.Remove(cHorzScroll);
			}
		}

		/// <summary>
		/// Frees the component container only on an explicit dispose, not on finalization, and then
		/// lets the base form release its own handles.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-style layout. Resources come from the ResourceManager keyed on this type. Each
		/// leaf is built as TreeNode(text, imageIndex, selectedImageIndex), with the same icon for
		/// both states. Scrollable is set false here and turned back on in OnLoad. AfterSelect is
		/// wired here, while BeforeSelect is wired later in OnLoad. Renaming any leaf text here
		/// also requires changing the matching property literal.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTemplatesForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new GroupBox();
			this.pbPreview = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			this.checkBox1 = new CheckBox();
			this.tabControl1 = new TabControl();
			this.TabPage1 = new TabPage();
			this.containerPanelButtons = new ContainerPanel();
			this.button1 = new Button();
			this.buttonYes = new Button();
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.containerPanelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonYes)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(46)), ((System.Byte)(46)), ((System.Byte)(46)));
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(762, 39);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// treeView1
			// 
			this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.treeView1.BackColor = System.Drawing.Color.White;
			this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Location = new System.Drawing.Point(8, 24);
			this.treeView1.Name = "treeView1";
			this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				  new System.Windows.Forms.TreeNode("Form Templates", new System.Windows.Forms.TreeNode[] {
																																											   new System.Windows.Forms.TreeNode("Entry Forms", new System.Windows.Forms.TreeNode[] {
																																																														 new System.Windows.Forms.TreeNode("Customers 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Customers 2", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Customers 3", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Employees 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Employees 2", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Employees 3", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Products 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Products 2", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Products 3", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Asset Form 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Contact Form 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Issue Form 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Product Form 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Purchase Order Form 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("Task Form 1", 2, 2),
																																																														 new System.Windows.Forms.TreeNode("ToDo Form 1", 2, 2)}),
																																											   new System.Windows.Forms.TreeNode("Dialogs", new System.Windows.Forms.TreeNode[] {
																																																													new System.Windows.Forms.TreeNode("Royal Blue Dialog Box", 2, 2),
																																																													new System.Windows.Forms.TreeNode("Vista Dialog Box", 2, 2),
																																																													new System.Windows.Forms.TreeNode("Vista Dialog Box 2", 2, 2),
																																																													new System.Windows.Forms.TreeNode("Login Form", 2, 2),
																																																													new System.Windows.Forms.TreeNode("Vista Login Form", 2, 2),
																																																													new System.Windows.Forms.TreeNode("Royal Blue Wizard Form", 2, 2),
																																																													new System.Windows.Forms.TreeNode("Gray Form Wizard", 2, 2)}),
																																											   new System.Windows.Forms.TreeNode("Splash Screens", new System.Windows.Forms.TreeNode[] {
																																																													  new System.Windows.Forms.TreeNode("Splash Screen 1", 2, 2),
																																																													  new System.Windows.Forms.TreeNode("Splash Screen 2", 2, 2),
																																																													  new System.Windows.Forms.TreeNode("Splash Screen 3", 2, 2),
																																																													  new System.Windows.Forms.TreeNode("Splash Screen 4", 2, 2),
																																																													  new System.Windows.Forms.TreeNode("Splash Screen 5", 2, 2)})}),
																				  new System.Windows.Forms.TreeNode("Control Parts", 0, 1, new System.Windows.Forms.TreeNode[] {
																																												   new System.Windows.Forms.TreeNode("Buttons", new System.Windows.Forms.TreeNode[] {
																																																														new System.Windows.Forms.TreeNode("White Rounded Buttons", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Metallic Standard Buttons", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Flat Gray Buttons", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Button Panel", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Button Bar", 3, 3)}),
																																												   new System.Windows.Forms.TreeNode("Headers", new System.Windows.Forms.TreeNode[] {
																																																														new System.Windows.Forms.TreeNode("Outlook Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Maroon Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Navy Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Money Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Light Sky Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Blue Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Red Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Orange Header", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Blue Flat Header", 3, 3)}),
																																												   new System.Windows.Forms.TreeNode("Options", new System.Windows.Forms.TreeNode[] {
																																																														new System.Windows.Forms.TreeNode("Options 1", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Options 2", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Options 3", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Options Panel 1", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Options Panel 2", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Options Panel 3", 3, 3)}),
																																												   new System.Windows.Forms.TreeNode("Panels", new System.Windows.Forms.TreeNode[] {
																																																														new System.Windows.Forms.TreeNode("Gray Contact Panel", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Money Contact Panel", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Light Sky Contact Panel", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Blue Contact Panel 1", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Blue Contact Panel 2", 3, 3),
																																																														new System.Windows.Forms.TreeNode("Task Panel 1", 3, 3)}),
																																												   new System.Windows.Forms.TreeNode("Use Cases", new System.Windows.Forms.TreeNode[] {
																																																														  new System.Windows.Forms.TreeNode("EditBox Borders", 4, 4),
																																																														  new System.Windows.Forms.TreeNode("Highlight by Labels", 4, 4),
																																																														  new System.Windows.Forms.TreeNode("Marks", 4, 4)})})});
			this.treeView1.Scrollable = false;
			this.treeView1.ShowLines = false;
			this.treeView1.Size = new System.Drawing.Size(232, 400);
			this.treeView1.TabIndex = 1;
			this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);			
			// 
			// imageList1
			//
			this.imageList1.ImageSize = new Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.treeView1);
			this.groupBox1.Location = new System.Drawing.Point(12, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(244, 428);
			GroupBoxStyle groupBoxStyle = new GroupBoxStyle();
			groupBoxStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			groupBoxStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
			GroupBoxHeaderStyle groupBoxHeaderStyle = new GroupBoxHeaderStyle();
			groupBoxHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			groupBoxStyle.HeaderStyle = groupBoxHeaderStyle;
			this.groupBox1.Style = groupBoxStyle;
			this.groupBox1.TabIndex = 3;
			this.groupBox1.Text = "Templates";
			// 
			// pbPreview
			//
			this.pbPreview.BackColor = System.Drawing.Color.White;
			this.pbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbPreview.Location = new System.Drawing.Point(0, 0);
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Size = new System.Drawing.Size(486, 397);
			this.pbPreview.TabIndex = 0;
			this.pbPreview.TabStop = false;
			//
			// checkBox1
			//
			this.checkBox1.Description = null;
			this.checkBox1.Location = new System.Drawing.Point(12, 16);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(188, 20);
			CheckBoxStyle checkBoxStyle = new CheckBoxStyle();
			CheckSignStyle checkSignStyle = new CheckSignStyle();
			checkBoxStyle.CheckStyle = checkSignStyle;
			CheckBoxLabelStyle checkBoxLabelStyle = new CheckBoxLabelStyle();
			checkBoxStyle.LabelStyle = checkBoxLabelStyle;
			this.checkBox1.Style = checkBoxStyle;
			this.checkBox1.TabIndex = 6;
			this.checkBox1.Text = "Dock template to parent control";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.TabPage1);
			this.tabControl1.Location = new System.Drawing.Point(264, 56);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Pages.AddRange(new TabPage[] {
																				   this.TabPage1});
			this.tabControl1.Size = new System.Drawing.Size(488, 420);
			TabControlStyle tabControlStyle = new TabControlStyle();
			tabControlStyle.BackColor = System.Drawing.Color.White;
			tabControlStyle.BorderColor = System.Drawing.Color.Silver;
			tabControlStyle.HeaderBackColor = System.Drawing.Color.WhiteSmoke;
			tabControlStyle.HeaderFadeColor = System.Drawing.Color.DarkGray;
			tabControlStyle.SelectedBorderColor = System.Drawing.Color.DarkGray;
			tabControlStyle.SelectedHeaderBackColor = System.Drawing.Color.LightGray;
			tabControlStyle.SelectedHeaderFadeColor = System.Drawing.Color.DarkGray;
			TabButtonStyle tabButtonStyle = new TabButtonStyle();
			tabControlStyle.TabButtonStyle = tabButtonStyle;
			this.tabControl1.Style = tabControlStyle;
			this.tabControl1.TabIndex = 7;
			// 
			// TabPage1
			// 
			this.TabPage1.Controls.Add(this.pbPreview);
			this.TabPage1.Location = new System.Drawing.Point(1, 22);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Size = new System.Drawing.Size(486, 397);
			TabControlStyle tabControlStyle1 = new TabControlStyle();
			TabButtonStyle tabButtonStyle1 = new TabButtonStyle();
			tabControlStyle1.TabButtonStyle = tabButtonStyle1;
			this.TabPage1.Style = tabControlStyle1;
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "Preview";
			// 
			// containerPanelButtons
			// 
			this.containerPanelButtons.Border = ContainerPanelBorder.Top;
			this.containerPanelButtons.Controls.Add(this.button1);
			this.containerPanelButtons.Controls.Add(this.buttonYes);
			this.containerPanelButtons.Controls.Add(this.checkBox1);
			this.containerPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.containerPanelButtons.Location = new System.Drawing.Point(0, 488);
			this.containerPanelButtons.Name = "containerPanelButtons";
			this.containerPanelButtons.Size = new System.Drawing.Size(762, 48);
			ContainerPanelStyle containerPanelStyle = new ContainerPanelStyle();
			containerPanelStyle.BackColor = System.Drawing.Color.Gainsboro;
			containerPanelStyle.BorderColor = System.Drawing.Color.Silver;
			this.containerPanelButtons.Style = containerPanelStyle;
			this.containerPanelButtons.TabIndex = 8;
			//
			// button1
			//
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.button1.Description = null;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(674, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(76, 24);
			ButtonStyle buttonStyle = new ButtonStyle();
			buttonStyle.BackColor = System.Drawing.Color.CornflowerBlue;
			buttonStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.button1.Style = buttonStyle;
			this.button1.TabIndex = 16;
			this.button1.Text = "Cancel";
			// 
			// buttonYes
			// 
			this.buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.buttonYes.Description = null;
			this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonYes.Location = new System.Drawing.Point(588, 12);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(76, 24);
			ButtonStyle buttonStyle1 = new ButtonStyle();
			buttonStyle1.BackColor = System.Drawing.Color.CornflowerBlue;
			buttonStyle1.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.buttonYes.Style = buttonStyle1;
			this.buttonYes.TabIndex = 14;
			this.buttonYes.Text = "Insert";		
			// 
			// FormTemplatesForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(239)), ((System.Byte)(239)));
			this.ClientSize = new System.Drawing.Size(762, 536);
			this.Controls.Add(this.containerPanelButtons);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTemplatesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "EntrySet Form Templates";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.containerPanelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonYes)).EndInit();
			this.ResumeLayout(false);		
		}
		/// <summary>
		/// Looks up an embedded resource by joining a fixed namespace prefix with resourceName. For
		/// example, "Buttons1.png" becomes
		/// "ObriRex.EntrySet.Controls.FormManager.FormTemplate.FormTemplatePreviews.Buttons1.png".
		/// The prefix is a literal and does not follow this class's own namespace. The method
		/// returns null when the name is not in the manifest and also when the lookup throws, so
		/// callers get null in both cases.
		/// </summary>
		public static Stream GetResourceStream(string resourceName) {
			try {
				// Resolves the assembly that defines this form, so the preview images must be
				// embedded in that same assembly.
				Assembly a = Assembly.GetAssembly(typeof(FormTemplatesForm));
				return a.GetManifestResourceStream("ObriRex.EntrySet.Controls.FormManager.FormTemplate.FormTemplatePreviews." + resourceName);
			} catch {
				return null;
			}
		}

		// Selectors
		#region Selectors

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e) {
			// Runs after each selection and tests the selector properties in order. The first true
			// one loads its PNG and returns. Because every leaf label is distinct, at most one
			// property can be true. For example, picking "Navy Header" makes Headers1 and Headers2
			// false and Headers3 true, so Header3.png is shown.
			if (this.Buttons1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Buttons1.png")); return;
			} else if (this.Buttons2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Buttons2.png")); return;
			} else if (this.Buttons3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Buttons3.png")); return;
			} else if (this.Buttons4) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Buttons4.png")); return;
			} else if (this.Buttons5) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Buttons5.png")); return;
			} else if (this.ContactPanel1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("ContactPanel1.png")); return;
			} else if (this.ContactPanel2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("ContactPanel2.png")); return;
			} else if (this.ContactPanel3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("ContactPanel3.png")); return;
			} else if (this.ContactPanel4) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("ContactPanel4.png")); return;
			} else if (this.ContactPanel5) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("ContactPanel5.png")); return;
			} else if (this.Wizard1) {
				// Resource names are not built from node labels or property names (Wizard1 maps to
				// Dialogs_Wizard1.png). This chain is the only place that links a selection to its
				// image.
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Dialogs_Wizard1.png")); return;
			} else if (this.Wizard2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Dialogs_Wizard2.png")); return;
			} else if (this.LoginForm1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Dialogs_Login1.png")); return;
			} else if (this.LoginForm2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Dialogs_Login2.png")); return;
			} else if (this.DialogBox1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Dialogs_RoyalBlue.png")); return;
			} else if (this.DialogBox2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Dialogs_Vista1.png")); return;
			} else if (this.DialogBox3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Dialogs_Vista2.png")); return;
			} else if (this.Headers1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header1.png")); return;
			} else if (this.Headers2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header2.png")); return;
			} else if (this.Headers3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header3.png")); return;		
			} else if (this.Headers4) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header4.png")); return;
			} else if (this.Headers5) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header5.png")); return;
			} else if (this.Headers6) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header6.png")); return;
			} else if (this.Headers7) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header7.png")); return;
			} else if (this.Headers8) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header8.png")); return;
			} else if (this.Headers9) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Header9.png")); return;
			} else if (this.NorthwindCustomers1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Customers1.png")); return;
			} else if (this.NorthwindCustomers2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Customers2.png")); return;
			} else if (this.NorthwindCustomers3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Customers3.png")); return;
			} else if (this.NorthwindEmployees1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Employees1.png")); return;
			} else if (this.NorthwindEmployees2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Employees2.png")); return;
			} else if (this.NorthwindEmployees3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Employees3.png")); return;
			} else if (this.NorthwindProducts1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Products1.png")); return;
			} else if (this.NorthwindProducts2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Products2.png")); return;
			} else if (this.NorthwindProducts3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Northwind_Products3.png")); return;
			} else if (this.BusinessAssetForm1) {
				// The Business* properties map to resources with an "SB" prefix.
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SBAssetForm1.png")); return;
			} else if (this.BusinessContactForm1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SBContactForm1.png")); return;
			} else if (this.BusinessIssueForm1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SBIssueForm1.png")); return;
			} else if (this.BusinessProductForm1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SBProductForm1.png")); return;
			} else if (this.BusinessPurchaseOrderForm1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SBPurchaseOrderForm1.png")); return;
			} else if (this.BusinessTaskForm1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SBTaskForm1.png")); return;
			} else if (this.BusinessTodoForm1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SBToDoForm1.png")); return;
			} else if (this.SplashScreen1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SplashScreen1.png")); return;
			} else if (this.SplashScreen2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SplashScreen2.png")); return;
			} else if (this.SplashScreen3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SplashScreen3.png")); return;
			} else if (this.SplashScreen4) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SplashScreen4.png")); return;
			} else if (this.SplashScreen5) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("SplashScreen5.png")); return;
			} else if (this.Options1) {
				// Manifest resource names are case-sensitive, so the upper-case ".PNG" extension
				// must match how these Options images were embedded.
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Options1.PNG")); return;
			} else if (this.Options2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Options2.PNG")); return;
			} else if (this.Options3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("Options3.PNG")); return;
			} else if (this.OptionsPanel1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("OptionsPanel1.PNG")); return;
			} else if (this.OptionsPanel2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("OptionsPanel2.PNG")); return;
			} else if (this.OptionsPanel3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("OptionsPanel3.PNG")); return;
			} else if (this.TaskPanel1) {
				// The resource is "TasksPanel1.png", plural, while the property is TaskPanel1.
				// Both spellings must stay as they are.
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("TasksPanel1.png")); return;
			} else if (this.UseCase1) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("UseCase1.png")); return;
			} else if (this.UseCase2) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("UseCase2.png")); return;
			} else if (this.UseCase3) {
				pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream("UseCase3.png")); return;
			} else {
				// Reached when a category or root node such as "Dialogs" or "Form Templates" is
				// selected. No property matches those labels, so the preview is cleared.
				pbPreview.Image = null;
			}
		}

		/// <summary>
		/// Hooked in OnLoad but empty. Because e.Cancel is never set, every selection goes through
		/// and raises AfterSelect.
		/// </summary>
		private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
		}

		#endregion

		// Getters
		#region Getters

		public bool DockControls {
			// Reads the checkbox live on each call rather than storing a copy, so it reflects the
			// state when the property is read.
			get { return this.checkBox1.Checked; }
		}

		// Forms
		#region Forms

		public bool LoginForm1 {
			// The null guard covers the state after OnLoad clears the selection. The == comparison
			// is ordinal and case-sensitive, and matches on text alone, so the node's parent
			// category plays no part. "Login Form" sits under Dialogs in the tree even though this
			// property is in the Forms region.
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Login Form");
			}
		}

		public bool LoginForm2 {
			// Exact match on "Vista Login Form". It cannot collide with LoginForm1, because that
			// property requires the whole text to be "Login Form".
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Vista Login Form");
			}
		}

		public bool Wizard1 {
			// Matches the wizard leaf listed under Dialogs. Its preview is Dialogs_Wizard1.png.
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Royal Blue Wizard Form");
			}
		}

		public bool Wizard2 {
			// Matches "Gray Form Wizard", the last leaf of the Dialogs branch. Its preview is
			// Dialogs_Wizard2.png.
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Gray Form Wizard");
			}
		}

		#endregion

		// Panels & Containers
		#region Panels & Containers

		public bool ContactPanel1 {
			get {
				// The ContactPanel numbers follow tree order inside the Panels branch: Gray is 1
				// and Money is 2.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Gray Contact Panel");
			}
		}

		public bool ContactPanel2 {
			get {
				// Matches the second Panels leaf, "Money Contact Panel", whose preview is
				// ContactPanel2.png.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Money Contact Panel");
			}
		}

		public bool ContactPanel3 {
			get {
				// Matches the third Panels leaf, "Light Sky Contact Panel".
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Light Sky Contact Panel");
			}
		}

		public bool ContactPanel4 {
			get {
				// Numbers shift here: ContactPanel4 is "Blue Contact Panel 1", because the suffix
				// in the label is not the property's number.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Blue Contact Panel 1");
			}
		}

		public bool ContactPanel5 {
			get {
				// Likewise, ContactPanel5 matches "Blue Contact Panel 2".
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Blue Contact Panel 2");
			}
		}

		#endregion

		// Buttons
		#region Buttons

		public bool Buttons1 {
			get {
				// The Buttons numbers follow the order of leaves under the Buttons branch,
				// starting with "White Rounded Buttons".
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "White Rounded Buttons");
			}
		}

		public bool Buttons2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Metallic Standard Buttons");
			}
		}

		public bool Buttons3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Flat Gray Buttons");
			}
		}

		public bool Buttons4 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				// "Button Panel" and "Button Bar" are the fourth and fifth Buttons leaves, matched
				// here and by Buttons5.
				return (this.treeView1.SelectedNode.Text == "Button Panel");
			}
		}

		public bool Buttons5 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Button Bar");
			}
		}

		#endregion

		// Dialogs
		#region Dialogs

		public bool DialogBox1 {
			get {
				// DialogBox1 to DialogBox3 follow the tree order of the first three Dialogs
				// leaves.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Royal Blue Dialog Box");
			}
		}

		public bool DialogBox2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Vista Dialog Box");
			}
		}

		public bool DialogBox3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				// Only an exact "Vista Dialog Box 2" matches here. DialogBox2 needs the text
				// without the suffix, so the two never overlap.
				return (this.treeView1.SelectedNode.Text == "Vista Dialog Box 2");
			}
		}

		#endregion

		// Headers
		#region Headers

		public bool Headers1 {
			get {
				// Headers1 to Headers9 follow the order of leaves under Headers. For example,
				// Headers3 is "Navy Header", whose preview is Header3.png.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Outlook Header");
			}
		}

		public bool Headers2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Maroon Header");
			}
		}

		public bool Headers3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Navy Header");
			}
		}

		public bool Headers4 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Money Header");
			}
		}

		public bool Headers5 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Light Sky Header");
			}
		}

		public bool Headers6 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Blue Header");
			}
		}

		public bool Headers7 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Red Header");
			}
		}

		public bool Headers8 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Orange Header");
			}
		}

		public bool Headers9 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				// Matches the last Headers leaf, "Blue Flat Header". It is distinct from "Blue
				// Header", which Headers6 tests.
				return (this.treeView1.SelectedNode.Text == "Blue Flat Header");
			}
		}

		#endregion

		// Splash Screens
		#region Splash Screens
		public bool SplashScreen1 {
			get {
				// The SplashScreen numbers equal the suffix in each label, from "Splash Screen 1"
				// to "Splash Screen 5".
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Splash Screen 1");
			}
		}

		public bool SplashScreen2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Splash Screen 2");
			}
		}

		public bool SplashScreen3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Splash Screen 3");
			}
		}

		public bool SplashScreen4 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Splash Screen 4");
			}
		}

		public bool SplashScreen5 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Splash Screen 5");
			}
		}

		#endregion

		// Entry Forms
		#region Entry Forms

		public bool NorthwindCustomers1 {
			get {
				// The Northwind properties match the short labels under Entry Forms, such as
				// "Customers 1", and map to Northwind_*.png previews.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Customers 1");
			}
		}

		public bool NorthwindCustomers2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Customers 2");
			}
		}

		public bool NorthwindCustomers3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Customers 3");
			}
		}

		public bool NorthwindEmployees1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Employees 1");
			}
		}

		public bool NorthwindEmployees2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Employees 2");
			}
		}

		public bool NorthwindEmployees3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Employees 3");
			}
		}

		public bool NorthwindProducts1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				// "Products 1" is a different label from "Product Form 1", which
				// BusinessProductForm1 tests, so the two selections never overlap.
				return (this.treeView1.SelectedNode.Text == "Products 1");
			}
		}

		public bool NorthwindProducts2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Products 2");
			}
		}

		public bool NorthwindProducts3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Products 3");
			}
		}

		#endregion

		// Options
		#region Options

		public bool Options1 {
			get {
				// Options1 to Options3 and OptionsPanel1 to OptionsPanel3 match the six leaves
				// under the Options branch in tree order.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Options 1");
			}
		}

		public bool Options2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Options 2");
			}
		}

		public bool Options3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Options 3");
			}
		}

		public bool OptionsPanel1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				// "Options Panel 1" is compared as a whole, so it never makes Options1 true, and
				// the reverse holds too.
				return (this.treeView1.SelectedNode.Text == "Options Panel 1");
			}
		}

		public bool OptionsPanel2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Options Panel 2");
			}
		}

		public bool OptionsPanel3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Options Panel 3");
			}
		}

		#endregion

		// Business Templates
		#region Business Templates

		public bool BusinessAssetForm1 {
			get {
				// The Business properties match the last seven Entry Forms leaves, such as "Asset
				// Form 1", and map to SB-prefixed previews.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Asset Form 1");
			}
		}

		public bool BusinessContactForm1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Contact Form 1");
			}
		}

		public bool BusinessIssueForm1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Issue Form 1");
			}
		}

		public bool BusinessProductForm1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Product Form 1");
			}
		}

		public bool BusinessPurchaseOrderForm1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Purchase Order Form 1");
			}
		}

		public bool BusinessTaskForm1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Task Form 1");
			}
		}

		public bool BusinessTodoForm1 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "ToDo Form 1");
			}
		}

		#endregion

		// Use Cases
		#region Use Cases

		public bool UseCase1 {
			get {
				// The Use Cases leaves use image index 4. Their labels, such as "EditBox Borders",
				// must match these literals exactly.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "EditBox Borders");
			}
		}

		public bool UseCase2 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Highlight by Labels");
			}
		}

		public bool UseCase3 {
			get {
				if (this.treeView1.SelectedNode == null) { return false; }
				// Matches the single word "Marks", the last leaf under Use Cases.
				return (this.treeView1.SelectedNode.Text == "Marks");
			}
		}

		#endregion

		// Task Panels
		#region Task Panels

		public bool TaskPanel1 {
			get {
				// This leaf sits in the Panels branch of the tree but in its own region here. Its
				// preview is TasksPanel1.png.
				if (this.treeView1.SelectedNode == null) { return false; }
				return (this.treeView1.SelectedNode.Text == "Task Panel 1");
			}
		}

		#endregion

		#endregion
	}
}
