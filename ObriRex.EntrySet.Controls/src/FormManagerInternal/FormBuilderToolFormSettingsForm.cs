/*
 * A modal dialog for editing the caption and label options that CreateControl reads from a
 * FormBuilderSettings object, kept as an XML file in the user's roaming application data folder.
 * The constructor builds the controls, then LoadSettings copies the stored values, or the
 * defaults, into six check boxes and an alignment combo box. Pressing OK runs SaveSettings, which
 * reads the controls back into a new settings object and rewrites the file. Load and save each
 * build the folder path and file name themselves, so the two must be kept the same.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel;
using ObriRex.EntrySet.Controls;
using System.IO;
using System.Xml.Serialization;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// Keeps this internal dialog off the toolbox and the design surface.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false),System.ComponentModel.DesignTimeVisible(false)]	
    internal class FormBuilderToolFormSettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// button1 carries DialogResult.OK and has the Click handler that saves; button2 carries
        /// DialogResult.Cancel and has no handler.
        /// </summary>
        private Button button1;
        private Button button2;
        private TabControl tabControl1;
        private TabPage TabPage1;
        private TabPage TabPage2;
        /// <summary>
        /// The four General-tab boxes match the caption steps in CreateControl: capitalising,
        /// lowercasing, appending a colon and replacing underscores.
        /// </summary>
        private CheckBox m_ChkFirstLetterCapital;
        private System.Windows.Forms.ToolTip toolTip1;
        private CheckBox m_ChkLowercase;
        private CheckBox m_ChkAppend;
        private CheckBox m_ChkReplace;
        /// <summary>
        /// Border, Autosize and the alignment combo box go to the StickyLabel of generated edit and
        /// combo boxes.
        /// </summary>
        private CheckBox m_ChkBorder;
        private CheckBox m_ChkAutosize;
        /// <summary>
        /// Holds eight ContentAlignment names as strings; SaveSettings maps each one back to its
        /// enum value by comparing the text.
        /// </summary>
        private ComboBox m_CmbAlignment;
        private Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public FormBuilderToolFormSettingsForm()
        {
            InitializeComponent();
            // Overrides the start position set in InitializeComponent.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Set before LoadSettings, so MiddleLeft remains when no settings file exists.
            this.m_CmbAlignment.SelectedItem = "MiddleLeft";
            // Must run after InitializeComponent, because it writes into the controls created
            // there.
            this.LoadSettings();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns toolTip1, so disposing it also releases the tooltip.
            if( disposing )
            {
                if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            ObriRex.EntrySet.Controls.ButtonStyle buttonStyle1 = new ObriRex.EntrySet.Controls.ButtonStyle();
            ObriRex.EntrySet.Controls.ButtonStyle buttonStyle2 = new ObriRex.EntrySet.Controls.ButtonStyle();
            ObriRex.EntrySet.Controls.TabControlStyle tabControlStyle1 = new ObriRex.EntrySet.Controls.TabControlStyle();
            ObriRex.EntrySet.Controls.TabButtonStyle tabButtonStyle1 = new ObriRex.EntrySet.Controls.TabButtonStyle();
            ObriRex.EntrySet.Controls.TabControlStyle tabControlStyle2 = new ObriRex.EntrySet.Controls.TabControlStyle();
            ObriRex.EntrySet.Controls.TabButtonStyle tabButtonStyle2 = new ObriRex.EntrySet.Controls.TabButtonStyle();
            ObriRex.EntrySet.Controls.TabControlStyle tabControlStyle3 = new ObriRex.EntrySet.Controls.TabControlStyle();
            ObriRex.EntrySet.Controls.TabButtonStyle tabButtonStyle3 = new ObriRex.EntrySet.Controls.TabButtonStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle1 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle1 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle1 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle2 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle2 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle2 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle3 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle3 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle3 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle4 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle4 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle4 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle5 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle5 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle5 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.CheckBoxStyle checkBoxStyle6 = new ObriRex.EntrySet.Controls.CheckBoxStyle();
            ObriRex.EntrySet.Controls.CheckSignStyle checkSignStyle6 = new ObriRex.EntrySet.Controls.CheckSignStyle();
            ObriRex.EntrySet.Controls.CheckBoxLabelStyle checkBoxLabelStyle6 = new ObriRex.EntrySet.Controls.CheckBoxLabelStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyle comboBoxStyle1 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyleList comboBoxStyleList1 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
            ObriRex.EntrySet.Controls.ComboBoxStyleListItem comboBoxStyleListItem1 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
            ObriRex.EntrySet.Controls.LabelStyle labelStyle1 = new ObriRex.EntrySet.Controls.LabelStyle();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormBuilderToolFormSettingsForm));
            this.button1 = new ObriRex.EntrySet.Controls.Button();
            this.button2 = new ObriRex.EntrySet.Controls.Button();
            this.tabControl1 = new ObriRex.EntrySet.Controls.TabControl();
            this.TabPage1 = new ObriRex.EntrySet.Controls.TabPage();
            this.TabPage2 = new ObriRex.EntrySet.Controls.TabPage();
            this.m_ChkFirstLetterCapital = new ObriRex.EntrySet.Controls.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_ChkLowercase = new ObriRex.EntrySet.Controls.CheckBox();
            this.m_ChkAppend = new ObriRex.EntrySet.Controls.CheckBox();
            this.m_ChkReplace = new ObriRex.EntrySet.Controls.CheckBox();
            this.m_ChkBorder = new ObriRex.EntrySet.Controls.CheckBox();
            this.m_ChkAutosize = new ObriRex.EntrySet.Controls.CheckBox();
            this.m_CmbAlignment = new ObriRex.EntrySet.Controls.ComboBox();
            this.label1 = new ObriRex.EntrySet.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(85, 260);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            buttonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.button1.Style = buttonStyle1;
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(180, 260);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            buttonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.button2.Style = buttonStyle2;
            this.button2.TabIndex = 0;
            this.button2.Text = "Cancel";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabPage2);
            this.tabControl1.Location = new System.Drawing.Point(5, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Pages.AddRange(new ObriRex.EntrySet.Controls.TabPage[] {
            this.TabPage1,
            this.TabPage2});
            this.tabControl1.Size = new System.Drawing.Size(335, 240);
            tabControlStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(236)));
            tabControlStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(202)), ((System.Byte)(237)));
            tabControlStyle1.TabButtonStyle = tabButtonStyle1;
            this.tabControl1.Style = tabControlStyle1;
            this.tabControl1.TabIndex = 1;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.m_ChkFirstLetterCapital);
            this.TabPage1.Controls.Add(this.m_ChkLowercase);
            this.TabPage1.Controls.Add(this.m_ChkAppend);
            this.TabPage1.Controls.Add(this.m_ChkReplace);
            this.TabPage1.Location = new System.Drawing.Point(1, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(333, 217);
            tabControlStyle2.TabButtonStyle = tabButtonStyle2;
            this.TabPage1.Style = tabControlStyle2;
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "General";
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.m_CmbAlignment);
            this.TabPage2.Controls.Add(this.label1);
            this.TabPage2.Controls.Add(this.m_ChkAutosize);
            this.TabPage2.Controls.Add(this.m_ChkBorder);
            this.TabPage2.Location = new System.Drawing.Point(1, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(333, 217);
            tabControlStyle3.TabButtonStyle = tabButtonStyle3;
            this.TabPage2.Style = tabControlStyle3;
            this.TabPage2.TabIndex = 0;
            this.TabPage2.Text = "Style settings";
            // 
            // m_ChkFirstLetterCapital
            // 
            this.m_ChkFirstLetterCapital.Location = new System.Drawing.Point(10, 15);
            this.m_ChkFirstLetterCapital.Name = "m_ChkFirstLetterCapital";
            this.m_ChkFirstLetterCapital.Size = new System.Drawing.Size(150, 20);
            checkBoxStyle1.CheckStyle = checkSignStyle1;
            checkBoxStyle1.LabelStyle = checkBoxLabelStyle1;
            this.m_ChkFirstLetterCapital.Style = checkBoxStyle1;
            this.m_ChkFirstLetterCapital.TabIndex = 0;
            this.m_ChkFirstLetterCapital.Text = "First letter capital";
            this.toolTip1.SetToolTip(this.m_ChkFirstLetterCapital, "Defines whether the first letter of a label generated from a column will be capit" +
                    "alized.");
            // 
            // m_ChkLowercase
            // 
            this.m_ChkLowercase.Location = new System.Drawing.Point(10, 40);
            this.m_ChkLowercase.Name = "m_ChkLowercase";
            this.m_ChkLowercase.Size = new System.Drawing.Size(150, 20);
            checkBoxStyle2.CheckStyle = checkSignStyle2;
            checkBoxStyle2.LabelStyle = checkBoxLabelStyle2;
            this.m_ChkLowercase.Style = checkBoxStyle2;
            this.m_ChkLowercase.TabIndex = 0;
            this.m_ChkLowercase.Text = "Lowercase";
            this.toolTip1.SetToolTip(this.m_ChkLowercase, "Defines whether all letters are lowercase in label controls.");
            // 
            // m_ChkAppend
            // 
            this.m_ChkAppend.Location = new System.Drawing.Point(10, 65);
            this.m_ChkAppend.Name = "m_ChkAppend";
            this.m_ChkAppend.Size = new System.Drawing.Size(170, 20);
            checkBoxStyle3.CheckStyle = checkSignStyle3;
            checkBoxStyle3.LabelStyle = checkBoxLabelStyle3;
            this.m_ChkAppend.Style = checkBoxStyle3;
            this.m_ChkAppend.TabIndex = 0;
            this.m_ChkAppend.Text = "Append \':\' to label controls text";
            this.toolTip1.SetToolTip(this.m_ChkAppend, "Append \':\' to label controls text");
            // 
            // m_ChkReplace
            // 
            this.m_ChkReplace.Location = new System.Drawing.Point(10, 90);
            this.m_ChkReplace.Name = "m_ChkReplace";
            this.m_ChkReplace.Size = new System.Drawing.Size(170, 20);
            checkBoxStyle4.CheckStyle = checkSignStyle4;
            checkBoxStyle4.LabelStyle = checkBoxLabelStyle4;
            this.m_ChkReplace.Style = checkBoxStyle4;
            this.m_ChkReplace.TabIndex = 0;
            this.m_ChkReplace.Text = "Replace _ with \' \'";
            this.toolTip1.SetToolTip(this.m_ChkReplace, "Defines whether to replase a underscore with space.");
            // 
            // m_ChkBorder
            // 
            this.m_ChkBorder.Location = new System.Drawing.Point(10, 15);
            this.m_ChkBorder.Name = "m_ChkBorder";
            this.m_ChkBorder.Size = new System.Drawing.Size(60, 20);
            checkBoxStyle5.CheckStyle = checkSignStyle5;
            checkBoxStyle5.LabelStyle = checkBoxLabelStyle5;
            this.m_ChkBorder.Style = checkBoxStyle5;
            this.m_ChkBorder.TabIndex = 1;
            this.m_ChkBorder.Text = "Border";
            this.toolTip1.SetToolTip(this.m_ChkBorder, "Gets or sets whether the border is painted for the label control.");
            // 
            // m_ChkAutosize
            // 
            this.m_ChkAutosize.Location = new System.Drawing.Point(10, 40);
            this.m_ChkAutosize.Name = "m_ChkAutosize";
            this.m_ChkAutosize.Size = new System.Drawing.Size(70, 20);
            checkBoxStyle6.CheckStyle = checkSignStyle6;
            checkBoxStyle6.LabelStyle = checkBoxLabelStyle6;
            this.m_ChkAutosize.Style = checkBoxStyle6;
            this.m_ChkAutosize.TabIndex = 2;
            this.m_ChkAutosize.Text = "Autosize";
            this.toolTip1.SetToolTip(this.m_ChkAutosize, "Gets or sets whether the caption should be automaticaly sized.");
            // 
            // m_CmbAlignment
            // 
            this.m_CmbAlignment.DropDownMode = ObriRex.EntrySet.Controls.DropDownMode.DropDownList;
            this.m_CmbAlignment.Items.AddRange(new object[] {
            "TopLeft",
            "TopCenter",
            "TopRight",
            "MiddleLeft",
            "MiddleRight",
            "BottomLeft",
            "BottomCenter",
            "BottomRight"});
            this.m_CmbAlignment.Location = new System.Drawing.Point(114, 35);
            this.m_CmbAlignment.Name = "m_CmbAlignment";
            this.m_CmbAlignment.Size = new System.Drawing.Size(121, 21);
            comboBoxStyleList1.ItemStyle = comboBoxStyleListItem1;
            comboBoxStyle1.ListStyle = comboBoxStyleList1;
            this.m_CmbAlignment.Style = comboBoxStyle1;
            this.m_CmbAlignment.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(110, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 45);
            labelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Style = labelStyle1;
            this.label1.TabIndex = 4;
            this.label1.TabStop = false;
            this.label1.Text = "Alignment";
            // 
            // FormBuilderToolFormSettingsForm
            // 
            this.TopMost = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(354, 293);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBuilderToolFormSettingsForm";
            this.Text = "EntrySet Form Builder Settings";
            ((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Called only from the constructor, so values saved with OK appear the next time the
        /// dialog is opened.
        /// </summary>
        private void LoadSettings()
        {
            // Settings live in a ObriRex folder under the roaming application data folder. The
            // folder is created on first use.
            string cacheDir=Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\ObriRex\\";

            if(!Directory.Exists(cacheDir))
                Directory.CreateDirectory(cacheDir);

            // With no settings file, the dialog shows the FormBuilderSettings defaults.
            FormBuilderSettings settings = new FormBuilderSettings();
            // The same file name appears in SaveSettings; changing one without the other would
            // make saved settings disappear.
            if(File.Exists(cacheDir + "EntrySet.Controls.FormBuilder.settings"))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FormBuilderSettings));
                FileStream stream = File.Open(cacheDir + "EntrySet.Controls.FormBuilder.settings",FileMode.Open,FileAccess.Read);
                
                // Deserialize reads the whole object, and only after that is the stream closed.
                settings =  serializer.Deserialize(stream) as FormBuilderSettings;

                stream.Close();
            }

            // These are the same six flags that SaveSettings writes back from the check boxes.
            this.m_ChkAppend.Checked = settings.ChkAppend;
            this.m_ChkAutosize.Checked = settings.ChkAutosize;
            this.m_ChkBorder.Checked = settings.ChkBorder;
            this.m_ChkFirstLetterCapital.Checked = settings.ChkFirstLetterCapital;
            this.m_ChkLowercase.Checked = settings.ChkLowercase;
            this.m_ChkReplace.Checked = settings.ChkReplace;
            // Alignment is stored as a ContentAlignment value. Its name must match one of the
            // combo box items to be selected.
            this.m_CmbAlignment.SelectedItem = settings.Alignment.ToString();
        }

        /// <summary>
        /// Builds a new settings object instead of reusing the loaded one, so every field comes
        /// from the controls except Alignment when nothing matches.
        /// </summary>
        private void SaveSettings()
        {

            string cacheDir=Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\ObriRex\\";

            if(!Directory.Exists(cacheDir))
                Directory.CreateDirectory(cacheDir);

            FormBuilderSettings settings =  new FormBuilderSettings();

            settings.ChkAppend = this.m_ChkAppend.Checked;
            settings.ChkAutosize = this.m_ChkAutosize.Checked;
            settings.ChkBorder = this.m_ChkBorder.Checked;
            settings.ChkFirstLetterCapital = this.m_ChkFirstLetterCapital.Checked;
            settings.ChkLowercase = this.m_ChkLowercase.Checked;
            settings.ChkReplace = this.m_ChkReplace.Checked;

            // If no item matches, Alignment keeps whatever default FormBuilderSettings gives it.
            if(this.m_CmbAlignment.SelectedItem=="TopLeft")
                settings.Alignment=ContentAlignment.TopLeft;
            else if(this.m_CmbAlignment.SelectedItem=="TopCenter")
                settings.Alignment=ContentAlignment.TopCenter;
            else if(this.m_CmbAlignment.SelectedItem=="TopRight")
                settings.Alignment=ContentAlignment.TopRight;
            else if(this.m_CmbAlignment.SelectedItem=="BottomLeft")
                settings.Alignment=ContentAlignment.BottomLeft;
            else if(this.m_CmbAlignment.SelectedItem=="BottomCenter")
                settings.Alignment=ContentAlignment.BottomCenter;
            else if(this.m_CmbAlignment.SelectedItem=="BottomRight")
                settings.Alignment=ContentAlignment.BottomRight;
            else if(this.m_CmbAlignment.SelectedItem=="MiddleLeft")
                settings.Alignment=ContentAlignment.MiddleLeft;
            else if(this.m_CmbAlignment.SelectedItem=="MiddleRight")
                settings.Alignment=ContentAlignment.MiddleRight;

            // Writes to the file and folder that LoadSettings reads, with the same serializer
            // type, so the round trip keeps its shape.
            XmlSerializer serializer = new XmlSerializer(typeof(FormBuilderSettings));
            // FileMode.Create truncates an existing file, so the whole settings object is always
            // rewritten.
            FileStream stream = File.Open(cacheDir + "EntrySet.Controls.FormBuilder.settings",FileMode.Create,FileAccess.ReadWrite);
            serializer.Serialize(stream,settings);
            stream.Close();
        }

        /// <summary>
        /// Only OK saves. Cancel closes the dialog through its DialogResult and leaves the file
        /// untouched.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.SaveSettings();
        }
    }
}
