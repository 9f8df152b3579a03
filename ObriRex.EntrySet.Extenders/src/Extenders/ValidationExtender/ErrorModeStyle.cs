/*
 * Wraps a WinForms ErrorProvider in a style object that creates its own provider and lets the
 * property replace it. Its attributes hide the type from the toolbox and design surface and name a
 * type converter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	[System.Serializable][System.ComponentModel.TypeConverterAttribute(typeof(ErrorModeStyleConverter))][System.ComponentModel.ToolboxItem(false)][System.ComponentModel.DesignTimeVisible(false)]
	public class ErrorModeStyle
	{
		public ErrorModeStyle()
		{
			m_ErrorProvider = new ErrorProvider();
		}

		/// <summary>
		/// Returns empty text so no type name appears wherever the object is shown as a string.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		private ErrorProvider m_ErrorProvider;
		/// <summary>
		/// Gets/Sets error provider of the control.
		/// </summary>
		[System.ComponentModel.Description("Gets/Sets error provider of the control.")]
		public ErrorProvider ErrorProvider
		{
		    get
		    {
		        return this.m_ErrorProvider;
		    }
		    set
		    {
		        this.m_ErrorProvider = value;
		    }
		}
	}

	#region ErrorModeStyle converter class
	#endregion
}
