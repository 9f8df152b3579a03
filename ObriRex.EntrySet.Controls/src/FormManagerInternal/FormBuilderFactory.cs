/*
 * Creates designer components for a data entry form from column names. GetColumnNames cuts the
 * column list out of a SELECT statement. For each name, CreateControl turns it into caption text
 * according to FormBuilderSettings, creates the requested control through the designer host under
 * a fresh unique name, places it and sets its parent. Edit boxes and combo boxes get a separate
 * label attached as their sticky label, while check boxes and radio buttons carry the caption
 * themselves.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.FormManagerInternal 
{
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	internal class FormBuilderFactory
	{



		SqlDataAdapter m_DataAdapter;
		IDesignerHost m_DesignerHost;
		IReferenceService m_ReferenceService;
		Control m_RootControl;

		public FormBuilderFactory(SqlDataAdapter da, Control rootControl, IDesignerHost designerHost, IReferenceService referenceService)
		{
			m_DataAdapter = da;
			m_RootControl=rootControl;
			m_DesignerHost = designerHost;
			m_ReferenceService=referenceService;

		}
		

		public static Control CreateControl(Type t, int top, int left, Control parent, string column, IDesignerHost dh, IReferenceService rs, FormBuilderSettings builderSettings )
		{
			Control component=null;
			// Caption steps run in a fixed order: trim, underscores to spaces, lowercase,
			// capitalize the first letter, append a colon. With all options on, " CUSTOMER_NAME "
			// becomes "CUSTOMER NAME", then "customer name", then "Customer name:".
			string text = column.Trim();

			if( builderSettings.ChkReplace )
				text = text.Replace("_"," ");
			if( builderSettings.ChkLowercase )
				text = text.ToLower();
			if( builderSettings.ChkFirstLetterCapital )
			{
				// A blank column name leaves text empty, and Substring then throws, so this step
				// needs at least one non-space character.
				string first=text.Substring(0,1).ToUpper();
				string second=text.Substring(1);
				text = first+second;
			}
			if( builderSettings.ChkAppend )
				text += ":";



			// The type is compared exactly. Any type other than the four handled here leaves
			// component null, and null is returned.
			if(t == typeof(EditBox))
			{
				component = CreateEditBoxComponent(dh, rs);
				Control labelC = CreateLabelComponent(dh, rs);
				labelC.Text = text;
				labelC.BackColor = System.Drawing.Color.Transparent;
				component.Width = 100;
				component.Top = top;
				component.Left = left;
				
				component.Parent=parent;
				EditBox tempEditBox=(EditBox)component;
				// The label is created as its own component and linked to the box, then styled by
				// the settings' Alignment, Border and AutoSize.
				tempEditBox.StickyLabel.LabelControl = labelC;
				tempEditBox.StickyLabel.Alignment = builderSettings.Alignment;
				tempEditBox.StickyLabel.Border = builderSettings.ChkBorder;
				tempEditBox.StickyLabel.AutoSize = builderSettings.ChkAutosize;
			}
			else if(t == typeof(ComboBox))
			{
				component = CreateComboBoxComponent(dh, rs);
				Control labelC = CreateLabelComponent(dh, rs);
				labelC.Text = text;
				labelC.BackColor = System.Drawing.Color.Transparent;
				component.Width = 100;
				component.Top = top;
				component.Left = left;
				
				component.Parent=parent;

				ComboBox tempComboBox=(ComboBox)component;
				tempComboBox.StickyLabel.LabelControl = labelC;
				tempComboBox.StickyLabel.Alignment = builderSettings.Alignment;
				tempComboBox.StickyLabel.Border = builderSettings.ChkBorder;
				tempComboBox.StickyLabel.AutoSize = builderSettings.ChkAutosize;

			}
			else if(t == typeof(CheckBox))
			{
				component = CreateCheckBoxComponent(dh, rs);
				component.Text = text;
				component.Width = 100;
				component.Top = top;
				component.Left = left;
				component.Parent=parent;
			}
			else if(t == typeof(RadioButton))
			{
				component = CreateRadioButtonComponent(dh, rs);
				component.Text = text;
				component.Width = 100;
				component.Top = top;
				component.Left = left;
				component.Parent=parent;
			}
			
			
			// Finally return created component
			return (Control)component;			


		}

		static Control CreateEditBoxComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			string newName = GenerateNewName("EditBox", designerHost, refService);
			EditBox control = designerHost.CreateComponent(typeof(EditBox), newName) as EditBox;
			return control;
		}
		static Control CreateCheckBoxComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			string newName = GenerateNewName("CheckBox", designerHost, refService);
			CheckBox control = designerHost.CreateComponent(typeof(CheckBox), newName) as CheckBox;
			return control;
		}

		static Control CreateRadioButtonComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			string newName = GenerateNewName("RadioButton", designerHost, refService);
			RadioButton control = designerHost.CreateComponent(typeof(RadioButton), newName) as RadioButton;
			return control;
		}
		static Control CreateComboBoxComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			string newName = GenerateNewName("ComboBox", designerHost, refService);
			ComboBox control = designerHost.CreateComponent(typeof(ComboBox), newName) as ComboBox;
			return control;
		}
		static Control CreateLabelComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			string newName = GenerateNewName("Label", designerHost, refService);
			Label control = designerHost.CreateComponent(typeof(Label), newName) as Label;
			return control;
		}

		/// <summary>
		/// Tries sTmpl followed by 1, 2, 3 and so on, rescanning every component in the container
		/// each time, until no existing name matches when case is ignored. With EditBox1 and
		/// editbox2 present, the result is EditBox3.
		/// </summary>
		static string GenerateNewName(string sTmpl, IDesignerHost designerHost, IReferenceService refService)
		{

			bool exists=false;
			int i=1;
			string sComponentName;
			bool NEVER_CASE_SENSITIVE_COMPARE = true;
			do 
			{
				sComponentName = sTmpl + i;
				ComponentCollection components = designerHost.Container.Components;
				exists = false;

				foreach (IComponent component in components) 
				{
					string sExistingName = refService.GetName(component);
					if(sExistingName.ToLower() == sComponentName.ToLower())
						exists |= NEVER_CASE_SENSITIVE_COMPARE;
				}
				i++;
			} 
			while (exists);
			return sComponentName;
		}

		public static string[] GetColumnNames(string selectCommand)
		{

			// SELECT is found ignoring case. FROM is first looked for in uppercase and only then
			// ignoring case, so an uppercase FROM wins over a lowercase "from" inside an earlier
			// column name.
			int posSelect = selectCommand.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase );
			int posFrom = selectCommand.IndexOf("FROM" );
			if( posFrom < 0 )
				posFrom = selectCommand.IndexOf("FROM", StringComparison.OrdinalIgnoreCase );
			// The +7 skips the six letters of SELECT and one following character. For "SELECT a, b
			// FROM t", posSelect is 0 and posFrom is 12, giving "a, b " and the names "a" and " b
			// ", whose spaces CreateControl trims.
			string columns=selectCommand.Substring(posSelect+7,posFrom-posSelect-7);
			return columns.Split(',');


		}
		
	}


}
