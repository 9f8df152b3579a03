/*
 * Builds an options page with two sections. The first covers diagnostic and logging settings: a
 * logging level combo box, and a log file location edit box with a "..." button. The second covers
 * advanced options: chunk size in KB, thread count and process priority, each with a caption and
 * explanatory labels. The constructor runs InitializeComponent, which creates every control,
 * attaches its style objects, places it at fixed coordinates on a 500 by 360 surface and adds it
 * to Controls inside a SuspendLayout/ResumeLayout pair. Each control lives in a private field
 * reached through an internal virtual property with a synchronized setter.
 */
namespace JaldaVia.UI.Options;

[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public class Advanced : JaldaVia.UI.Base.BaseUserControl
{

    [System.Diagnostics.DebuggerNonUserCode()]
    public Advanced()
    {
        // This must run before any member touches a control property, because until it returns
        // every backing field below is null; reading, say, SpinEditBox1.Value earlier would throw
        // a NullReferenceException.
        InitializeComponent();
    }

    //UserControl overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            // The null check covers the case where no component container was created. When
            // disposing is false, as on a finalizer call, managed objects such as the container
            // must not be touched.
            if (disposing && components is not null)
            {
                components.Dispose();
            }
        }
        finally
        {
            // Kept in finally so the base class's Dispose still runs even if disposing the
            // container throws.
            base.Dispose(disposing);
        }
    }

    //Required by the Windows Form Designer

    private System.ComponentModel.IContainer components;
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        ObriRex.EntrySet.Controls.ButtonStyle button1Style = new ObriRex.EntrySet.Controls.ButtonStyle();
        ObriRex.EntrySet.Controls.HeaderStyle header1Style = new ObriRex.EntrySet.Controls.HeaderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header1BorderBottom = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header1BorderLeft = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header1BorderRight = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header1BorderTop = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.HeaderStyle header2Style = new ObriRex.EntrySet.Controls.HeaderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header2BorderBottom = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header2BorderLeft = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header2BorderRight = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.HeaderBorderStyle header2BorderTop = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
        ObriRex.EntrySet.Controls.LabelStyle label2Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Controls.LabelStyle label3Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Controls.EditBoxStyle editBox1Style = new ObriRex.EntrySet.Controls.EditBoxStyle();
        ObriRex.EntrySet.Controls.ControlProgressStyle editBox1ProgressStyle = new ObriRex.EntrySet.Controls.ControlProgressStyle();
        ObriRex.EntrySet.Mark comboBox1LeftMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle editBox1LeftMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.MarkStyle comboBox1LeftMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Mark comboBox1RightMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle editBox1RightMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.MarkStyle comboBox1RightMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Controls.ScreenTip editBox1ScreenTip = new ObriRex.EntrySet.Controls.ScreenTip();
        ObriRex.EntrySet.Controls.ScreenTip comboBox1ScreenTip = new ObriRex.EntrySet.Controls.ScreenTip();
        ObriRex.EntrySet.Controls.StickyLabel editBox1StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel();
        ObriRex.EntrySet.Controls.StickyLabel comboBox1StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel();
        ObriRex.EntrySet.Controls.ComboBoxStyle comboBox1Style = new ObriRex.EntrySet.Controls.ComboBoxStyle();
        ObriRex.EntrySet.Controls.ComboBoxStyleList comboBox1ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
        ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBox1ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
        ObriRex.EntrySet.Controls.ControlProgressStyle comboBox1ProgressStyle = new ObriRex.EntrySet.Controls.ControlProgressStyle();
        ObriRex.EntrySet.Controls.LabelStyle label4Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Mark spinEditBox1LeftMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle spinEditBox1LeftMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Mark spinEditBox1RightMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle spinEditBox1RightMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Controls.ScreenTip spinEditBox1ScreenTip = new ObriRex.EntrySet.Controls.ScreenTip();
        ObriRex.EntrySet.Controls.StickyLabel spinEditBox1StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel();
        ObriRex.EntrySet.Controls.SpinEditBoxStyle spinEditBox1Style = new ObriRex.EntrySet.Controls.SpinEditBoxStyle();
        ObriRex.EntrySet.Controls.ControlProgressStyle spinEditBox1ProgressStyle = new ObriRex.EntrySet.Controls.ControlProgressStyle();
        ObriRex.EntrySet.Controls.LabelStyle label5Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Controls.LabelStyle label6Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Mark spinEditBox2LeftMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle spinEditBox2LeftMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Mark spinEditBox2RightMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle spinEditBox2RightMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Controls.ScreenTip spinEditBox2ScreenTip = new ObriRex.EntrySet.Controls.ScreenTip();
        ObriRex.EntrySet.Controls.StickyLabel spinEditBox2StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel();
        ObriRex.EntrySet.Controls.SpinEditBoxStyle spinEditBox2Style = new ObriRex.EntrySet.Controls.SpinEditBoxStyle();
        ObriRex.EntrySet.Controls.ControlProgressStyle spinEditBox2ProgressStyle = new ObriRex.EntrySet.Controls.ControlProgressStyle();
        ObriRex.EntrySet.Controls.LabelStyle label7Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Controls.LabelStyle label8Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Controls.LabelStyle label9Style = new ObriRex.EntrySet.Controls.LabelStyle();
        ObriRex.EntrySet.Mark comboBox2LeftMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle comboBox2LeftMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Mark comboBox2RightMark = new ObriRex.EntrySet.Mark();
        ObriRex.EntrySet.MarkStyle comboBox2RightMarkStyle = new ObriRex.EntrySet.MarkStyle();
        ObriRex.EntrySet.Controls.ScreenTip comboBox2ScreenTip = new ObriRex.EntrySet.Controls.ScreenTip();
        ObriRex.EntrySet.Controls.StickyLabel comboBox2StickyLabel = new ObriRex.EntrySet.Controls.StickyLabel();
        ObriRex.EntrySet.Controls.ComboBoxStyle comboBox2Style = new ObriRex.EntrySet.Controls.ComboBoxStyle();
        ObriRex.EntrySet.Controls.ComboBoxStyleList comboBox2ListStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
        ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBox2ItemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
        ObriRex.EntrySet.Controls.ControlProgressStyle comboBox2ProgressStyle = new ObriRex.EntrySet.Controls.ControlProgressStyle();
        ObriRex.EntrySet.Controls.LabelStyle label10Style = new ObriRex.EntrySet.Controls.LabelStyle();
        this.Header1 = new ObriRex.EntrySet.Controls.Header();
        this.Label1 = new System.Windows.Forms.Label();
        this.PictureBox1 = new System.Windows.Forms.PictureBox();
        this.Label2 = new ObriRex.EntrySet.Controls.Label();
        this.Label3 = new ObriRex.EntrySet.Controls.Label();
        this.EditBox1 = new ObriRex.EntrySet.Controls.EditBox();
        this.ComboBox1 = new ObriRex.EntrySet.Controls.ComboBox();
        this.Button1 = new ObriRex.EntrySet.Controls.Button();
        this.Header2 = new ObriRex.EntrySet.Controls.Header();
        this.Label4 = new ObriRex.EntrySet.Controls.Label();
        this.SpinEditBox1 = new ObriRex.EntrySet.Controls.SpinEditBox();
        this.Label5 = new ObriRex.EntrySet.Controls.Label();
        this.Label6 = new ObriRex.EntrySet.Controls.Label();
        this.SpinEditBox2 = new ObriRex.EntrySet.Controls.SpinEditBox();
        this.Label7 = new ObriRex.EntrySet.Controls.Label();
        this.Label8 = new ObriRex.EntrySet.Controls.Label();
        this.Label9 = new ObriRex.EntrySet.Controls.Label();
        this.ComboBox2 = new ObriRex.EntrySet.Controls.ComboBox();
        this.Label10 = new ObriRex.EntrySet.Controls.Label();
        ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.EditBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.ComboBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Button1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.SpinEditBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.SpinEditBox2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.ComboBox2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Label10).BeginInit();
        this.SuspendLayout();
        // 
        // Header1
        // 
        this.Header1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
        this.Header1.BackColor = global::System.Drawing.Color.Transparent;
        this.Header1.Image = null;
        this.Header1.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        global::System.Drawing.Point location = new global::System.Drawing.Point(15, 52);
        this.Header1.Location = location;
        this.Header1.Name = "Header1";
        global::System.Drawing.Size size = new global::System.Drawing.Size(468, 19);
        this.Header1.Size = size;
        header1Style.BackColor = global::System.Drawing.Color.FromArgb(221, 231, 238);
        header1BorderBottom.FadeColor = global::System.Drawing.Color.FromArgb(197, 197, 197);
        header1BorderBottom.LineColor = global::System.Drawing.Color.FromArgb(197, 197, 197);
        header1Style.BorderBottom = header1BorderBottom;
        header1BorderLeft.FadeColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header1BorderLeft.LineColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header1BorderLeft.Width = 0;
        header1Style.BorderLeft = header1BorderLeft;
        header1BorderRight.FadeColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header1BorderRight.LineColor = global::System.Drawing.Color.FromArgb(158, 190, 245);
        header1BorderRight.Width = 0;
        header1Style.BorderRight = header1BorderRight;
        header1BorderTop.FadeColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header1BorderTop.LineColor = global::System.Drawing.Color.FromArgb(159, 191, 245);
        header1BorderTop.Width = 0;
        header1Style.BorderTop = header1BorderTop;
        header1Style.FadeColor = global::System.Drawing.Color.FromArgb(188, 201, 246);
        header1Style.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (byte)(238));
        header1Style.FontSubstring = new global::System.Drawing.Font("Verdana", 8.25F);
        header1Style.ForeColor = global::System.Drawing.Color.FromArgb(0, 21, 110);
        this.Header1.Style = header1Style;
        this.Header1.TabIndex = 0;
        this.Header1.Text = "Diagnostic and logging settings";
        this.Header1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // Label1
        // 
        this.Label1.AutoSize = true;
        this.Label1.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        location = new global::System.Drawing.Point(49, 27);
        this.Label1.Location = location;
        this.Label1.Name = "Label1";
        size = new global::System.Drawing.Size(144, 16);
        this.Label1.Size = size;
        this.Label1.TabIndex = 5;
        this.Label1.Text = "Setup advanced options";
        // 
        // PictureBox1
        // 
        this.PictureBox1.Image = (System.Drawing.Image)JaldaVia.My.Resources.Resources.OptionsGeneral;
        location = new global::System.Drawing.Point(15, 11);
        this.PictureBox1.Location = location;
        this.PictureBox1.Name = "PictureBox1";
        size = new global::System.Drawing.Size(32, 32);
        this.PictureBox1.Size = size;
        this.PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PictureBox1.TabIndex = 6;
        this.PictureBox1.TabStop = false;
        // 
        // Label2
        // 
        this.Label2.BackColor = global::System.Drawing.Color.Transparent;
        this.Label2.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(15, 89);
        this.Label2.Location = location;
        this.Label2.Name = "Label2";
        size = new global::System.Drawing.Size(101, 23);
        this.Label2.Size = size;
        label2Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label2.Style = label2Style;
        this.Label2.TabIndex = 7;
        this.Label2.TabStop = false;
        this.Label2.Text = "Logging level:";
        // 
        // Label3
        // 
        this.Label3.BackColor = global::System.Drawing.Color.Transparent;
        this.Label3.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(15, 118);
        this.Label3.Location = location;
        this.Label3.Name = "Label3";
        size = new global::System.Drawing.Size(101, 23);
        this.Label3.Size = size;
        label3Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label3.Style = label3Style;
        this.Label3.TabIndex = 8;
        this.Label3.TabStop = false;
        this.Label3.Text = "Log file location:";
        // 
        // EditBox1
        // 
        this.EditBox1.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.None;
        this.EditBox1.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.None;
        this.EditBox1.Description = null;
        this.EditBox1.HintText = "";
        this.EditBox1.LeftMark.Style = editBox1LeftMarkStyle;
        location = new global::System.Drawing.Point(122, 114);
        this.EditBox1.Location = location;
        this.EditBox1.Name = "EditBox1";
        this.EditBox1.RightMark.Style = editBox1RightMarkStyle;
        editBox1ScreenTip.BackColor = global::System.Drawing.Color.WhiteSmoke;
        editBox1ScreenTip.BorderColor = global::System.Drawing.Color.DarkGray;
        editBox1ScreenTip.FadeColor = global::System.Drawing.Color.White;
        editBox1ScreenTip.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        editBox1ScreenTip.ForeColor = global::System.Drawing.Color.Black;
        this.EditBox1.ScreenTip = editBox1ScreenTip;
        size = new global::System.Drawing.Size(223, 20);
        this.EditBox1.Size = size;
        this.EditBox1.StickyLabel = editBox1StickyLabel;
        editBox1Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        editBox1ProgressStyle.BackColor = global::System.Drawing.Color.FromArgb(187, 220, 187);
        editBox1ProgressStyle.FadeColor = global::System.Drawing.Color.White;
        editBox1Style.ProgressStyle = editBox1ProgressStyle;
        this.EditBox1.Style = editBox1Style;
        this.EditBox1.TabIndex = 9;
        // 
        // ComboBox1
        // 
        this.ComboBox1.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.None;
        this.ComboBox1.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.None;
        this.ComboBox1.Description = null;
        comboBox1LeftMark.Style = comboBox1LeftMarkStyle;
        this.ComboBox1.LeftMark = comboBox1LeftMark;
        location = new global::System.Drawing.Point(122, 88);
        this.ComboBox1.Location = location;
        this.ComboBox1.Name = "ComboBox1";
        comboBox1RightMark.Style = comboBox1RightMarkStyle;
        this.ComboBox1.RightMark = comboBox1RightMark;
        comboBox1ScreenTip.BackColor = global::System.Drawing.Color.WhiteSmoke;
        comboBox1ScreenTip.BorderColor = global::System.Drawing.Color.DarkGray;
        comboBox1ScreenTip.FadeColor = global::System.Drawing.Color.White;
        comboBox1ScreenTip.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        comboBox1ScreenTip.ForeColor = global::System.Drawing.Color.Black;
        this.ComboBox1.ScreenTip = comboBox1ScreenTip;
        size = new global::System.Drawing.Size(253, 20);
        this.ComboBox1.Size = size;
        this.ComboBox1.StickyLabel = comboBox1StickyLabel;
        comboBox1ListStyle.ItemStyle = comboBox1ItemStyle;
        comboBox1Style.ListStyle = comboBox1ListStyle;
        comboBox1ProgressStyle.BackColor = global::System.Drawing.Color.FromArgb(187, 220, 187);
        comboBox1ProgressStyle.FadeColor = global::System.Drawing.Color.White;
        comboBox1Style.ProgressStyle = comboBox1ProgressStyle;
        this.ComboBox1.Style = comboBox1Style;
        this.ComboBox1.TabIndex = 10;
        // 
        // Button1
        // 
        this.Button1.Description = null;
        this.Button1.DialogResult = global::System.Windows.Forms.DialogResult.None;
        location = new global::System.Drawing.Point(351, 111);
        this.Button1.Location = location;
        this.Button1.Name = "Button1";
        size = new global::System.Drawing.Size(24, 23);
        this.Button1.Size = size;
        button1Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Button1.Style = button1Style;
        this.Button1.TabIndex = 11;
        this.Button1.Text = "...";
        // 
        // Header2
        // 
        this.Header2.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
        this.Header2.BackColor = global::System.Drawing.Color.Transparent;
        this.Header2.Image = null;
        this.Header2.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        location = new global::System.Drawing.Point(16, 156);
        this.Header2.Location = location;
        this.Header2.Name = "Header2";
        size = new global::System.Drawing.Size(468, 19);
        this.Header2.Size = size;
        header2Style.BackColor = global::System.Drawing.Color.FromArgb(221, 231, 238);
        header2BorderBottom.FadeColor = global::System.Drawing.Color.FromArgb(197, 197, 197);
        header2BorderBottom.LineColor = global::System.Drawing.Color.FromArgb(197, 197, 197);
        header2Style.BorderBottom = header2BorderBottom;
        header2BorderLeft.FadeColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header2BorderLeft.LineColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header2BorderLeft.Width = 0;
        header2Style.BorderLeft = header2BorderLeft;
        header2BorderRight.FadeColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header2BorderRight.LineColor = global::System.Drawing.Color.FromArgb(158, 190, 245);
        header2BorderRight.Width = 0;
        header2Style.BorderRight = header2BorderRight;
        header2BorderTop.FadeColor = global::System.Drawing.Color.FromArgb(160, 191, 245);
        header2BorderTop.LineColor = global::System.Drawing.Color.FromArgb(159, 191, 245);
        header2BorderTop.Width = 0;
        header2Style.BorderTop = header2BorderTop;
        header2Style.FadeColor = global::System.Drawing.Color.FromArgb(188, 201, 246);
        header2Style.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (byte)(238));
        header2Style.FontSubstring = new global::System.Drawing.Font("Verdana", 8.25F);
        header2Style.ForeColor = global::System.Drawing.Color.FromArgb(0, 21, 110);
        this.Header2.Style = header2Style;
        this.Header2.TabIndex = 12;
        this.Header2.Text = "Advanced options";
        this.Header2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // Label4
        // 
        this.Label4.BackColor = global::System.Drawing.Color.Transparent;
        this.Label4.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(15, 191);
        this.Label4.Location = location;
        this.Label4.Name = "Label4";
        size = new global::System.Drawing.Size(101, 23);
        this.Label4.Size = size;
        label4Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label4.Style = label4Style;
        this.Label4.TabIndex = 13;
        this.Label4.TabStop = false;
        this.Label4.Text = "Chunk size:";
        // 
        // SpinEditBox1
        // 
        this.SpinEditBox1.DecimalPlaces = 0;
        this.SpinEditBox1.Description = null;
        int[] bits = new int[]{ 1, 0, 0, 0 };
        this.SpinEditBox1.Increment = new decimal(bits);
        spinEditBox1LeftMark.Style = spinEditBox1LeftMarkStyle;
        this.SpinEditBox1.LeftMark = spinEditBox1LeftMark;
        location = new global::System.Drawing.Point(122, 190);
        this.SpinEditBox1.Location = location;
        bits = new int[]{ 100, 0, 0, 0 };
        this.SpinEditBox1.Maximum = new decimal(bits);
        bits = new int[]{ 0, 0, 0, 0 };
        this.SpinEditBox1.Minimum = new decimal(bits);
        this.SpinEditBox1.Name = "SpinEditBox1";
        this.SpinEditBox1.Prefix = "";
        spinEditBox1RightMark.Style = spinEditBox1RightMarkStyle;
        this.SpinEditBox1.RightMark = spinEditBox1RightMark;
        spinEditBox1ScreenTip.BackColor = global::System.Drawing.Color.WhiteSmoke;
        spinEditBox1ScreenTip.BorderColor = global::System.Drawing.Color.DarkGray;
        spinEditBox1ScreenTip.FadeColor = global::System.Drawing.Color.White;
        spinEditBox1ScreenTip.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        spinEditBox1ScreenTip.ForeColor = global::System.Drawing.Color.Black;
        this.SpinEditBox1.ScreenTip = spinEditBox1ScreenTip;
        size = new global::System.Drawing.Size(121, 20);
        this.SpinEditBox1.Size = size;
        this.SpinEditBox1.StickyLabel = spinEditBox1StickyLabel;
        spinEditBox1ProgressStyle.BackColor = global::System.Drawing.Color.FromArgb(187, 220, 187);
        spinEditBox1ProgressStyle.FadeColor = global::System.Drawing.Color.White;
        spinEditBox1Style.ProgressStyle = spinEditBox1ProgressStyle;
        this.SpinEditBox1.Style = spinEditBox1Style;
        this.SpinEditBox1.Suffix = "";
        this.SpinEditBox1.TabIndex = 14;
        this.SpinEditBox1.Text = "0";
        this.SpinEditBox1.ThousandsSeparator = false;
        bits = new int[]{ 0, 0, 0, 0 };
        this.SpinEditBox1.Value = new decimal(bits);
        // 
        // Label5
        // 
        this.Label5.BackColor = global::System.Drawing.Color.Transparent;
        this.Label5.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(249, 193);
        this.Label5.Location = location;
        this.Label5.Name = "Label5";
        size = new global::System.Drawing.Size(101, 19);
        this.Label5.Size = size;
        label5Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label5.Style = label5Style;
        this.Label5.TabIndex = 15;
        this.Label5.TabStop = false;
        this.Label5.Text = "KB";
        // 
        // Label6
        // 
        this.Label6.BackColor = global::System.Drawing.Color.Transparent;
        this.Label6.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(15, 216);
        this.Label6.Location = location;
        this.Label6.Name = "Label6";
        size = new global::System.Drawing.Size(467, 23);
        this.Label6.Size = size;
        label6Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label6.Style = label6Style;
        this.Label6.TabIndex = 16;
        this.Label6.TabStop = false;
        this.Label6.Text = "Specifies the chunk size of a file that will be uploaded to cloud storage.";
        // 
        // SpinEditBox2
        // 
        this.SpinEditBox2.DecimalPlaces = 0;
        this.SpinEditBox2.Description = null;
        bits = new int[]{ 1, 0, 0, 0 };
        this.SpinEditBox2.Increment = new decimal(bits);
        spinEditBox2LeftMark.Style = spinEditBox2LeftMarkStyle;
        this.SpinEditBox2.LeftMark = spinEditBox2LeftMark;
        location = new global::System.Drawing.Point(122, 244);
        this.SpinEditBox2.Location = location;
        bits = new int[]{ 100, 0, 0, 0 };
        this.SpinEditBox2.Maximum = new decimal(bits);
        bits = new int[]{ 0, 0, 0, 0 };
        this.SpinEditBox2.Minimum = new decimal(bits);
        this.SpinEditBox2.Name = "SpinEditBox2";
        this.SpinEditBox2.Prefix = "";
        spinEditBox2RightMark.Style = spinEditBox2RightMarkStyle;
        this.SpinEditBox2.RightMark = spinEditBox2RightMark;
        spinEditBox2ScreenTip.BackColor = global::System.Drawing.Color.WhiteSmoke;
        spinEditBox2ScreenTip.BorderColor = global::System.Drawing.Color.DarkGray;
        spinEditBox2ScreenTip.FadeColor = global::System.Drawing.Color.White;
        spinEditBox2ScreenTip.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        spinEditBox2ScreenTip.ForeColor = global::System.Drawing.Color.Black;
        this.SpinEditBox2.ScreenTip = spinEditBox2ScreenTip;
        size = new global::System.Drawing.Size(121, 20);
        this.SpinEditBox2.Size = size;
        this.SpinEditBox2.StickyLabel = spinEditBox2StickyLabel;
        spinEditBox2ProgressStyle.BackColor = global::System.Drawing.Color.FromArgb(187, 220, 187);
        spinEditBox2ProgressStyle.FadeColor = global::System.Drawing.Color.White;
        spinEditBox2Style.ProgressStyle = spinEditBox2ProgressStyle;
        this.SpinEditBox2.Style = spinEditBox2Style;
        this.SpinEditBox2.Suffix = "";
        this.SpinEditBox2.TabIndex = 18;
        this.SpinEditBox2.Text = "0";
        this.SpinEditBox2.ThousandsSeparator = false;
        bits = new int[]{ 0, 0, 0, 0 };
        this.SpinEditBox2.Value = new decimal(bits);
        // 
        // Label7
        // 
        this.Label7.BackColor = global::System.Drawing.Color.Transparent;
        this.Label7.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(15, 245);
        this.Label7.Location = location;
        this.Label7.Name = "Label7";
        size = new global::System.Drawing.Size(101, 23);
        this.Label7.Size = size;
        label7Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label7.Style = label7Style;
        this.Label7.TabIndex = 17;
        this.Label7.TabStop = false;
        this.Label7.Text = "Thread count:";
        // 
        // Label8
        // 
        this.Label8.BackColor = global::System.Drawing.Color.Transparent;
        this.Label8.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(15, 270);
        this.Label8.Location = location;
        this.Label8.Name = "Label8";
        size = new global::System.Drawing.Size(467, 23);
        this.Label8.Size = size;
        label8Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label8.Style = label8Style;
        this.Label8.TabIndex = 19;
        this.Label8.TabStop = false;
        this.Label8.Text = "Specifies how many threads will be used for one backup job.";
        // 
        // Label9
        // 
        this.Label9.BackColor = global::System.Drawing.Color.Transparent;
        this.Label9.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(16, 299);
        this.Label9.Location = location;
        this.Label9.Name = "Label9";
        size = new global::System.Drawing.Size(100, 23);
        this.Label9.Size = size;
        label9Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label9.Style = label9Style;
        this.Label9.TabIndex = 20;
        this.Label9.TabStop = false;
        this.Label9.Text = "Process priority:";
        // 
        // ComboBox2
        // 
        this.ComboBox2.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.None;
        this.ComboBox2.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.None;
        this.ComboBox2.Description = null;
        comboBox2LeftMark.Style = comboBox2LeftMarkStyle;
        this.ComboBox2.LeftMark = comboBox2LeftMark;
        location = new global::System.Drawing.Point(122, 298);
        this.ComboBox2.Location = location;
        this.ComboBox2.Name = "ComboBox2";
        comboBox2RightMark.Style = comboBox2RightMarkStyle;
        this.ComboBox2.RightMark = comboBox2RightMark;
        comboBox2ScreenTip.BackColor = global::System.Drawing.Color.WhiteSmoke;
        comboBox2ScreenTip.BorderColor = global::System.Drawing.Color.DarkGray;
        comboBox2ScreenTip.FadeColor = global::System.Drawing.Color.White;
        comboBox2ScreenTip.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        comboBox2ScreenTip.ForeColor = global::System.Drawing.Color.Black;
        this.ComboBox2.ScreenTip = comboBox2ScreenTip;
        size = new global::System.Drawing.Size(253, 20);
        this.ComboBox2.Size = size;
        this.ComboBox2.StickyLabel = comboBox2StickyLabel;
        comboBox2ListStyle.ItemStyle = comboBox2ItemStyle;
        comboBox2Style.ListStyle = comboBox2ListStyle;
        comboBox2ProgressStyle.BackColor = global::System.Drawing.Color.FromArgb(187, 220, 187);
        comboBox2ProgressStyle.FadeColor = global::System.Drawing.Color.White;
        comboBox2Style.ProgressStyle = comboBox2ProgressStyle;
        this.ComboBox2.Style = comboBox2Style;
        this.ComboBox2.TabIndex = 21;
        // 
        // Label10
        // 
        this.Label10.BackColor = global::System.Drawing.Color.Transparent;
        this.Label10.ForeColor = global::System.Drawing.Color.Black;
        location = new global::System.Drawing.Point(17, 324);
        this.Label10.Location = location;
        this.Label10.Name = "Label10";
        size = new global::System.Drawing.Size(467, 23);
        this.Label10.Size = size;
        label10Style.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
        this.Label10.Style = label10Style;
        this.Label10.TabIndex = 22;
        this.Label10.TabStop = false;
        this.Label10.Text = "Specifies the priority for the backup job process.";
        // 
        // Advanced
        // 
        global::System.Drawing.SizeF autoScaleDimensions;
        autoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
        this.AutoScaleDimensions = autoScaleDimensions;
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.Label10);
        this.Controls.Add(this.ComboBox2);
        this.Controls.Add(this.Label9);
        this.Controls.Add(this.Label8);
        this.Controls.Add(this.SpinEditBox2);
        this.Controls.Add(this.Label7);
        this.Controls.Add(this.Label6);
        this.Controls.Add(this.Label5);
        this.Controls.Add(this.SpinEditBox1);
        this.Controls.Add(this.Label4);
        this.Controls.Add(this.Header2);
        this.Controls.Add(this.Button1);
        this.Controls.Add(this.ComboBox1);
        this.Controls.Add(this.EditBox1);
        this.Controls.Add(this.Label3);
        this.Controls.Add(this.Label2);
        this.Controls.Add(this.PictureBox1);
        this.Controls.Add(this.Label1);
        this.Controls.Add(this.Header1);
        global::System.Windows.Forms.Padding margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
        this.Margin = margin;
        this.Name = "Advanced";
        size = new global::System.Drawing.Size(500, 360);
        this.Size = size;
        ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label2).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label3).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.EditBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.ComboBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Button1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label4).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.SpinEditBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label5).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label6).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.SpinEditBox2).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label7).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label8).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label9).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.ComboBox2).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Label10).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Backing field for the top section header; like every field below, it is assigned by
    /// InitializeComponent and is null before that.
    /// </summary>
    private ObriRex.EntrySet.Controls.Header _Header1;

    /// <summary>
    /// Internal virtual, so only types in the same assembly can reach it, and derived classes there
    /// may override the accessors.
    /// </summary>
    internal virtual ObriRex.EntrySet.Controls.Header Header1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Header1;
        }
        // MethodImplOptions.Synchronized makes the setter lock on this instance, so concurrent
        // assignments are serialized; the getter takes no lock. The same pattern repeats for every
        // control property below.
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Header1 = value;
        }
    }

    /// <summary>
    /// A plain Windows Forms label, unlike the other captions, which use the ObriRex.EntrySet label
    /// type; it holds the page title "Setup advanced options" beside the icon.
    /// </summary>
    private global::System.Windows.Forms.Label _Label1;

    internal virtual global::System.Windows.Forms.Label Label1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label1 = value;
        }
    }

    /// <summary>
    /// Shows the OptionsGeneral resource image at 15,11; with SizeMode AutoSize the box resizes to
    /// the image rather than keeping its declared 32 by 32.
    /// </summary>
    private global::System.Windows.Forms.PictureBox _PictureBox1;

    internal virtual global::System.Windows.Forms.PictureBox PictureBox1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _PictureBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _PictureBox1 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label2;

    internal virtual ObriRex.EntrySet.Controls.Label Label2
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label2;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label2 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label3;

    internal virtual ObriRex.EntrySet.Controls.Label Label3
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label3;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label3 = value;
        }
    }

    /// <summary>
    /// Text box for the log file location at 122,114, in the same row as the Label3 caption and
    /// Button1.
    /// </summary>
    private ObriRex.EntrySet.Controls.EditBox _EditBox1;

    internal virtual ObriRex.EntrySet.Controls.EditBox EditBox1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _EditBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _EditBox1 = value;
        }
    }

    /// <summary>
    /// Logging level picker at 122,88, one pixel above Label2 so the caption and the box line up in
    /// the first row.
    /// </summary>
    private ObriRex.EntrySet.Controls.ComboBox _ComboBox1;

    internal virtual ObriRex.EntrySet.Controls.ComboBox ComboBox1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _ComboBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _ComboBox1 = value;
        }
    }

    /// <summary>
    /// The "..." button at 351,111, beside the log file location box.
    /// </summary>
    private ObriRex.EntrySet.Controls.Button _Button1;

    internal virtual ObriRex.EntrySet.Controls.Button Button1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Button1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Button1 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Header _Header2;

    internal virtual ObriRex.EntrySet.Controls.Header Header2
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Header2;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Header2 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label4;

    internal virtual ObriRex.EntrySet.Controls.Label Label4
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label4;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label4 = value;
        }
    }

    /// <summary>
    /// Chunk size input, captioned by Label4, with Label5 showing the unit KB. Its limits are built
    /// with decimal(int[]), whose four ints are the low, middle and high 32 bits plus a flags word.
    /// {100,0,0,0} has scale 0 and a positive sign, giving exactly 100, so the range is 0 to 100 in
    /// steps of 1 with no decimal places, starting at 0.
    /// </summary>
    private ObriRex.EntrySet.Controls.SpinEditBox _SpinEditBox1;

    internal virtual ObriRex.EntrySet.Controls.SpinEditBox SpinEditBox1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _SpinEditBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _SpinEditBox1 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label5;

    internal virtual ObriRex.EntrySet.Controls.Label Label5
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label5;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label5 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label6;

    internal virtual ObriRex.EntrySet.Controls.Label Label6
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label6;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label6 = value;
        }
    }

    /// <summary>
    /// Thread count input with the same 0 to 100 range, step of 1 and start value of 0 as
    /// SpinEditBox1; its tab index 18 comes after Label7 at 17.
    /// </summary>
    private ObriRex.EntrySet.Controls.SpinEditBox _SpinEditBox2;

    internal virtual ObriRex.EntrySet.Controls.SpinEditBox SpinEditBox2
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _SpinEditBox2;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _SpinEditBox2 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label7;

    internal virtual ObriRex.EntrySet.Controls.Label Label7
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label7;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label7 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label8;

    internal virtual ObriRex.EntrySet.Controls.Label Label8
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label8;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label8 = value;
        }
    }

    private ObriRex.EntrySet.Controls.Label _Label9;

    internal virtual ObriRex.EntrySet.Controls.Label Label9
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label9;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label9 = value;
        }
    }

    /// <summary>
    /// Process priority picker at 122,298, paired with the Label9 caption and the Label10
    /// description below it.
    /// </summary>
    private ObriRex.EntrySet.Controls.ComboBox _ComboBox2;

    internal virtual ObriRex.EntrySet.Controls.ComboBox ComboBox2
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _ComboBox2;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _ComboBox2 = value;
        }
    }

    /// <summary>
    /// Last description line, at y 324 near the bottom of the 360 pixel high control.
    /// </summary>
    private ObriRex.EntrySet.Controls.Label _Label10;

    internal virtual ObriRex.EntrySet.Controls.Label Label10
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _Label10;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Label10 = value;
        }
    }
}
