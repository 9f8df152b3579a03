namespace JaldaVia.UI.Options
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Purging : global::JaldaVia.UI.Base.BaseUserControl
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public Purging()
        {
            InitializeComponent();
        }

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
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
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ObriRex.EntrySet.Controls.HeaderStyle HeaderStyle1 = new ObriRex.EntrySet.Controls.HeaderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle HeaderBorderStyle1 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle HeaderBorderStyle2 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle HeaderBorderStyle3 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle HeaderBorderStyle4 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle CheckBoxStyle1 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle CheckSignStyle1 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle CheckBoxLabelStyle1 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle LabelStyle1 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Mark Mark1 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle1 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark Mark2 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle2 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip ScreenTip1 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel1 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.SpinEditBoxStyle SpinEditBoxStyle1 = new ObriRex.EntrySet.Controls.SpinEditBoxStyle();
            ObriRex.EntrySet.Controls.ControlProgressStyle ControlProgressStyle1 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            ObriRex.EntrySet.Mark Mark3 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle3 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark Mark4 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle4 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip ScreenTip2 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel2 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.ComboBoxStyle ComboBoxStyle1 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyleList ComboBoxStyleList1 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
            ObriRex.EntrySet.Controls.ComboBoxStyleListItem ComboBoxStyleListItem1 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
            ObriRex.EntrySet.Controls.ControlProgressStyle ControlProgressStyle2 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle CheckBoxStyle2 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle CheckSignStyle2 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle CheckBoxLabelStyle2 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle LabelStyle2 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Mark Mark5 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle5 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark Mark6 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle MarkStyle6 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.ScreenTip ScreenTip3 = new ObriRex.EntrySet.Controls.ScreenTip();
            ObriRex.EntrySet.Controls.StickyLabel StickyLabel3 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.SpinEditBoxStyle SpinEditBoxStyle2 = new ObriRex.EntrySet.Controls.SpinEditBoxStyle();
            ObriRex.EntrySet.Controls.ControlProgressStyle ControlProgressStyle3 = new ObriRex.EntrySet.Controls.ControlProgressStyle();
            this.Header1 = new ObriRex.EntrySet.Controls.Header();
            this.CheckBox1 = new ObriRex.EntrySet.Controls.CheckBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.Label2 = new ObriRex.EntrySet.Controls.Label();
            this.SpinEditBox1 = new ObriRex.EntrySet.Controls.SpinEditBox();
            this.ComboBox1 = new ObriRex.EntrySet.Controls.ComboBox();
            this.CheckBox2 = new ObriRex.EntrySet.Controls.CheckBox();
            this.Label3 = new ObriRex.EntrySet.Controls.Label();
            this.SpinEditBox2 = new ObriRex.EntrySet.Controls.SpinEditBox();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SpinEditBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Label3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SpinEditBox2).BeginInit();
            this.SuspendLayout();
            // 
            // Header1
            // 
            this.Header1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.Header1.BackColor = System.Drawing.Color.Transparent;
            this.Header1.Image = (System.Drawing.Image)null;
            this.Header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Header1.Location = new System.Drawing.Point(15, 52);
            this.Header1.Name = "Header1";
            this.Header1.Size = new System.Drawing.Size(468, 19);
            HeaderStyle1.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            HeaderBorderStyle1.FadeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            HeaderBorderStyle1.LineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            HeaderStyle1.BorderBottom = HeaderBorderStyle1;
            HeaderBorderStyle2.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            HeaderBorderStyle2.LineColor = System.Drawing.Color.FromArgb(160, 191, 245);
            HeaderBorderStyle2.Width = 0;
            HeaderStyle1.BorderLeft = HeaderBorderStyle2;
            HeaderBorderStyle3.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            HeaderBorderStyle3.LineColor = System.Drawing.Color.FromArgb(158, 190, 245);
            HeaderBorderStyle3.Width = 0;
            HeaderStyle1.BorderRight = HeaderBorderStyle3;
            HeaderBorderStyle4.FadeColor = System.Drawing.Color.FromArgb(160, 191, 245);
            HeaderBorderStyle4.LineColor = System.Drawing.Color.FromArgb(159, 191, 245);
            HeaderBorderStyle4.Width = 0;
            HeaderStyle1.BorderTop = HeaderBorderStyle4;
            HeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(188, 201, 246);
            HeaderStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)(238));
            HeaderStyle1.FontSubstring = new System.Drawing.Font("Verdana", 8.25F);
            HeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.Header1.Style = HeaderStyle1;
            this.Header1.TabIndex = 0;
            this.Header1.Text = "History purging options";
            this.Header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckBox1
            // 
            this.CheckBox1.Description = null;
            this.CheckBox1.Location = new System.Drawing.Point(15, 88);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(358, 19);
            CheckBoxStyle1.CheckStyle = CheckSignStyle1;
            CheckBoxStyle1.LabelStyle = CheckBoxLabelStyle1;
            this.CheckBox1.Style = CheckBoxStyle1;
            this.CheckBox1.TabIndex = 4;
            this.CheckBox1.Text = "Purge records older than";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(0));
            this.Label1.Location = new System.Drawing.Point(49, 27);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(126, 16);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "Setup purge settings";
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = (System.Drawing.Image)global::JaldaVia.My.Resources.Resources.OptionsGeneral;
            this.PictureBox1.Location = new System.Drawing.Point(15, 11);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(32, 32);
            this.PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 6;
            this.PictureBox1.TabStop = false;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.ForeColor = System.Drawing.Color.Black;
            this.Label2.Location = new System.Drawing.Point(34, 114);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(104, 23);
            LabelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(0));
            this.Label2.Style = LabelStyle1;
            this.Label2.TabIndex = 7;
            this.Label2.TabStop = false;
            this.Label2.Text = "History file age:";
            // 
            // SpinEditBox1
            // 
            this.SpinEditBox1.DecimalPlaces = 0;
            this.SpinEditBox1.Description = null;
            this.SpinEditBox1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            Mark1.Style = MarkStyle1;
            this.SpinEditBox1.LeftMark = Mark1;
            this.SpinEditBox1.Location = new System.Drawing.Point(144, 113);
            this.SpinEditBox1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.SpinEditBox1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.SpinEditBox1.Name = "SpinEditBox1";
            this.SpinEditBox1.Prefix = "";
            Mark2.Style = MarkStyle2;
            this.SpinEditBox1.RightMark = Mark2;
            ScreenTip1.BackColor = System.Drawing.Color.WhiteSmoke;
            ScreenTip1.BorderColor = System.Drawing.Color.DarkGray;
            ScreenTip1.FadeColor = System.Drawing.Color.White;
            ScreenTip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            ScreenTip1.ForeColor = System.Drawing.Color.Black;
            this.SpinEditBox1.ScreenTip = ScreenTip1;
            this.SpinEditBox1.Size = new System.Drawing.Size(94, 20);
            this.SpinEditBox1.StickyLabel = StickyLabel1;
            ControlProgressStyle1.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            ControlProgressStyle1.FadeColor = System.Drawing.Color.White;
            SpinEditBoxStyle1.ProgressStyle = ControlProgressStyle1;
            this.SpinEditBox1.Style = SpinEditBoxStyle1;
            this.SpinEditBox1.Suffix = "";
            this.SpinEditBox1.TabIndex = 8;
            this.SpinEditBox1.Text = "0";
            this.SpinEditBox1.ThousandsSeparator = false;
            this.SpinEditBox1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // ComboBox1
            // 
            this.ComboBox1.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.None;
            this.ComboBox1.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.None;
            this.ComboBox1.Description = null;
            this.ComboBox1.DropDownMode = global::ObriRex.EntrySet.Controls.DropDownMode.DropDownList;
            this.ComboBox1.Items.Add("day");
            Mark3.Style = MarkStyle3;
            this.ComboBox1.LeftMark = Mark3;
            this.ComboBox1.Location = new System.Drawing.Point(244, 113);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.ReadOnly = true;
            Mark4.Style = MarkStyle4;
            this.ComboBox1.RightMark = Mark4;
            ScreenTip2.BackColor = System.Drawing.Color.WhiteSmoke;
            ScreenTip2.BorderColor = System.Drawing.Color.DarkGray;
            ScreenTip2.FadeColor = System.Drawing.Color.White;
            ScreenTip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            ScreenTip2.ForeColor = System.Drawing.Color.Black;
            this.ComboBox1.ScreenTip = ScreenTip2;
            this.ComboBox1.Size = new System.Drawing.Size(94, 20);
            this.ComboBox1.StickyLabel = StickyLabel2;
            ComboBoxStyleList1.ItemStyle = ComboBoxStyleListItem1;
            ComboBoxStyle1.ListStyle = ComboBoxStyleList1;
            ControlProgressStyle2.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            ControlProgressStyle2.FadeColor = System.Drawing.Color.White;
            ComboBoxStyle1.ProgressStyle = ControlProgressStyle2;
            this.ComboBox1.Style = ComboBoxStyle1;
            this.ComboBox1.TabIndex = 9;
            // 
            // CheckBox2
            // 
            this.CheckBox2.Description = null;
            this.CheckBox2.Location = new System.Drawing.Point(15, 148);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(358, 20);
            CheckBoxStyle2.CheckStyle = CheckSignStyle2;
            CheckBoxStyle2.LabelStyle = CheckBoxLabelStyle2;
            this.CheckBox2.Style = CheckBoxStyle2;
            this.CheckBox2.TabIndex = 10;
            this.CheckBox2.Text = "Keep number of records";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.ForeColor = System.Drawing.Color.Black;
            this.Label3.Location = new System.Drawing.Point(34, 174);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(104, 23);
            LabelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(0));
            this.Label3.Style = LabelStyle2;
            this.Label3.TabIndex = 11;
            this.Label3.TabStop = false;
            this.Label3.Text = "Number of records:";
            // 
            // SpinEditBox2
            // 
            this.SpinEditBox2.DecimalPlaces = 0;
            this.SpinEditBox2.Description = null;
            this.SpinEditBox2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            Mark5.Style = MarkStyle5;
            this.SpinEditBox2.LeftMark = Mark5;
            this.SpinEditBox2.Location = new System.Drawing.Point(144, 173);
            this.SpinEditBox2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.SpinEditBox2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.SpinEditBox2.Name = "SpinEditBox2";
            this.SpinEditBox2.Prefix = "";
            Mark6.Style = MarkStyle6;
            this.SpinEditBox2.RightMark = Mark6;
            ScreenTip3.BackColor = System.Drawing.Color.WhiteSmoke;
            ScreenTip3.BorderColor = System.Drawing.Color.DarkGray;
            ScreenTip3.FadeColor = System.Drawing.Color.White;
            ScreenTip3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            ScreenTip3.ForeColor = System.Drawing.Color.Black;
            this.SpinEditBox2.ScreenTip = ScreenTip3;
            this.SpinEditBox2.Size = new System.Drawing.Size(94, 20);
            this.SpinEditBox2.StickyLabel = StickyLabel3;
            ControlProgressStyle3.BackColor = System.Drawing.Color.FromArgb(187, 220, 187);
            ControlProgressStyle3.FadeColor = System.Drawing.Color.White;
            SpinEditBoxStyle2.ProgressStyle = ControlProgressStyle3;
            this.SpinEditBox2.Style = SpinEditBoxStyle2;
            this.SpinEditBox2.Suffix = "";
            this.SpinEditBox2.TabIndex = 12;
            this.SpinEditBox2.Text = "0";
            this.SpinEditBox2.ThousandsSeparator = false;
            this.SpinEditBox2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // Purging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add((System.Windows.Forms.Control)this.SpinEditBox2);
            this.Controls.Add((System.Windows.Forms.Control)this.Label3);
            this.Controls.Add((System.Windows.Forms.Control)this.CheckBox2);
            this.Controls.Add((System.Windows.Forms.Control)this.ComboBox1);
            this.Controls.Add((System.Windows.Forms.Control)this.SpinEditBox1);
            this.Controls.Add((System.Windows.Forms.Control)this.Label2);
            this.Controls.Add((System.Windows.Forms.Control)this.PictureBox1);
            this.Controls.Add((System.Windows.Forms.Control)this.Label1);
            this.Controls.Add((System.Windows.Forms.Control)this.CheckBox1);
            this.Controls.Add((System.Windows.Forms.Control)this.Header1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Purging";
            this.Size = new System.Drawing.Size(500, 330);
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Label2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.SpinEditBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Label3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.SpinEditBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual ObriRex.EntrySet.Controls.Header Header1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Header1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Header1 = value;
            }
        }
        private ObriRex.EntrySet.Controls.Header _Header1;

        internal virtual ObriRex.EntrySet.Controls.CheckBox CheckBox1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._CheckBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._CheckBox1 = value;
            }
        }
        private ObriRex.EntrySet.Controls.CheckBox _CheckBox1;

        internal virtual global::System.Windows.Forms.Label Label1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label1 = value;
            }
        }
        private global::System.Windows.Forms.Label _Label1;

        internal virtual global::System.Windows.Forms.PictureBox PictureBox1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._PictureBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._PictureBox1 = value;
            }
        }
        private global::System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual ObriRex.EntrySet.Controls.Label Label2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label2 = value;
            }
        }
        private ObriRex.EntrySet.Controls.Label _Label2;

        internal virtual ObriRex.EntrySet.Controls.SpinEditBox SpinEditBox1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._SpinEditBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SpinEditBox1 = value;
            }
        }
        private ObriRex.EntrySet.Controls.SpinEditBox _SpinEditBox1;

        internal virtual ObriRex.EntrySet.Controls.ComboBox ComboBox1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ComboBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ComboBox1 = value;
            }
        }
        private ObriRex.EntrySet.Controls.ComboBox _ComboBox1;

        internal virtual ObriRex.EntrySet.Controls.CheckBox CheckBox2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._CheckBox2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._CheckBox2 = value;
            }
        }
        private ObriRex.EntrySet.Controls.CheckBox _CheckBox2;

        internal virtual ObriRex.EntrySet.Controls.Label Label3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label3 = value;
            }
        }
        private ObriRex.EntrySet.Controls.Label _Label3;

        internal virtual ObriRex.EntrySet.Controls.SpinEditBox SpinEditBox2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._SpinEditBox2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SpinEditBox2 = value;
            }
        }
        private ObriRex.EntrySet.Controls.SpinEditBox _SpinEditBox2;
    }
}
