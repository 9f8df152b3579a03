using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Texts of the filter row. The filter row shows each column's FilteredText, so it holds no
	/// caption of its own yet; it keeps its place in the localization beside the other rows.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(OutlookListLocalizationFilterRowConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class OutlookListLocalizationFilterRow
	{
		public OutlookListLocalizationFilterRow()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}

		internal event EventHandler OnInvalidate;
	}
}
