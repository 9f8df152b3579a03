/*
 * A modal picker lists template names in a two-root tree, shows an embedded preview image for the
 * selected name, and offers a dock checkbox with Insert and Cancel buttons that close the dialog
 * with OK and Cancel. The selected tree node is the only selection state: AfterSelect tests the
 * public boolean properties in a fixed order and loads the first matching PNG through
 * GetResourceStream. Each property compares SelectedNode.Text with a fixed label, so every label
 * built in InitializeComponent and the string in its property must stay identical. OnLoad indexes
 * the two roots, so it depends on InitializeComponent having added them.
 */
namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
  using System;
  using System.IO;
  using System.Drawing;
  using System.Reflection;
  using System.Windows.Forms;

  /// <summary>
  /// DesignTimeVisible(false) and ToolboxItem(false) keep this form out of the designer toolbox.
  /// </summary>
  [System.ComponentModel.DesignTimeVisible(false)]
  [System.ComponentModel.ToolboxItem(false)]
  internal class FormTemplatesForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// Holds the template tree; its SelectedNode text is what every boolean property and the
    /// preview handler read.
    /// </summary>
    private System.Windows.Forms.TreeView treeView1;
    private ObriRex.EntrySet.Controls.GroupBox groupBox1;
    /// <summary>
    /// Its Checked state is exposed through DockControls at the moment that property is read.
    /// </summary>
    private ObriRex.EntrySet.Controls.CheckBox checkBox1;
    /// <summary>
    /// Receives a new image on each selection, or null when the selected node matches no template.
    /// </summary>
    private System.Windows.Forms.PictureBox pbPreview;
    /// <summary>
    /// Supplies the 16x16 icons that tree nodes refer to by index: 2 for form templates, 3 for
    /// control parts, 4 for use cases, and 0 and 1 for the Control Parts root.
    /// </summary>
    private System.Windows.Forms.ImageList imageList1;
    private ObriRex.EntrySet.Controls.TabControl tabControl1;
    private ObriRex.EntrySet.Controls.TabPage TabPage1;
    private ObriRex.EntrySet.Controls.ContainerPanel containerPanelButtons;
    /// <summary>
    /// Labelled "Cancel"; its DialogResult of Cancel closes the dialog with that result when
    /// clicked.
    /// </summary>
    private ObriRex.EntrySet.Controls.Button button1;
    /// <summary>
    /// Labelled "Insert"; its DialogResult of OK closes the dialog with OK when clicked.
    /// </summary>
    private ObriRex.EntrySet.Controls.Button buttonYes;
    /// <summary>
    /// Owns imageList1, which was created with this container, so disposing it in Dispose releases
    /// the image list too.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public FormTemplatesForm()
    {
      // Builds every control and wires AfterSelect; the remaining tree setup waits until OnLoad.
      InitializeComponent();
    }

    protected override void OnLoad(EventArgs e)
    {
      // The base call runs first so Load subscribers see the form before the tree is adjusted.
      base.OnLoad(e);
      // CenterImage draws each preview at its natural size in the middle of the 486x397 pane,
      // clipping images larger than that instead of scaling them.
      pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;

      treeView1.ExpandAll();

      // BeforeSelect is attached here rather than in InitializeComponent; its handler leaves the
      // event arguments untouched, so no selection is cancelled.
      treeView1.BeforeSelect += new TreeViewCancelEventHandler(treeView1_BeforeSelect);

      // Turns scrolling on after InitializeComponent set it off, so the fully expanded tree can
      // scroll inside its 232x400 area.
      treeView1.Scrollable = true;

      // Indexes 0 and 1 are the Form Templates and Control Parts roots added by AddRange; removing
      // or reordering roots changes what these lines expand, and fewer than two roots throws
      // ArgumentOutOfRangeException.
      treeView1.Nodes[0].Expand();
      treeView1.Nodes[1].Expand();
      // Clears the selection so every template property reads false until the user picks a node.
      treeView1.SelectedNode = null;

      // Takes the first HScrollBar among the tree's child controls; the break stops the scan at
      // the first match.
      Control ctrlTmp = null;
      foreach( Control ctrl in treeView1.Controls )
      {
        if( ctrl is System.Windows.Forms.HScrollBar )
        {
          ctrlTmp = ctrl;
          break;
        }
      }
      // When no horizontal scroll bar is found, the tree's children are left unchanged.
      if( ctrlTmp != null )
        treeView1.Controls.Remove(ctrlTmp);
    }

    /// <summary>
    /// With disposing true, the component container is released first; the base form is disposed in
    /// either case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a dark header strip docked at the top, the Templates group holding the
    /// tree, a tab with the preview pane, and a bottom panel with the checkbox and buttons. Suspend
    /// and BeginInit calls are paired with Resume and EndInit at the end, so layout runs once.
    /// Images and the icon come from the form's resource file. Leaf labels set here are the strings
    /// the properties test. Category nodes such as "Headers" match no property, so selecting one
    /// clears the preview.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTemplatesForm));
      ObriRex.EntrySet.Controls.GroupBoxStyle groupBoxStyle1 = new ObriRex.EntrySet.Controls.GroupBoxStyle();
      ObriRex.EntrySet.Controls.GroupBoxHeaderStyle groupBoxHeaderStyle1 = new ObriRex.EntrySet.Controls.GroupBoxHeaderStyle();
      ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle1 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
      ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle1 = new ObriRex.EntrySet.Controls.CheckSignStyle();
      ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle1 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
      ObriRex.EntrySet.Controls.TabControlStyle tabControlStyle1 = new ObriRex.EntrySet.Controls.TabControlStyle();
      ObriRex.EntrySet.Controls.TabButtonStyle tabButtonStyle1 = new ObriRex.EntrySet.Controls.TabButtonStyle();
      ObriRex.EntrySet.Controls.TabControlStyle tabControlStyle2 = new ObriRex.EntrySet.Controls.TabControlStyle();
      ObriRex.EntrySet.Controls.TabButtonStyle tabButtonStyle2 = new ObriRex.EntrySet.Controls.TabButtonStyle();
      ObriRex.EntrySet.Controls.ContainerPanelStyle containerPanelStyle1 = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
      ObriRex.EntrySet.Controls.ButtonStyle buttonStyle1 = new ObriRex.EntrySet.Controls.ButtonStyle();
      ObriRex.EntrySet.Controls.ButtonStyle buttonStyle2 = new ObriRex.EntrySet.Controls.ButtonStyle();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.groupBox1 = new ObriRex.EntrySet.Controls.GroupBox();
      this.pbPreview = new System.Windows.Forms.PictureBox();
      this.checkBox1 = new ObriRex.EntrySet.Controls.CheckBox();
      this.tabControl1 = new ObriRex.EntrySet.Controls.TabControl();
      this.TabPage1 = new ObriRex.EntrySet.Controls.TabPage();
      this.containerPanelButtons = new ObriRex.EntrySet.Controls.ContainerPanel();
      this.button1 = new ObriRex.EntrySet.Controls.Button();
      this.buttonYes = new ObriRex.EntrySet.Controls.Button();
      this.groupBox1.SuspendLayout();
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
      this.pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(762, 39);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // treeView1
      // 
      this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.treeView1.BackColor = System.Drawing.Color.White;
      this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.treeView1.ImageList = this.imageList1;
      this.treeView1.Location = new System.Drawing.Point(8, 24);
      this.treeView1.Name = "treeView1";
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Form Templates", new System.Windows.Forms.TreeNode[] {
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
                              new System.Windows.Forms.TreeNode("Splash Screen 5", 2, 2)})});
      System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Control Parts", 0, 1, new System.Windows.Forms.TreeNode[] {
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
                                          new System.Windows.Forms.TreeNode("Marks", 4, 4)})});
      this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
      this.treeView1.Scrollable = false;
      this.treeView1.ShowLines = false;
      this.treeView1.Size = new System.Drawing.Size(232, 400);
      this.treeView1.TabIndex = 1;
      this.treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
      // 
      // imageList1
      // 
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.treeView1);
      this.groupBox1.Location = new System.Drawing.Point(12, 48);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(244, 428);
      groupBoxStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
      groupBoxStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      groupBoxHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
      groupBoxStyle1.HeaderStyle = groupBoxHeaderStyle1;
      this.groupBox1.Style = groupBoxStyle1;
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
      this.checkBox1.Size = new System.Drawing.Size(188, 20);
      checkBoxStyle1.CheckStyle = checkSignStyle1;
      checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
      this.checkBox1.Style = checkBoxStyle1;
      this.checkBox1.TabIndex = 6;
      this.checkBox1.Text = "Dock template to parent control";
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.TabPage1);
      this.tabControl1.Location = new System.Drawing.Point(264, 56);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.Pages.AddRange(new ObriRex.EntrySet.Controls.TabPage[] {
            this.TabPage1});
      this.tabControl1.Size = new System.Drawing.Size(488, 420);
      tabControlStyle1.BackColor = System.Drawing.Color.White;
      tabControlStyle1.BorderColor = System.Drawing.Color.Silver;
      tabControlStyle1.HeaderBackColor = System.Drawing.Color.WhiteSmoke;
      tabControlStyle1.HeaderFadeColor = System.Drawing.Color.DarkGray;
      tabControlStyle1.SelectedBorderColor = System.Drawing.Color.DarkGray;
      tabControlStyle1.SelectedHeaderBackColor = System.Drawing.Color.LightGray;
      tabControlStyle1.SelectedHeaderFadeColor = System.Drawing.Color.DarkGray;
      tabControlStyle1.TabButtonStyle = tabButtonStyle1;
      this.tabControl1.Style = tabControlStyle1;
      this.tabControl1.TabIndex = 7;
      // 
      // TabPage1
      // 
      this.TabPage1.Controls.Add(this.pbPreview);
      this.TabPage1.Location = new System.Drawing.Point(1, 22);
      this.TabPage1.Name = "TabPage1";
      this.TabPage1.Size = new System.Drawing.Size(486, 397);
      tabControlStyle2.TabButtonStyle = tabButtonStyle2;
      this.TabPage1.Style = tabControlStyle2;
      this.TabPage1.TabIndex = 0;
      this.TabPage1.Text = "Preview";
      // 
      // containerPanelButtons
      // 
      this.containerPanelButtons.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
      this.containerPanelButtons.Controls.Add(this.button1);
      this.containerPanelButtons.Controls.Add(this.buttonYes);
      this.containerPanelButtons.Controls.Add(this.checkBox1);
      this.containerPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.containerPanelButtons.Location = new System.Drawing.Point(0, 488);
      this.containerPanelButtons.Name = "containerPanelButtons";
      this.containerPanelButtons.Size = new System.Drawing.Size(762, 48);
      containerPanelStyle1.BackColor = System.Drawing.Color.Gainsboro;
      containerPanelStyle1.BorderColor = System.Drawing.Color.Silver;
      this.containerPanelButtons.Style = containerPanelStyle1;
      this.containerPanelButtons.TabIndex = 8;
      // 
      // button1
      // 
      this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button1.Description = null;
      this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button1.Location = new System.Drawing.Point(674, 12);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(76, 24);
      buttonStyle1.BackColor = System.Drawing.Color.CornflowerBlue;
      buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.button1.Style = buttonStyle1;
      this.button1.TabIndex = 16;
      this.button1.Text = "Cancel";
      // 
      // buttonYes
      // 
      this.buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonYes.Description = null;
      this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonYes.Location = new System.Drawing.Point(588, 12);
      this.buttonYes.Name = "buttonYes";
      this.buttonYes.Size = new System.Drawing.Size(76, 24);
      buttonStyle2.BackColor = System.Drawing.Color.CornflowerBlue;
      buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.buttonYes.Style = buttonStyle2;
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
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormTemplatesForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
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
    /// Returns a stream for an embedded preview image, or null when the name is not found or the
    /// lookup throws.
    /// </summary>
    public static Stream GetResourceStream( string resourceName)
    {
      // Any exception from the lookup is swallowed, so the caller sees only null for a failed
      // lookup.
      try
      {
        // Resolves the assembly that defines this class, so preview images must be embedded in
        // that same assembly.
        Assembly assemblyCurrent = System.Reflection.Assembly.GetAssembly(typeof(ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplatesForm));
        // Names are matched case-sensitively. For example, "Header1.png" becomes
        // "ObriRex.EntrySet.Controls.FormManager.FormTemplate.FormTemplatePreviews.Header1.png".
        // The prefix follows the folder path, not this class's namespace (FormManagerInternal).
        return assemblyCurrent.GetManifestResourceStream(@"ObriRex.EntrySet.Controls.FormManager.FormTemplate.FormTemplatePreviews." + resourceName);
      }
      catch
      {
      }
      // Reached only when the lookup threw; an unknown name already yields null from
      // GetManifestResourceStream.
      return null;
    }

    /// <summary>
    /// Runs after each selection and walks the properties in order until one is true, then loads
    /// its image; when none is true, the final else clears the preview. For example, selecting
    /// "Navy Header" makes Headers3 true, so "Header3.png" is requested. Because every label is
    /// distinct and each property tests equality, at most one branch matches, and the order affects
    /// only how many checks run.
    /// </summary>
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // "White Rounded Buttons" loads Buttons1.png; the five button entries map to Buttons1
      // through Buttons5 in tree order.
      if( Buttons1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Buttons1.png"));
      }
      else if( Buttons2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Buttons2.png"));
      }
      else if( Buttons3 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Buttons3.png"));
      }
      else if( Buttons4 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Buttons4.png"));
      }
      else if( Buttons5 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Buttons5.png"));
      }
      else if( ContactPanel1 )
      {
        // The contact panels map by tree order: "Gray Contact Panel" is ContactPanel1.png and
        // "Blue Contact Panel 2" is ContactPanel5.png.
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"ContactPanel1.png"));
      }
      else if( ContactPanel2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"ContactPanel2.png"));
      }
      else if( ContactPanel3 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"ContactPanel3.png"));
      }
      else if( ContactPanel4 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"ContactPanel4.png"));
      }
      else if( ContactPanel5 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"ContactPanel5.png"));
      }
      else if( Wizard1 )
      {
        // Resource names do not follow property names here: Wizard1 loads Dialogs_Wizard1.png, and
        // the dialog boxes further down load Dialogs_RoyalBlue.png and Dialogs_Vista1.png.
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Dialogs_Wizard1.png"));
      }
      else if( Wizard2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Dialogs_Wizard2.png"));
      }
      else if( LoginForm1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Dialogs_Login1.png"));
      }
      else if( LoginForm2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Dialogs_Login2.png"));
      }
      else if( DialogBox1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Dialogs_RoyalBlue.png"));
      }
      else if( DialogBox2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Dialogs_Vista1.png"));
      }
      else if( DialogBox3 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Dialogs_Vista2.png"));
      }
      else if( Headers1 )
      {
        // The nine headers map in tree order to Header1.png through Header9.png; for example,
        // "Outlook Header" gives Header1.png.
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header1.png"));
      }
      else if( Headers2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header2.png"));
      }
      else if( Headers3 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header3.png"));
      }
      else if( Headers4 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header4.png"));
      }
      else if( Headers5 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header5.png"));
      }
      else if( Headers6 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header6.png"));
      }
      else if( Headers7 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header7.png"));
      }
      else if( Headers8 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header8.png"));
      }
      else if( Headers9 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Header9.png"));
      }
      else if( NorthwindCustomers1 )
      {
        // "Customers 1" under Entry Forms loads Northwind_Customers1.png; employees and products
        // follow the same numbering.
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Customers1.png"));
      }
      else if( NorthwindCustomers2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Customers2.png"));
      }
      else if( NorthwindCustomers3 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Customers3.png"));
      }
      else if( NorthwindEmployees1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Employees1.png"));
      }
      else if( NorthwindEmployees2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Employees2.png"));
      }
      else if( NorthwindEmployees3 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Employees3.png"));
      }
      else if( NorthwindProducts1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Products1.png"));
      }
      else if( NorthwindProducts2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Products2.png"));
      }
      else if( NorthwindProducts3 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Northwind_Products3.png"));
      }
      else if( BusinessAssetForm1 )
      {
        // The single business forms load files with an SB prefix; for example, "Asset Form 1"
        // loads SBAssetForm1.png.
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SBAssetForm1.png"));
      }
      else if( BusinessContactForm1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SBContactForm1.png"));
      }
      else if( BusinessIssueForm1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SBIssueForm1.png"));
      }
      else if( BusinessProductForm1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SBProductForm1.png"));
      }
      else if( BusinessPurchaseOrderForm1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SBPurchaseOrderForm1.png"));
      }
      else if( BusinessTaskForm1 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SBTaskForm1.png"));
      }
      else if( BusinessTodoForm1 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SBToDoForm1.png"));
      }
      else if( SplashScreen1 )
      {
        // The five splash screens map to SplashScreen1.png through SplashScreen5.png by their
        // number.
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SplashScreen1.png"));
      }
      else if( SplashScreen2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SplashScreen2.png"));
      }
      else if( SplashScreen3 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SplashScreen3.png"));
      }
      else if( SplashScreen4 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SplashScreen4.png"));
      }
      else if( SplashScreen5 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"SplashScreen5.png"));
      }
      else if( Options1 )
      {
          // The six options entries request names ending in capital ".PNG", which must match the
          // embedded names exactly.
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Options1.PNG"));
      }
      else if( Options2 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Options2.PNG"));
      }
      else if( Options3 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"Options3.PNG"));
      }
      else if( OptionsPanel1 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"OptionsPanel1.PNG"));
      }
      else if( OptionsPanel2 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"OptionsPanel2.PNG"));
      }
      else if( OptionsPanel3 )
      {
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"OptionsPanel3.PNG"));
      }
      else if( TaskPanel1 )
      {
          // "Task Panel 1" requests TasksPanel1.png, spelled with an extra s compared with the
          // property name.
          pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"TasksPanel1.png"));
      }
      else if ( UseCase1 )
      {
        // The three use-case leaves map in tree order to UseCase1.png, UseCase2.png and
        // UseCase3.png.
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"UseCase1.png"));
      }
      else if ( UseCase2 )
      {
        pbPreview.Image = Image.FromStream(FormTemplatesForm.GetResourceStream(@"UseCase2.png"));
      }
      else if ( UseCase3 )
      {
          pbPreview.Image = Image.FromStream( FormTemplatesForm.GetResourceStream( @"UseCase3.png" ) );
      }
      else
        pbPreview.Image = null;
    }

    /// <summary>
    /// The empty body leaves Cancel false, so every selection goes through and AfterSelect follows.
    /// </summary>
    private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
    }

    /// <summary>
    /// Reads the checkbox live, so the value reflects its state at the time of reading, not at the
    /// time of selection.
    /// </summary>
    public bool DockControls 
    {
        get { return this.checkBox1.Checked; }
    }

    /// <summary>
    /// Every selection property follows this pattern: false with no selected node, otherwise an
    /// ordinal, case-sensitive equality test on the node text, so a label edited in
    /// InitializeComponent silently stops matching.
    /// </summary>
    public bool LoginForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Login Form";
        }
    }

    public bool LoginForm2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Vista Login Form";
        }
    }

    /// <summary>
    /// Matches the "Royal Blue Wizard Form" leaf under Dialogs.
    /// </summary>
    public bool Wizard1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Royal Blue Wizard Form";
        }
    }

    public bool Wizard2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Gray Form Wizard";
        }
    }

    /// <summary>
    /// Property numbers follow tree order rather than the labels: ContactPanel1 is the "Gray
    /// Contact Panel" leaf under Panels.
    /// </summary>
    public bool ContactPanel1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Gray Contact Panel";
        }
    }

    public bool ContactPanel2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Money Contact Panel";
        }
    }

    public bool ContactPanel3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Light Sky Contact Panel";
        }
    }

    public bool ContactPanel4
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Blue Contact Panel 1";
        }
    }

    public bool ContactPanel5
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Blue Contact Panel 2";
        }
    }

    /// <summary>
    /// Matches only the leaf, not the "Buttons" category node above it.
    /// </summary>
    public bool Buttons1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "White Rounded Buttons";
        }
    }

    public bool Buttons2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Metallic Standard Buttons";
        }
    }

    public bool Buttons3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Flat Gray Buttons";
        }
    }

    public bool Buttons4
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Button Panel";
        }
    }

    public bool Buttons5
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Button Bar";
        }
    }



    /// <summary>
    /// Matches the first leaf under Dialogs, "Royal Blue Dialog Box".
    /// </summary>
    public bool DialogBox1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Royal Blue Dialog Box";
        }
    }

    public bool DialogBox2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Vista Dialog Box";
        }
    }

    /// <summary>
    /// Equality, not a prefix test, keeps this "Vista Dialog Box 2" apart from DialogBox2's "Vista
    /// Dialog Box".
    /// </summary>
    public bool DialogBox3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Vista Dialog Box 2";
        }
    }


    /// <summary>
    /// Matches "Outlook Header", the first of the nine leaves under Headers.
    /// </summary>
    public bool Headers1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Outlook Header";
        }
    }

    public bool Headers2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Maroon Header";
        }
    }

    public bool Headers3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Navy Header";
        }
    }

    public bool Headers4
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Money Header";
        }
    }

    public bool Headers5
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Light Sky Header";
        }
    }

    public bool Headers6
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Blue Header";
        }
    }

    public bool Headers7
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Red Header";
        }
    }

    public bool Headers8
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Orange Header";
        }
    }

    public bool Headers9
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Blue Flat Header";
        }
    }

    /// <summary>
    /// Each splash screen property tests the label carrying its own number.
    /// </summary>
    public bool SplashScreen1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Splash Screen 1";
        }
    }

    public bool SplashScreen2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Splash Screen 2";
        }
    }

    public bool SplashScreen3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Splash Screen 3";
        }
    }

    public bool SplashScreen4
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Splash Screen 4";
        }
    }

    public bool SplashScreen5 
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Splash Screen 5";
        }
    }

    /// <summary>
    /// Matches "Customers 1" under Entry Forms; the label itself carries no Northwind text.
    /// </summary>
    public bool NorthwindCustomers1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Customers 1";
        }
    }

    public bool NorthwindCustomers2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Customers 2";
        }
    }

    public bool NorthwindCustomers3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Customers 3";
        }
    }

    public bool NorthwindEmployees1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Employees 1";
        }
    }

    public bool NorthwindEmployees2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Employees 2";
        }
    }

    public bool NorthwindEmployees3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Employees 3";
        }
    }

    /// <summary>
    /// "Products 1" differs from BusinessProductForm1's "Product Form 1", so the two never match
    /// the same node.
    /// </summary>
    public bool NorthwindProducts1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Products 1";
        }
    }

    public bool NorthwindProducts2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Products 2";
        }
    }

    public bool NorthwindProducts3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Products 3";
        }
    }

    /// <summary>
    /// "Options 1" is distinct from both the "Options" category node and "Options Panel 1", so only
    /// this leaf makes it true.
    /// </summary>
    public bool Options1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Options 1";
        }
    }


    public bool Options2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Options 2";
        }
    }


    public bool Options3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Options 3";
        }
    }


    public bool OptionsPanel1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Options Panel 1";
        }
    }


    public bool OptionsPanel2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Options Panel 2";
        }
    }


    public bool OptionsPanel3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Options Panel 3";
        }
    }

    /// <summary>
    /// Matches "Asset Form 1", the first of the seven single business forms under Entry Forms.
    /// </summary>
    public bool BusinessAssetForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Asset Form 1";
        }
    }

    public bool BusinessContactForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Contact Form 1";
        }
    }

    public bool BusinessIssueForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Issue Form 1";
        }
    }

    public bool BusinessProductForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Product Form 1";
        }
    }

    public bool BusinessPurchaseOrderForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Purchase Order Form 1";
        }
    }
    
    public bool BusinessTaskForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Task Form 1";
        }
    }

    public bool BusinessTodoForm1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "ToDo Form 1";
        }
    }

    /// <summary>
    /// Matches the "EditBox Borders" leaf under Use Cases, which uses icon index 4.
    /// </summary>
    public bool UseCase1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "EditBox Borders";
        }
    }

    public bool UseCase2
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Highlight by Labels";
        }
    }

    public bool UseCase3
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Marks";
        }
    }

    /// <summary>
    /// Matches "Task Panel 1" under Panels; AfterSelect tests it just before the use cases.
    /// </summary>
    public bool TaskPanel1
    { 
        get 
        {
            if( treeView1.SelectedNode == null )
                return false; 
            return treeView1.SelectedNode.Text == "Task Panel 1";
        }
    }
  }
}
