#region Imports
using System;
using System.ComponentModel;
#endregion

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	///    Specifies the appareance of list localization listnavigator row.
	/// </summary>
	[ToolboxItem(false)]
	[Serializable()]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(OutlookListLocalizationListNavigatorRowConverter))]
	public class OutlookListLocalizationListNavigatorRow
	{
		#region Ctor
		/// <summary>
		///    Initializes a new instance of the OutlookListLocalizationListNavigatorRow
		/// </summary>
		public OutlookListLocalizationListNavigatorRow()
		{
		}
		#endregion

		#region Override
		/// <summary>
		/// This returns an empty string so the expandable node in the property grid shows no
		/// summary text.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		#region OnInvalidate Event
		/// <summary>
		/// This is raised on every text change or reset so the owning list redraws its navigator
		/// row. It is null when nothing is subscribed.
		/// </summary>
		internal event EventHandler OnInvalidate;

		private void Invalidate()
		{
			// The null check lets an unowned instance be edited without throwing.
			if(OnInvalidate != null)
				OnInvalidate(this,EventArgs.Empty);
		}
		#endregion

		#region Members
		/// <summary>
		/// Each literal here is repeated in its DefaultValue attribute and its Reset method. All
		/// three must stay equal, or the designer will serialize a default, or skip a changed
		/// value.
		/// </summary>
		string m_First = "First";
		string m_Last = "Last";
		string m_Next = "Next";
		string m_Previous = "Previous";
		string m_NextPage = "Next Page";
		string m_PreviousPage = "Previous Page";
		string m_DisableFilter = "Disable Filter";
		string m_AllowFilter = "Allow Filter";
		#endregion

		#region Properties
		/// <summary>
		///    Gets or sets the text of the "First" in list navigator row.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("First")]
		[Description("Gets or sets the text of the \"First\" in list navigator row.")]
		public string First
		{
			get { return m_First; }
			// Null or empty text is stored unchanged, because no text setter in this class
			// validates its value.
			set { m_First = value; Invalidate(); }
		}
		/// <summary>
		/// The designer calls these Reset methods by naming convention, so they may stay private.
		/// Each one restores its field's initializer value and redraws.
		/// </summary>
		private void ResetFirst()
		{
			m_First = "First";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the "Last" in list navigator row.
		/// </summary>
		[DefaultValue("Last")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the \"Last\" in list navigator row.")]
		public string Last
		{
			get { return m_Last; }
			set { m_Last = value; Invalidate(); }
		}
		private void ResetLast()
		{
			m_Last = "Last";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the "Next" in list navigator row.
		/// </summary>
		[DefaultValue("Next")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the \"Next\" in list navigator row.")]
		public string Next
		{
			get { return m_Next; }
			// As with every setter here, an assignment always raises OnInvalidate, even when the
			// text is unchanged.
			set { m_Next = value; Invalidate(); }
		}
		private void ResetNext()
		{
			m_Next = "Next";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the "Previous" in list navigator row.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Previous")]
		[Description("Gets or sets the text of the \"Previous\" in list navigator row.")]
		public string Previous
		{
			get { return m_Previous; }
			set { m_Previous = value; Invalidate(); }
		}
		private void ResetPrevious()
		{
			m_Previous = "Previous";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the "Next Page" in list navigator row.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Next Page")]
		[Description("Gets or sets the text of the \"Next Page\" in list navigator row.")]
		public string NextPage
		{
			get { return m_NextPage; }
			set { m_NextPage = value; Invalidate(); }
		}
		private void ResetNextPage()
		{
			m_NextPage = "Next Page";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the "Previous Page" in list navigator row.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Previous Page")]
		[Description("Gets or sets the text of the \"Previous Page\" in list navigator row.")]
		public string PreviousPage
		{
			get { return m_PreviousPage; }
			set { m_PreviousPage = value; Invalidate(); }
		}
		private void ResetPreviousPage()
		{
			m_PreviousPage = "Previous Page";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the "Disable Filter" in list navigator row.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Disable Filter")]
		[Description("Gets or sets the text of the \"Disable Filter\" in list navigator row.")]
		public string DisableFilter
		{
			get { return m_DisableFilter; }
			// This only holds the caption; it does not change whether filtering is enabled.
			set { m_DisableFilter = value; Invalidate(); }
		}
		private void ResetDisableFilter()
		{
			m_DisableFilter = "Disable Filter";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the "Allow Filter" in list navigator row.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Allow Filter")]
		[Description("Gets or sets the text of the \"Allow Filter\" in list navigator row.")]
		public string AllowFilter
		{
			get { return m_AllowFilter; }
			set { m_AllowFilter = value; Invalidate(); }
		}
		private void ResetAllowFilter()
		{
			m_AllowFilter = "Allow Filter";
			Invalidate();
		}
		#endregion
	}
}
