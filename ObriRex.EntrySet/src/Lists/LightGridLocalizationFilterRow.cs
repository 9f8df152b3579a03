/*
 * Holds the two localizable captions shown beside the from and to date pickers of a grid filter
 * row, starting as "From:" and "To:". Each setter and reset method stores the new text and then
 * raises the internal OnInvalidate event, so a subscriber learns of every change.
 */
using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Resource modell for filter row localization
	/// </summary>
	[Serializable()]
    [TypeConverter(typeof(LightGridLocalizationFilterRowConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class LightGridLocalizationFilterRow
	{
		#region private Fields

		private string m_DateTimePickerFrom = "From:";
		private string m_DateTimePickerTo = "To:";

		#endregion

		#region public Functions

		public LightGridLocalizationFilterRow()
		{
		}

		/// <summary>
		/// Returns an empty string rather than the type name.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region private Events

		internal event EventHandler OnInvalidate;

		private void Invalidate()
		{
			// Skips raising when nothing is subscribed, since invoking a null delegate would
			// throw.
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}

		#endregion

		#region public Attributes

		[Description("Gets or sets the text of the DateTimePicker in filter.")]
		[Category("Appearance")]
        [DefaultValue("From:")]
		[Localizable(true)]
		public string DateTimePickerFrom
		{
			get { return m_DateTimePickerFrom; }
			set { m_DateTimePickerFrom = value; Invalidate(); }
		}
		/// <summary>
		/// Named by the ResetPropertyName pattern that the designer finds by reflection to restore
		/// the default; the literal must match DefaultValue and the field initializer.
		/// </summary>
		private void ResetDateTimePickerFrom() { m_DateTimePickerFrom = "From:"; Invalidate(); }

		[Description("Gets or sets the text of the DateTimePicker in filter.")]
		[Category("Appearance")]
        [DefaultValue("To:")]
		[Localizable(true)]
		public string DateTimePickerTo
		{
			get { return m_DateTimePickerTo; }
			set { m_DateTimePickerTo = value; Invalidate(); }
		}
		private void ResetDateTimePickerTo() { m_DateTimePickerTo = "To:"; Invalidate(); }

		#endregion
	}
}
