/*
 * Shows the form builder's label options in a dialog, loads them from an XML settings file in the
 * user's application data folder, and writes them back when OK is pressed. The constructor builds
 * the controls, presets the alignment, then calls LoadSettings, which copies a FormBuilderSettings
 * object into the controls. On OK, SaveSettings copies the controls into a fresh
 * FormBuilderSettings and serializes it over the file. The button's DialogResult then closes the
 * dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	[ToolboxItemAttribute(false)]
	[DesignTimeVisibleAttribute(false)]
	internal class FormBuilderToolFormSettingsForm : System.Windows.Forms.Form
	{
		public FormBuilderToolFormSettingsForm()
		{
			// Must run before LoadSettings, because LoadSettings writes into the check boxes and
			// combo created here.
			InitializeComponent();

			StartPosition = FormStartPosition.CenterScreen;
			
			// Default shown when no settings file exists. LoadSettings runs afterwards and
			// overrides it from the file.
			m_CmbAlignment.SelectedItem = "MiddleLeft";

			LoadSettings();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// The container owns toolTip1, so disposing it releases the tooltip too.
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
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
			tabControlStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(212)))), ((int)(((byte)(236)))));
			tabControlStyle1.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(202)))), ((int)(((byte)(237)))));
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
			this.m_ChkAppend.Text = "Append ':' to label controls text";
			this.toolTip1.SetToolTip(this.m_ChkAppend, "Append ':' to label controls text");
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
			this.m_CmbAlignment.Items.Add("TopLeft");
			this.m_CmbAlignment.Items.Add("TopCenter");
			this.m_CmbAlignment.Items.Add("TopRight");
			this.m_CmbAlignment.Items.Add("MiddleLeft");
			this.m_CmbAlignment.Items.Add("MiddleRight");
			this.m_CmbAlignment.Items.Add("BottomLeft");
			this.m_CmbAlignment.Items.Add("BottomCenter");
			this.m_CmbAlignment.Items.Add("BottomRight");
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

		#region settings

		private void LoadSettings()
		{
            // in protected mode, we can't write in the "program files" folder,
            // so the settings are stored in the "Application data" folder:
            string sFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ObriRex\";

            // Load creates the folder as well, so it exists even when the user never saves.
            if (!Directory.Exists(sFolder))
            {
                Directory.CreateDirectory(sFolder);
            }

			// Without a file, the dialog shows the FormBuilderSettings defaults.
			FormBuilderSettings o = new FormBuilderSettings();
			if(File.Exists(sFolder + "EntrySet.Controls.FormBuilder.settings"))
			{
				// XmlSerializer builds the object with the parameterless constructor and then sets
				// only the elements present in the file. Any property missing from the file keeps
				// its field default.
				XmlSerializer ser = new XmlSerializer(typeof(FormBuilderSettings));
				FileStream FileIn = File.Open(sFolder + "EntrySet.Controls.FormBuilder.settings",FileMode.Open,FileAccess.Read);
				o = ser.Deserialize(FileIn) as FormBuilderSettings;			
				FileIn.Close();
			}

			// Each check box maps one-to-one to the like-named FormBuilderSettings property;
			// SaveSettings copies the same pairs in reverse.
			this.m_ChkAppend.Checked = o.ChkAppend;
			this.m_ChkAutosize.Checked = o.ChkAutosize;
			this.m_ChkBorder.Checked = o.ChkBorder;			
			this.m_ChkFirstLetterCapital.Checked = o.ChkFirstLetterCapital;
			this.m_ChkLowercase.Checked = o.ChkLowercase;
			this.m_ChkReplace.Checked = o.ChkReplace;
			// The combo items are ContentAlignment names, so ToString of the stored value selects
			// the matching entry.
			this.m_CmbAlignment.SelectedItem = o.Alignment.ToString();
		}

		private void SaveSettings()
		{
            // in protected mode, we can't write in the "program files" folder,
            // so the settings are stored in the "Application data" folder:
            string sFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ObriRex\";

            if (!Directory.Exists(sFolder))
            {
                Directory.CreateDirectory(sFolder);
            }

			// A fresh object is filled from the controls, so the saved file holds only what the
			// dialog shows, never older file contents.
			FormBuilderSettings o = new FormBuilderSettings();
			o.ChkAppend = m_ChkAppend.Checked;
			o.ChkAutosize = m_ChkAutosize.Checked;
			o.ChkBorder = m_ChkBorder.Checked;
			o.ChkFirstLetterCapital = m_ChkFirstLetterCapital.Checked;
			o.ChkLowercase = m_ChkLowercase.Checked;
			o.ChkReplace = m_ChkReplace.Checked;
			
			// Maps the item text back to ContentAlignment. When nothing matches, the MiddleLeft
			// default from FormBuilderSettings is kept.
			if(m_CmbAlignment.SelectedItem == "TopLeft")
				o.Alignment = ContentAlignment.TopLeft;
			else if(m_CmbAlignment.SelectedItem == "TopCenter")
				o.Alignment = ContentAlignment.TopCenter;
			else if(m_CmbAlignment.SelectedItem == "TopRight")
				o.Alignment = ContentAlignment.TopRight;
			else if(m_CmbAlignment.SelectedItem == "BottomLeft")
				o.Alignment = ContentAlignment.BottomLeft;
			else if(m_CmbAlignment.SelectedItem == "BottomCenter")
				o.Alignment = ContentAlignment.BottomCenter;
			else if(m_CmbAlignment.SelectedItem == "BottomRight")
				o.Alignment = ContentAlignment.BottomRight;
			else if(m_CmbAlignment.SelectedItem == "MiddleLeft")
				o.Alignment = ContentAlignment.MiddleLeft;
			else if(m_CmbAlignment.SelectedItem == "MiddleRight")
				o.Alignment = ContentAlignment.MiddleRight;

			XmlSerializer ser = new XmlSerializer(typeof(FormBuilderSettings));
			// FileMode.Create truncates an existing file, so no tail of a longer earlier file is
			// left after writing.
			FileStream FileOut = File.Open(sFolder + "EntrySet.Controls.FormBuilder.settings",FileMode.Create, FileAccess.ReadWrite);
			// Writes one element per public property, with the root element named after the class.
			ser.Serialize(FileOut,o);
			FileOut.Close();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// The OK button also carries DialogResult.OK, so the dialog closes after this save.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Cancel has no click handler, so closing through it leaves the file unchanged.
			SaveSettings();
		}

		#endregion

		/// <summary>
		/// Passed to the ToolTip constructor, so Dispose can release it with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ObriRex.EntrySet.Controls.Button button1;
		private ObriRex.EntrySet.Controls.Button button2;
		private ObriRex.EntrySet.Controls.TabControl tabControl1;
		private ObriRex.EntrySet.Controls.TabPage TabPage1;
		private ObriRex.EntrySet.Controls.TabPage TabPage2;
		private ObriRex.EntrySet.Controls.CheckBox m_ChkFirstLetterCapital;
		private System.Windows.Forms.ToolTip toolTip1;
		private ObriRex.EntrySet.Controls.CheckBox m_ChkLowercase;
		private ObriRex.EntrySet.Controls.CheckBox m_ChkAppend;
		private ObriRex.EntrySet.Controls.CheckBox m_ChkReplace;
		private ObriRex.EntrySet.Controls.CheckBox m_ChkBorder;
		private ObriRex.EntrySet.Controls.CheckBox m_ChkAutosize;
		private ObriRex.EntrySet.Controls.ComboBox m_CmbAlignment;
		private ObriRex.EntrySet.Controls.Label label1;
		#endregion
	}

	#region FormBuilderSettings

	[ToolboxItemAttribute(false)]
	[DesignTimeVisibleAttribute(false)]
	internal class FormBuilderSettings
	{
		/// <summary>
		/// These initializers are the values shown when no file exists. First letter capital,
		/// Lowercase, Replace and Autosize are ticked, Append and Border are clear, and the
		/// alignment is MiddleLeft.
		/// </summary>
		private bool m_ChkAppend = false;
		private bool m_ChkBorder = false;
		private bool m_ChkFirstLetterCapital = true;
		private bool m_ChkLowercase = true;
		private bool m_ChkReplace = true;
		private bool m_ChkAutosize = true;
		private ContentAlignment m_Alignment = ContentAlignment.MiddleLeft;

		/// <summary>
		/// Both LoadSettings and SaveSettings start from this constructor, and so does the
		/// serializer when reading.
		/// </summary>
		public FormBuilderSettings()
		{
			
		}

		/// <summary>
		/// The element name is the property name, for example
		/// &lt;ChkFirstLetterCapital&gt;true&lt;/ChkFirstLetterCapital&gt;. Renaming a property
		/// makes existing files drop that value, and the field default is used instead.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute]
		public bool ChkFirstLetterCapital
		{
			get { return m_ChkFirstLetterCapital; }
			set { m_ChkFirstLetterCapital = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute]
		public bool ChkLowercase
		{
			get { return m_ChkLowercase; }
			set { m_ChkLowercase = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute]
		public bool ChkAppend
		{
			get { return m_ChkAppend; }
			set { m_ChkAppend = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute]
		public bool ChkReplace
		{
			get { return m_ChkReplace; }
			set { m_ChkReplace = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute]
		public bool ChkBorder
		{
			get { return m_ChkBorder; }
			set { m_ChkBorder = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute]
		public bool ChkAutosize
		{
			get { return m_ChkAutosize; }
			set { m_ChkAutosize = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute]
		public ContentAlignment Alignment
		{
			// Serialized as the enum member name, such as MiddleLeft. LoadSettings uses the same
			// text to select the combo item.
			get { return m_Alignment; }
			set { m_Alignment = value; }
		}
	}

	#endregion
}
