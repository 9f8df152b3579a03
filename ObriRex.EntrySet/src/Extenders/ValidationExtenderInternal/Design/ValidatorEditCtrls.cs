using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.ValidationExtender;

namespace ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design
{
	/// <summary>
	/// Edit control of one validator of the selected control in the ValidationExtender designer
	/// form: a property grid on the validator, shown when the form shows the control. A change
	/// updates the designer's code.
	/// </summary>
	[ToolboxItem( false ), DesignTimeVisible( false )]
	internal abstract class ValidatorEditCtrl : UserControl
	{
		private PropertyGrid m_Grid;
		private Control m_SelectedControl;

		protected ValidatorEditCtrl()
		{
			m_Grid = new PropertyGrid();
			m_Grid.Dock = DockStyle.Fill;
			m_Grid.ToolbarVisible = false;
			m_Grid.HelpVisible = false;
			m_Grid.PropertyValueChanged += new PropertyValueChangedEventHandler( OnPropertyValueChanged );
			Controls.Add( m_Grid );
		}

		/// <summary>
		/// The validator of this edit control in the validators of one control.
		/// </summary>
		protected abstract object GetValidator( Validator validator );

		private ValidationExtenderDesignerForm Form
		{
			get { return Parent as ValidationExtenderDesignerForm; }
		}

		/// <summary>
		/// Sets the control whose validator is edited; without it the form's selected control is
		/// used.
		/// </summary>
		public Control SelectedControl
		{
			set
			{
				m_SelectedControl = value;
				ShowValidator();
			}
		}

		private void ShowValidator()
		{
			Control control = m_SelectedControl;
			if( control == null && Form != null )
				control = Form.SelectedControl;
			if( control == null || Form == null || Form.Extender == null )
			{
				m_Grid.SelectedObject = null;
				return;
			}
			m_Grid.SelectedObject = GetValidator( Form.Extender.GetValidator( control ) );
		}

		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged( e );
			if( Visible )
				ShowValidator();
		}

		private void OnPropertyValueChanged( object sender, PropertyValueChangedEventArgs e )
		{
			if( Form != null && Form.Designer != null )
				Form.Designer.UpdateCode();
		}
	}

	internal class RequiredValidatorEditCtrl : ValidatorEditCtrl
	{
		protected override object GetValidator( Validator validator ) { return validator.Required; }
	}

	internal class ExpressionValidatorEditCtrl : ValidatorEditCtrl
	{
		protected override object GetValidator( Validator validator ) { return validator.Expression; }
	}

	internal class LengthValidatorEditCtrl : ValidatorEditCtrl
	{
		protected override object GetValidator( Validator validator ) { return validator.Length; }
	}

	internal class ListValidatorEditCtrl : ValidatorEditCtrl
	{
		protected override object GetValidator( Validator validator ) { return validator.List; }
	}

	internal class RangeValidatorEditCtrl : ValidatorEditCtrl
	{
		protected override object GetValidator( Validator validator ) { return validator.Range; }
	}

	internal class DataTypeValidatorEditCtrl : ValidatorEditCtrl
	{
		protected override object GetValidator( Validator validator ) { return validator.DataType; }

		/// <summary>
		/// The form calls this before it switches or hides the edit controls; the data type is
		/// chosen in the grid, whose open drop-down closes with the focus change.
		/// </summary>
		internal void OnDataTypeSelectionChanged( object sender, EventArgs e )
		{
		}
	}
}
