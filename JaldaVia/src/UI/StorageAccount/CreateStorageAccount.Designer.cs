namespace JaldaVia.UI.StorageAccount;

[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class CreateStorageAccount : JaldaVia.UI.Base.BaseDialogForm
{

    [System.Diagnostics.DebuggerNonUserCode()]
    public CreateStorageAccount()
    {
        Load += CreateStorageAccount_Load;
        __ENCAddToList(this);
        InitializeComponent();
    }
    private static System.Collections.Generic.List<System.WeakReference> __ENCList = new System.Collections.Generic.List<System.WeakReference>();
    [System.Diagnostics.DebuggerNonUserCode()]
    private static void __ENCAddToList(object value)
    {
        lock (__ENCList)
        {
            if (__ENCList.Count == __ENCList.Capacity)
            {
                int index = 0;
                int i = 0;
                int loopTo = __ENCList.Count - 1;
                i = index;
                while (i <= loopTo)
                {
                    var wr = __ENCList[i];
                    if (wr.IsAlive)
                    {
                        if (i != index)
                            __ENCList[index] = __ENCList[i];
                        index = checked(index + 1);
                    }
                    i = checked(i + 1);
                }
                __ENCList.RemoveRange(index, checked(__ENCList.Count - index));
                __ENCList.Capacity = __ENCList.Count;
            }
            __ENCList.Add(new System.WeakReference(value));
        }
    }
    // Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    // Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var ListViewItem1 = new System.Windows.Forms.ListViewItem("My Amazon S3 Account", 0);
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateStorageAccount));
        RibbonFormCreate = new ObriRex.ActionSet.RibbonUI.RibbonForm();
        RibbonScrollablePanelCreate = new ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel();
        RibbonPanelCreate = new ObriRex.ActionSet.RibbonUI.RibbonPanel();
        btnClose = new ObriRex.EntrySet.Controls.Button();
        TabControl1 = new ObriRex.EntrySet.Controls.TabControl();
        TabPageS3Account = new ObriRex.EntrySet.Controls.TabPage();
        PictureBox1 = new System.Windows.Forms.PictureBox();
        Label2 = new System.Windows.Forms.Label();
        Button4 = new ObriRex.EntrySet.Controls.Button();
        Button3 = new ObriRex.EntrySet.Controls.Button();
        Button2 = new ObriRex.EntrySet.Controls.Button();
        Button1 = new ObriRex.EntrySet.Controls.Button();
        ListView1 = new System.Windows.Forms.ListView();
        ImageListAccount = new System.Windows.Forms.ImageList(components);
        Label1 = new System.Windows.Forms.Label();
        RibbonFormCreate.BeginInit();
        RibbonFormCreate.SuspendLayout();
        RibbonScrollablePanelCreate.BeginInit();
        RibbonPanelCreate.SuspendLayout();
        btnClose.BeginInit();
        TabControl1.BeginInit();
        TabControl1.SuspendLayout();
        TabPageS3Account.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
        Button4.BeginInit();
        Button3.BeginInit();
        Button2.BeginInit();
        Button1.BeginInit();
        SuspendLayout();
        // 
        // RibbonFormCreate
        // 
        RibbonFormCreate.ClientContainer = RibbonScrollablePanelCreate;
        RibbonFormCreate.Controls.Add(RibbonScrollablePanelCreate);
        RibbonFormCreate.Cursor = System.Windows.Forms.Cursors.Default;
        RibbonFormCreate.Dock = System.Windows.Forms.DockStyle.Fill;
        RibbonFormCreate.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.MsdnTaskPane;
        RibbonFormCreate.Icon = (System.Drawing.Image)resources.GetObject("RibbonFormCreate.Icon");
        RibbonFormCreate.Location = new System.Drawing.Point(0, 0);
        RibbonFormCreate.Name = "RibbonFormCreate";
        RibbonFormCreate.ShowButtonBar = false;
        RibbonFormCreate.ShowMaximizeButton = false;
        RibbonFormCreate.ShowMinimizeButton = false;
        RibbonFormCreate.ShowResizeHandler = false;
        RibbonFormCreate.Size = new System.Drawing.Size(662, 518);
        RibbonFormCreate.TabIndex = 0;
        // 
        // RibbonScrollablePanelCreate
        // 
        RibbonScrollablePanelCreate.BackColor = System.Drawing.Color.Transparent;
        RibbonScrollablePanelCreate.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.MsdnTaskPane;
        RibbonScrollablePanelCreate.InnerControl = RibbonPanelCreate;
        RibbonScrollablePanelCreate.Location = new System.Drawing.Point(1, 28);
        RibbonScrollablePanelCreate.Name = "RibbonScrollablePanelCreate";
        RibbonScrollablePanelCreate.Size = new System.Drawing.Size(659, 487);
        RibbonScrollablePanelCreate.TabIndex = 1;
        // 
        // RibbonPanelCreate
        // 
        RibbonPanelCreate.BackColor = System.Drawing.Color.Transparent;
        RibbonPanelCreate.Controls.Add(btnClose);
        RibbonPanelCreate.Controls.Add(TabControl1);
        RibbonPanelCreate.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.MsdnTaskPane;
        RibbonPanelCreate.Location = new System.Drawing.Point(0, 0);
        RibbonPanelCreate.Name = "RibbonPanelCreate";
        RibbonPanelCreate.Size = new System.Drawing.Size(659, 487);
        RibbonPanelCreate.TabIndex = 0;
        // 
        // btnClose
        // 
        btnClose.Description = null;
        btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
        btnClose.Location = new System.Drawing.Point(566, 445);
        btnClose.Name = "btnClose";
        btnClose.Size = new System.Drawing.Size(75, 23);
        var style1 = new ObriRex.EntrySet.Controls.ButtonStyle();
        style1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        btnClose.Style = style1;
        btnClose.TabIndex = 3;
        btnClose.Text = "Close";
        // 
        // TabControl1
        // 
        TabControl1.Controls.Add(TabPageS3Account);
        TabControl1.Location = new System.Drawing.Point(11, 23);
        TabControl1.Name = "TabControl1";
        TabControl1.Pages.AddRange(new ObriRex.EntrySet.Controls.TabPage[] { TabPageS3Account });
        TabControl1.Size = new System.Drawing.Size(631, 406);
        var style2 = new ObriRex.EntrySet.Controls.TabControlStyle();
        var style3 = new ObriRex.EntrySet.Controls.TabButtonStyle();
        style2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        style2.SelectedHeaderFadeColor = System.Drawing.Color.FromArgb(171, 194, 237);
        style2.TabButtonStyle = style3;
        style2.Theme = ObriRex.EntrySet.Controls.TabControlTheme.Grouped;
        TabControl1.Style = style2;
        TabControl1.TabIndex = 0;
        // 
        // TabPageS3Account
        // 
        TabPageS3Account.Controls.Add(PictureBox1);
        TabPageS3Account.Controls.Add(Label2);
        TabPageS3Account.Controls.Add(Button4);
        TabPageS3Account.Controls.Add(Button3);
        TabPageS3Account.Controls.Add(Button2);
        TabPageS3Account.Controls.Add(Button1);
        TabPageS3Account.Controls.Add(ListView1);
        TabPageS3Account.Controls.Add(Label1);
        TabPageS3Account.Location = new System.Drawing.Point(1, 22);
        TabPageS3Account.Name = "TabPageS3Account";
        TabPageS3Account.Size = new System.Drawing.Size(629, 383);
        var style4 = new ObriRex.EntrySet.Controls.TabControlStyle();
        var style5 = new ObriRex.EntrySet.Controls.TabButtonStyle();
        style4.TabButtonStyle = style5;
        style4.Theme = ObriRex.EntrySet.Controls.TabControlTheme.WhiteCard;
        TabPageS3Account.Style = style4;
        TabPageS3Account.TabIndex = 0;
        TabPageS3Account.Text = "Amazon S3 Account";
        // 
        // PictureBox1
        // 
        PictureBox1.BackColor = System.Drawing.Color.Transparent;
        PictureBox1.Location = new System.Drawing.Point(14, 15);
        PictureBox1.Name = "PictureBox1";
        PictureBox1.Size = new System.Drawing.Size(48, 48);
        PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        PictureBox1.TabIndex = 9;
        PictureBox1.TabStop = false;
        // 
        // Label2
        // 
        Label2.AutoSize = true;
        Label2.BackColor = System.Drawing.Color.Transparent;
        Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Label2.Location = new System.Drawing.Point(67, 21);
        Label2.Name = "Label2";
        Label2.Size = new System.Drawing.Size(225, 20);
        Label2.TabIndex = 8;
        Label2.Text = "Manage Amazon S3 Accounts";
        // 
        // Button4
        // 
        Button4.Description = null;
        Button4.DialogResult = System.Windows.Forms.DialogResult.None;
        Button4.Location = new System.Drawing.Point(14, 346);
        Button4.Name = "Button4";
        Button4.Size = new System.Drawing.Size(164, 23);
        var style6 = new ObriRex.EntrySet.Controls.ButtonStyle();
        style6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Button4.Style = style6;
        Button4.TabIndex = 7;
        Button4.Text = "Create Amazon S3 Account";
        // 
        // Button3
        // 
        Button3.Description = null;
        Button3.DialogResult = System.Windows.Forms.DialogResult.None;
        Button3.Location = new System.Drawing.Point(532, 346);
        Button3.Name = "Button3";
        Button3.Size = new System.Drawing.Size(75, 23);
        var style7 = new ObriRex.EntrySet.Controls.ButtonStyle();
        style7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Button3.Style = style7;
        Button3.TabIndex = 6;
        Button3.Text = "Delete";
        // 
        // Button2
        // 
        Button2.Description = null;
        Button2.DialogResult = System.Windows.Forms.DialogResult.None;
        Button2.Location = new System.Drawing.Point(451, 346);
        Button2.Name = "Button2";
        Button2.Size = new System.Drawing.Size(75, 23);
        var style8 = new ObriRex.EntrySet.Controls.ButtonStyle();
        style8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Button2.Style = style8;
        Button2.TabIndex = 5;
        Button2.Text = "Edit";
        // 
        // Button1
        // 
        Button1.Description = null;
        Button1.DialogResult = System.Windows.Forms.DialogResult.None;
        Button1.Location = new System.Drawing.Point(370, 346);
        Button1.Name = "Button1";
        Button1.Size = new System.Drawing.Size(75, 23);
        var style9 = new ObriRex.EntrySet.Controls.ButtonStyle();
        style9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Button1.Style = style9;
        Button1.TabIndex = 4;
        Button1.Text = "Add";
        // 
        // ListView1
        // 
        ListView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] { ListViewItem1 });
        ListView1.LargeImageList = ImageListAccount;
        ListView1.Location = new System.Drawing.Point(14, 69);
        ListView1.MultiSelect = false;
        ListView1.Name = "ListView1";
        ListView1.Size = new System.Drawing.Size(593, 271);
        ListView1.SmallImageList = ImageListAccount;
        ListView1.TabIndex = 2;
        ListView1.UseCompatibleStateImageBehavior = false;
        // 
        // ImageListAccount
        // 
        ImageListAccount.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageListAccount.ImageStream");
        ImageListAccount.TransparentColor = System.Drawing.Color.Transparent;
        ImageListAccount.Images.SetKeyName(0, "amazon_s3_icon.png");
        // 
        // Label1
        // 
        Label1.AutoSize = true;
        Label1.BackColor = System.Drawing.Color.Transparent;
        Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Label1.Location = new System.Drawing.Point(68, 44);
        Label1.Name = "Label1";
        Label1.Size = new System.Drawing.Size(429, 15);
        Label1.TabIndex = 1;
        Label1.Text = "If you dont have a Amazon S3 Account, first create an S3 account with Amazon";
        // 
        // CreateStorageAccount
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(662, 518);
        Controls.Add(RibbonFormCreate);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "CreateStorageAccount";
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "CreateStorageAccount";
        RibbonFormCreate.EndInit();
        RibbonFormCreate.ResumeLayout(false);
        RibbonScrollablePanelCreate.EndInit();
        RibbonPanelCreate.ResumeLayout(false);
        btnClose.EndInit();
        TabControl1.EndInit();
        TabControl1.ResumeLayout(false);
        TabPageS3Account.ResumeLayout(false);
        TabPageS3Account.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
        Button4.EndInit();
        Button3.EndInit();
        Button2.EndInit();
        Button1.EndInit();
        ResumeLayout(false);

    }

    internal virtual ObriRex.ActionSet.RibbonUI.RibbonForm RibbonFormCreate { get; set; }

    internal virtual ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel RibbonScrollablePanelCreate { get; set; }

    internal virtual ObriRex.ActionSet.RibbonUI.RibbonPanel RibbonPanelCreate { get; set; }

    internal virtual ObriRex.EntrySet.Controls.TabControl TabControl1 { get; set; }

    internal virtual ObriRex.EntrySet.Controls.TabPage TabPageS3Account { get; set; }

    private ObriRex.EntrySet.Controls.Button _btnClose;

    internal virtual ObriRex.EntrySet.Controls.Button btnClose
    {
        get
        {
            return _btnClose;
        }

        set
        {
            var withEventsField = _btnClose;
            if (withEventsField is not null)
            {
                withEventsField.Click -= btnClose_Click;
            }

            _btnClose = value;
            if (_btnClose is not null)
            {
                _btnClose.Click += btnClose_Click;
            }
        }
    }

    internal virtual System.Windows.Forms.Label Label1 { get; set; }

    internal virtual ObriRex.EntrySet.Controls.Button Button4 { get; set; }

    internal virtual ObriRex.EntrySet.Controls.Button Button3 { get; set; }

    private ObriRex.EntrySet.Controls.Button _Button2;

    internal virtual ObriRex.EntrySet.Controls.Button Button2
    {
        get
        {
            return _Button2;
        }

        set
        {
            var withEventsField = _Button2;
            if (withEventsField is not null)
            {
                withEventsField.Click -= Button2_Click;
            }

            _Button2 = value;
            if (_Button2 is not null)
            {
                _Button2.Click += Button2_Click;
            }
        }
    }

    private ObriRex.EntrySet.Controls.Button _Button1;

    internal virtual ObriRex.EntrySet.Controls.Button Button1
    {
        get
        {
            return _Button1;
        }

        set
        {
            var withEventsField = _Button1;
            if (withEventsField is not null)
            {
                withEventsField.Click -= Button1_Click;
            }

            _Button1 = value;
            if (_Button1 is not null)
            {
                _Button1.Click += Button1_Click;
            }
        }
    }

    internal virtual System.Windows.Forms.ListView ListView1 { get; set; }

    internal virtual System.Windows.Forms.Label Label2 { get; set; }

    internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; set; }

    internal virtual System.Windows.Forms.ImageList ImageListAccount { get; set; }
}
