/*
 * A design-time panel for editing the Compare validator of the control chosen in the designer
 * form. Setting SelectedControl copies that validator's error text, compare property, control
 * name, data type and Enabled flag into the child controls while m_InternalUse keeps the change
 * handlers quiet. Later edits to the error text, the check box or the data type box are written
 * back to the validator, and each ends with Designer.UpdateCode. The data type is picked from a
 * DataTypeDropDownForm shown under the read-only text box. Its selection is put into that box,
 * which then triggers the write-back. Designer and Extender are read through Parent, so the panel
 * must sit inside a ValidationExtenderDesignerForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;
using ObriRex.EntrySet.Extenders.ValidationExtender;

using ObriRex.EntrySet.Extenders.NotifyWindow;

namespace ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design
{
	/// <summary>
	/// Edit control for the compare validator.
	/// </summary>
	[ToolboxItem( false ), DesignTimeVisible( false )]
	internal class CompareValidatorEditCtrl : UserControl
	{
		/// <summary>
		/// Created once in the constructor and reused each time the list opens; its
		/// SelectionChanged is wired to OnDataTypeSelectionChanged.
		/// </summary>
		private DataTypeDropDownForm m_DataTypeDropDownForm;
		private Control m_SelectedControl;
		/// <summary>
		/// True only while SelectedControl loads values into the child controls, so the change
		/// handlers return instead of writing those same values back and regenerating code.
		/// </summary>
		private bool m_InternalUse;

		public CompareValidatorEditCtrl()
		{
			// UserPaint with SupportsTransparentBackColor is what lets the Transparent BackColor
			// set next take effect.
			SetStyle( ControlStyles.UserPaint |
				ControlStyles.SupportsTransparentBackColor | 
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true );
			BackColor = Color.Transparent;


			InitializeComponent();

			m_DataTypeDropDownForm = new DataTypeDropDownForm();
			m_DataTypeDropDownForm.SelectionChanged += new EventHandler( OnDataTypeSelectionChanged );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CompareValidatorEditCtrl));
			this.txtDataType = new System.Windows.Forms.TextBox();
			this.txtControlName = new System.Windows.Forms.TextBox();
			this.txtErrorText = new System.Windows.Forms.TextBox();
			this.txtCompareControlValueProperty = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkEnabled = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ErrorText = new System.Windows.Forms.Label();
			this.btnDropDown = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
			this.SuspendLayout();
			// 
			// txtDataType
			// 
			this.txtDataType.BackColor = System.Drawing.Color.White;
			this.txtDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDataType.Location = new System.Drawing.Point(8, 75);
			this.txtDataType.Multiline = true;
			this.txtDataType.Name = "txtDataType";
			this.txtDataType.ReadOnly = true;
			this.txtDataType.Size = new System.Drawing.Size(123, 16);
			this.txtDataType.TabIndex = 20;
			this.txtDataType.Text = "";
			this.txtDataType.TextChanged += new System.EventHandler(this.txtDataType_TextChanged);
			// 
			// txtControlName
			// 
			this.txtControlName.BackColor = System.Drawing.Color.White;
			this.txtControlName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtControlName.Location = new System.Drawing.Point(8, 43);
			this.txtControlName.Multiline = true;
			this.txtControlName.Name = "txtControlName";
			this.txtControlName.ReadOnly = true;
			this.txtControlName.Size = new System.Drawing.Size(184, 16);
			this.txtControlName.TabIndex = 19;
			this.txtControlName.Text = "";
			// 
			// txtErrorText
			// 
			this.txtErrorText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtErrorText.Location = new System.Drawing.Point(8, 135);
			this.txtErrorText.Multiline = true;
			this.txtErrorText.Name = "txtErrorText";
			this.txtErrorText.Size = new System.Drawing.Size(384, 48);
			this.txtErrorText.TabIndex = 18;
			this.txtErrorText.Text = "";
			this.txtErrorText.TextChanged += new System.EventHandler(this.txtErrorText_TextChanged);
			// 
			// txtCompareControlValueProperty
			// 
			this.txtCompareControlValueProperty.BackColor = System.Drawing.Color.White;
			this.txtCompareControlValueProperty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompareControlValueProperty.Location = new System.Drawing.Point(204, 43);
			this.txtCompareControlValueProperty.Multiline = true;
			this.txtCompareControlValueProperty.Name = "txtCompareControlValueProperty";
			this.txtCompareControlValueProperty.ReadOnly = true;
			this.txtCompareControlValueProperty.Size = new System.Drawing.Size(188, 16);
			this.txtCompareControlValueProperty.TabIndex = 17;
			this.txtCompareControlValueProperty.Text = "";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
			this.label1.Location = new System.Drawing.Point(24, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 13);
			this.label1.TabIndex = 56;
			this.label1.Text = "Enabled";
			// 
			// chkEnabled
			// 
			this.chkEnabled.BackColor = System.Drawing.Color.Transparent;
			this.chkEnabled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEnabled.BackgroundImage")));
			this.chkEnabled.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkEnabled.ImageChecked")));
			this.chkEnabled.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkEnabled.ImageUnchecked")));
			this.chkEnabled.Location = new System.Drawing.Point(8, 8);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(13, 13);
			this.chkEnabled.TabIndex = 55;
			this.chkEnabled.Text = "imageCheckbox1";
			this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
			this.label2.Location = new System.Drawing.Point(6, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 13);
			this.label2.TabIndex = 57;
			this.label2.Text = "ControlName";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
			this.label3.Location = new System.Drawing.Point(204, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 13);
			this.label3.TabIndex = 58;
			this.label3.Text = "CompareControlValueProperty";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
			this.label4.Location = new System.Drawing.Point(6, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 13);
			this.label4.TabIndex = 59;
			this.label4.Text = "DataType";
			// 
			// ErrorText
			// 
			this.ErrorText.BackColor = System.Drawing.Color.Transparent;
			this.ErrorText.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(80)), ((System.Byte)(145)));
			this.ErrorText.Location = new System.Drawing.Point(6, 121);
			this.ErrorText.Name = "ErrorText";
			this.ErrorText.Size = new System.Drawing.Size(77, 13);
			this.ErrorText.TabIndex = 60;
			this.ErrorText.Text = "ErrorText";
			// 
			// btnDropDown
			// 
			this.btnDropDown.BackColor = System.Drawing.Color.Transparent;
			this.btnDropDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDropDown.BackgroundImage")));
			this.btnDropDown.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnDropDown.ImageChecked")));
			this.btnDropDown.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDropDown.ImageHover")));
			this.btnDropDown.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnDropDown.ImageUnchecked")));
			this.btnDropDown.Location = new System.Drawing.Point(117, 75);
			this.btnDropDown.Name = "btnDropDown";
			this.btnDropDown.PaintText = false;
			this.btnDropDown.Pressed = false;
			this.btnDropDown.Size = new System.Drawing.Size(15, 16);
			this.btnDropDown.TabIndex = 61;
			this.btnDropDown.Text = "imageButton1";
			this.btnDropDown.Click += new System.EventHandler(this.btnDropDown_Click);
			// 
			// CompareValidatorEditCtrl
			// 
			this.Controls.Add(this.btnDropDown);
			this.Controls.Add(this.ErrorText);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.txtDataType);
			this.Controls.Add(this.txtControlName);
			this.Controls.Add(this.txtErrorText);
			this.Controls.Add(this.txtCompareControlValueProperty);
			this.Name = "CompareValidatorEditCtrl";
			this.Size = new System.Drawing.Size(400, 191);
			this.ResumeLayout(false);

		}

		private void txtErrorText_TextChanged( object sender, EventArgs e )
		{
			// Edits are ignored until a control is selected, and while SelectedControl is filling
			// the fields.
			if( m_SelectedControl == null || m_InternalUse )
				return;

			// This is only a warning, and the value is still stored below. A new tip window is
			// created only when none is showing, so repeated keystrokes do not stack windows.
			if( Extender.GetValidator( m_SelectedControl ).EnabledValidators.Count == 0 )
			{
				if( m_NotifyWindow == null || m_NotifyWindow.Visible == false )
				{
					m_NotifyWindow = new NotifyTipWindow( "ErrorText property", "ErrorText has been changed, but no validator is Enabled. Must enable at least one validator." );
					m_NotifyWindow.Notify();
				}
			}

			Extender.GetValidator( m_SelectedControl ).Compare.ErrorText = txtErrorText.Text;
		
			Designer.UpdateCode();
		}

		private void chkEnabled_CheckedChanged( object sender, EventArgs e )
		{
			if( m_SelectedControl == null || m_InternalUse )
				return;

			Extender.GetValidator( m_SelectedControl ).Compare.Enabled = chkEnabled.Checked;
			
			Designer.UpdateCode();
		}

		private void txtDataType_TextChanged( object sender, System.EventArgs e )
		{
			if( txtDataType.Text == string.Empty )
				MessageBox.Show("");
            
			if( m_SelectedControl == null || m_InternalUse )
				return;

			if( Extender.GetValidator( m_SelectedControl ).EnabledValidators.Count == 0 )
			{
				if( m_NotifyWindow == null || m_NotifyWindow.Visible == false )
				{
					m_NotifyWindow = new NotifyTipWindow( "DataType property", "DataType has been changed, but no validator is Enabled. Must enable at least one validator." );
					m_NotifyWindow.Notify();
				}
			}

			// Empty text would make Enum.Parse throw, so the stored DataType is left as it was.
			// Any other text must be a DataType member name, such as the one written by
			// SelectedControl through ToString or taken from the drop-down.
			if( txtDataType.Text != string.Empty )
				Extender.GetValidator( m_SelectedControl ).Compare.DataType = ( DataType )Enum.Parse( typeof( DataType ), txtDataType.Text );
			
			Designer.UpdateCode();
		}

		private void btnDropDown_Click( object sender, System.EventArgs e )
		{
			if( m_SelectedControl == null || m_InternalUse )
				return;

			// A click while the list is already open does nothing.
			if( m_DataTypeDropDownForm.Visible )
				return;

			// The list opens one pixel below the text box. For example, a box at screen point
			// (100, 200) with height 16 puts the list at (100, 217).
			Point pt = txtDataType.Parent.PointToScreen( txtDataType.Location );
			
			m_DataTypeDropDownForm.Left = pt.X;
			m_DataTypeDropDownForm.Top = pt.Y + txtDataType.Height + 1;

			// Preselects the current type in the list when the box holds one.
			if( txtDataType.Text != null && txtDataType.Text != string.Empty )
				m_DataTypeDropDownForm.SelectedValue = txtDataType.Text;

			m_DataTypeDropDownForm.Show();
		}

		internal void OnDataTypeSelectionChanged( object sender, EventArgs e )
		{
			if( m_SelectedControl == null || m_InternalUse )
				return;

			// Assigning the text raises txtDataType_TextChanged, which stores the type. The list
			// is hidden even when the selection is empty.
			if( m_DataTypeDropDownForm.SelectedValue != null && m_DataTypeDropDownForm.SelectedValue != string.Empty )
				txtDataType.Text = m_DataTypeDropDownForm.SelectedValue;

			m_DataTypeDropDownForm.Hide();
		}


		private ValidationExtenderDesigner Designer
		{
			get
			{
				// If Parent is not a ValidationExtenderDesignerForm, the cast yields null and this
				// access throws NullReferenceException.
				return ( Parent as ValidationExtenderDesignerForm ).Designer;
			}
		}


		private ValidationExtender.ValidationExtender Extender
		{
			get
			{
				return ( Parent as ValidationExtenderDesignerForm ).Extender;
			}
		}


		/// <summary>
		/// Setting null only clears the selection, so the fields keep their last values while the
		/// handlers ignore edits.
		/// </summary>
		public Control SelectedControl { set {
											 m_SelectedControl = value;
											 
											 if( m_SelectedControl == null )
												 return;

											 m_InternalUse = true;
											 
											 CompareValidator validator = Extender.GetValidator( m_SelectedControl ).Compare;

											 txtErrorText.Text = validator.ErrorText;
											 
											 txtCompareControlValueProperty.Text = validator.CompareControlValueProperty;
											 
											 // Shows "(null)" when the validator has no compare
											 // control.
											 txtControlName.Text = ( validator.Control == null ? "(null)" : validator.Control.Name );

											 txtDataType.Text = validator.DataType.ToString();
											
											 chkEnabled.Checked = validator.Enabled;

											 m_InternalUse = false;
										 }
		}

		#region member variables
		internal System.Windows.Forms.TextBox txtDataType;
		internal System.Windows.Forms.TextBox txtControlName;
		private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton btnDropDown;
		private System.Windows.Forms.Label label1;
		private ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox chkEnabled;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.TextBox txtCompareControlValueProperty;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox txtErrorText;
		private System.Windows.Forms.Label ErrorText;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion
		#region display notification objects
		/// <summary>
		/// The last warning window, kept so a visible one is reused instead of opening another.
		/// </summary>
		private NotifyTipWindow m_NotifyWindow;
		#endregion
	}
}
