using System.Data;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The row of a <see cref="DataTableEx"/>: a data row of the grid's filter table that also
	/// holds the <see cref="LightGridRow"/> it stands for, so a filtered and sorted view of the
	/// table leads back to the grid rows.
	/// </summary>
	internal class DataRowEx : DataRow
	{
		private LightGridRow m_LightGridRow;

		internal DataRowEx(DataRowBuilder builder) : base(builder)
		{
		}

		/// <summary>
		/// Gets or sets the grid row of this data row; null until the grid sets it.
		/// </summary>
		internal LightGridRow LightGridRow
		{
			get { return m_LightGridRow; }
			set { m_LightGridRow = value; }
		}
	}
}
