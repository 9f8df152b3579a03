/*
 * Builds data-entry controls on a design surface from the columns of a SQL SELECT statement.
 * GetColumnNames cuts the select list into column names. CreateControl is then called per column:
 * it turns the column name into a caption according to FormBuilderSettings, creates the requested
 * control type through the designer host under a unique name, positions it and adds it to the
 * given parent. The static methods take the designer host and reference service as arguments
 * instead of reading the instance fields set by the constructor.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class FormBuilderFactory
	{
		#region Member Variables
		private SqlDataAdapter m_DataAdapter;
		private IDesignerHost m_DesignerHost;
		private IReferenceService m_ReferenceService;
        private Control m_RootControl;
		#endregion

		#region Constructors
		/// <summary>
		/// Only stores the arguments; no validation or setup happens here.
		/// </summary>
		public FormBuilderFactory(SqlDataAdapter da, Control rootControl, IDesignerHost designerHost, IReferenceService referenceService) : base()
		{
			m_DataAdapter = da;
			m_RootControl = rootControl;
			m_DesignerHost = designerHost;
			m_ReferenceService = referenceService;
		}	
		#endregion

		#region Methods
		/// <summary>
		/// Caption example with Replace, Lowercase, FirstLetterCapital and Append all on: "
		/// first_name " is trimmed to "first_name", becomes "first name", stays lowercase, becomes
		/// "First name", then "First name:". With FirstLetterCapital set, the trimmed column must
		/// not be empty, because Substring(0,1) throws on an empty string.
		/// </summary>
		public static Control CreateControl(Type t, int top, int left, 
			Control parent, 
			string column,
			IDesignerHost dh, 
			IReferenceService rs,
			FormBuilderSettings builderSettings)
		{
			Control createdControl = null;

			string restrictedName = column.Trim();
	
			if(builderSettings.ChkReplace)
				restrictedName = restrictedName.Replace("_"," ");
			
			if(builderSettings.ChkLowercase)
				restrictedName = restrictedName.ToLower();
	
			if(builderSettings.ChkFirstLetterCapital)
			{
				string first = restrictedName.Substring(0,1).ToUpper();
				string second = restrictedName.Substring(1);
				restrictedName = first + second;
			}
	
			if(builderSettings.ChkAppend)
				restrictedName += ":";

			// EditBox and ComboBox get a separate designer-created Label that is hooked up as
			// their sticky label. CheckBox and RadioButton show the caption in their own Text. Any
			// other type creates nothing and returns null.
			if(t == typeof(EditBox))
			{
				createdControl = CreateEditBoxComponent(dh, rs);
				
				Control createdLabel = CreateLabelComponent(dh, rs);
				createdLabel.Text = restrictedName;
				createdLabel.BackColor = System.Drawing.Color.Transparent;
				
				// Every control gets a fixed width of 100. Setting Parent puts the control inside
				// the parent container.
				createdControl.Width = 100; 
				createdControl.Top = top; 
				createdControl.Left = left;
				createdControl.Parent = parent; 

				// The cast relies on CreateComponent having returned an EditBox; a null from the
				// "as" in CreateEditBoxComponent would already have failed at the Width
				// assignment.
				EditBox tmpEdit = (EditBox)createdControl;
				
				// Initialize Label
				tmpEdit.StickyLabel.LabelControl = createdLabel;
				tmpEdit.StickyLabel.Alignment = builderSettings.Alignment;
				tmpEdit.StickyLabel.Border = builderSettings.ChkBorder;
				tmpEdit.StickyLabel.AutoSize = builderSettings.ChkAutosize;
			}
			else if(t == typeof(ComboBox))
			{
				createdControl = CreateComboBoxComponent(dh, rs);
				Control createdLabel = CreateLabelComponent(dh, rs);
				createdLabel.Text = restrictedName;
				createdLabel.BackColor = System.Drawing.Color.Transparent;

				createdControl.Width = 100; 
				createdControl.Top = top; 
				createdControl.Left = left;
				createdControl.Parent = parent; 
				ComboBox tmpCombo = (ComboBox)createdControl;
				
				// Initialize Label
				tmpCombo.StickyLabel.LabelControl = createdLabel;
				tmpCombo.StickyLabel.Alignment = builderSettings.Alignment;
				tmpCombo.StickyLabel.Border = builderSettings.ChkBorder;
				tmpCombo.StickyLabel.AutoSize = builderSettings.ChkAutosize;
			}
			else if(t == typeof(CheckBox))
			{
				createdControl = CreateCheckBoxComponent(dh, rs);
	
				createdControl.Text = restrictedName;
				createdControl.Width = 100; 
				createdControl.Top = top; 
				createdControl.Left = left;
				createdControl.Parent = parent; 
			}
			else if(t == typeof(RadioButton))
			{
				createdControl = CreateRadioButtonComponent(dh, rs);
	
				createdControl.Text = restrictedName;
				createdControl.Width = 100; 
				createdControl.Top = top; 
				createdControl.Left = left;
				createdControl.Parent = parent; 
			}

			return createdControl;
		}

		private static Control CreateEditBoxComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			return designerHost.CreateComponent(typeof(EditBox), GenerateNewName("EditBox", designerHost, refService)) as EditBox;
		}

		private static Control CreateCheckBoxComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			return designerHost.CreateComponent(typeof(CheckBox), GenerateNewName("CheckBox", designerHost, refService)) as CheckBox;
		}

		private static Control CreateRadioButtonComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			return designerHost.CreateComponent(typeof(RadioButton), GenerateNewName("RadioButton", designerHost, refService)) as RadioButton;
		}
		
		private static Control CreateComboBoxComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			return designerHost.CreateComponent(typeof(ComboBox), GenerateNewName("ComboBox", designerHost, refService)) as ComboBox;
		}

		private static Control CreateLabelComponent(IDesignerHost designerHost, IReferenceService refService)
		{
			return designerHost.CreateComponent(typeof(Label), GenerateNewName("Label", designerHost, refService)) as Label;
		}

		/// <summary>
		/// Tries sTmpl followed by 1, 2, 3 and so on, scanning every component in the container on
		/// each try, and compares names without regard to case. Example: with "EditBox1" and
		/// "editbox2" present, it returns "EditBox3".
		/// </summary>
		private static string GenerateNewName(string sTmpl, IDesignerHost designerHost, IReferenceService refService)
		{
			int i = 1;
			bool exists;
			string newName;
	
			do
			{
				newName = sTmpl + i;
	
				ComponentCollection coll = designerHost.Container.Components;
				exists = false;
				foreach(System.ComponentModel.IComponent tmpC in coll)
				{
					string componentName = refService.GetName(tmpC);

					if(componentName.ToLower() == newName.ToLower())
						exists = true;
				}
	
				// The counter is advanced after the check, but newName still holds the candidate
				// that was just tested, so the returned name is the free one.
				i++;
			}
			while(exists);
	
			return newName;
		}

		/// <summary>
		/// Returns the text between the first "SELECT" and the first "FROM", split on commas. The
		/// keywords are found in any case, an upper-case "FROM" first, and "FROM" must come after
		/// "SELECT". The parts are not trimmed: "SELECT Id, Name FROM T" gives "Id" and " Name ".
		/// CreateControl trims them later.
		/// </summary>
		public static string[] GetColumnNames(string selectCommand)
		{
			int selIdx = selectCommand.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase);
			int fromIdx = selectCommand.IndexOf("FROM");
			if (fromIdx < 0)
				fromIdx = selectCommand.IndexOf("FROM", StringComparison.OrdinalIgnoreCase);
			
			// The 7 skips "SELECT" plus the one character after it. FROM must start at least 7
			// characters after SELECT, or the negative length makes Substring throw.
			string columnName = selectCommand.Substring(selIdx + 7, (fromIdx - selIdx - 7));

			return columnName.Split(','); 
		}
		#endregion
	}
}
