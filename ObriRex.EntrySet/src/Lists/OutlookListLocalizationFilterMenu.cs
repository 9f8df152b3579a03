#region Imports
using System;
using System.ComponentModel;
#endregion

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	///    Specifies the texts of list filter menu.
	/// </summary>
	[ToolboxItem(false)]
	[Serializable()]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(OutlookListLocalizationFilterMenuConverter))]
	public class OutlookListLocalizationFilterMenu
	{
		#region Ctor
		/// <summary>
		///    Initializes a new instance of the <see cref="OutlookListLocalizationFilterMenu"/>
		/// </summary>
		public OutlookListLocalizationFilterMenu()
		{

		}
		#endregion

		#region Override
		/// <summary>
		/// This returns an empty string so the property grid shows the node without any summary
		/// text, and the individual texts appear only when it is expanded.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		#region OnInvalidate Event
		/// <summary>
		/// This is raised on every text change and every reset so the owning list can refresh the
		/// filter menu it draws. It is null until an owner subscribes.
		/// </summary>
		internal event EventHandler OnInvalidate;

		private void Invalidate()
		{
			// The null check keeps a menu-text object that has no owner usable on its own.
			if(OnInvalidate != null)
				OnInvalidate(this,EventArgs.Empty);
		}
		#endregion

		#region Members
		/// <summary>
		/// These literals are the defaults. Each is repeated in its DefaultValue attribute and its
		/// Reset method, and all three copies must stay identical. If an attribute differs from its
		/// initializer, the designer persists an unchanged value, or treats a changed value as the
		/// default and omits it from generated code.
		/// </summary>
		string m_SortAToZ = "Sort A to Z";
		string m_SortZToA = "Sort Z to A";
		string m_ClearSort  = "Clear Sort";
		string m_ClearFilter = "Clear Filter";
		string m_TextFilters = "Text Filters";
		string m_Equals = "Equals ...";
		string m_DoesNotEqual = "Does Not Equal ...";
		string m_BeginsWith = "Begins With ...";
		string m_DoesNotBeginWith = "Does Not Begin With ...";
		string m_Contains = "Contains ...";
		string m_DoesNotContain = "Does Not Contain ...";
		string m_EndsWith = "Ends With ...";
		string m_DoesNotEndWith = "Does Not End With ...";
		string m_SelectAll = "(Select All)";
		string m_Blanks = "(Blanks)";
		string m_True = "True";
		string m_False = "False";
		string m_OK = "OK";
		string m_Cancel = "Cancel";
		#endregion

		#region Properties
		/// <summary>
		///    Gets or sets the text of the menu item "Sort A to Z" in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Sort A to Z")]
		[Description("Gets or sets the text of the menu item \"Sort A to Z\" in filter menu.")]
		public string SortAToZ
		{
			get { return m_SortAToZ; }
			// No text setter in this class validates its value, so null and empty strings are
			// stored and passed on to whatever renders the menu.
			set { m_SortAToZ = value; Invalidate(); }
		}
		/// <summary>
		/// The designer discovers Reset methods by the naming pattern Reset plus the property name
		/// through reflection, so private visibility is enough. Each method restores its
		/// initializer literal and raises OnInvalidate so the change shows at once.
		/// </summary>
		private void ResetSortAToZ()
		{
			m_SortAToZ = "Sort A to Z";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Sort Z to A" in filter menu.
		/// </summary>
		[DefaultValue("Sort Z to A")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the menu item \"Sort Z to A\" in filter menu.")]
		public string SortZToA
		{
			get { return m_SortZToA; }
			set { m_SortZToA = value; Invalidate(); }
		}
		private void ResetSortZToA()
		{
			m_SortZToA = "Sort Z to A";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Clear Sort" in filter menu.
		/// </summary>
		[DefaultValue("Clear Sort")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the menu item \"Clear Sort\" in filter menu.")]
		public string ClearSort
		{
			get { return m_ClearSort; }
			set { m_ClearSort = value; Invalidate(); }
		}
		private void ResetClearSort()
		{
			m_ClearSort = "Clear Sort";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Clear Filter" in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Clear Filter")]
		[Description("Gets or sets the text of the menu item \"Clear Filter\" in filter menu.")]
		public string ClearFilter
		{
			get { return m_ClearFilter; }
			set { m_ClearFilter = value; Invalidate(); }
		}
		private void ResetClearFilter()
		{
			m_ClearFilter = "Clear Filter";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Text Filters" in filter menu.
		/// </summary>
		[DefaultValue("Text Filters")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the menu item \"Text Filters\" in filter menu.")]
		public string TextFilters
		{
			get { return m_TextFilters; }
			set { m_TextFilters = value; Invalidate(); }
		}
		private void ResetTextFilters()
		{
			m_TextFilters = "Text Filters";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Equals ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Equals ...")]
		[Description("Gets or sets the text of the menu item \"Equals ...\" in filter menu.")]
		public string Equals
		{
			get { return m_Equals; }
			// This string property shares its name with object.Equals. The method remains
			// reachable only through a base-type reference or with an argument list that matches
			// the method.
			set { m_Equals = value; Invalidate(); }
		}
		private void ResetEquals()
		{
			m_Equals = "Equals ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Does Not Equal ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Does Not Equal ...")]
		[Description("Gets or sets the text of the menu item \"Does Not Equal ...\" in filter menu.")]
		public string DoesNotEqual
		{
			get { return m_DoesNotEqual; }
			set { m_DoesNotEqual = value; Invalidate(); }
		}
		private void ResetDoesNotEqual()
		{
			m_DoesNotEqual = "Does Not Equal ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Begins With ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Begins With ...")]
		[Description("Gets or sets the text of the menu item \"Begins With ...\" in filter menu.")]
		public string BeginsWith
		{
			get { return m_BeginsWith; }
			// The redraw is requested even when the assigned text equals the current one, because
			// every setter here raises OnInvalidate unconditionally.
			set { m_BeginsWith  = value; Invalidate(); }
		}
		private void ResetBeginsWith()
		{
			m_BeginsWith = "Begins With ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Does Not Begin With ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Does Not Begin With ...")]
		[Description("Gets or sets the text of the menu item \"Does Not Begin With ...\" in filter menu.")]
		public string DoesNotBeginWith
		{
			get { return m_DoesNotBeginWith; }
			set { m_DoesNotBeginWith = value; Invalidate(); }
		}
		private void ResetDoesNotBeginWith()
		{
			m_DoesNotBeginWith = "Does Not Begin With ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Contains ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Contains ...")]
		[Description("Gets or sets the text of the menu item \"Contains ...\" in filter menu.")]
		public string Contains
		{
			get { return m_Contains; }
			set { m_Contains  = value; Invalidate(); }
		}
		private void ResetContains()
		{
			m_Contains = "Contains ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Does Not Contain ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Does Not Contain ...")]
		[Description("Gets or sets the text of the menu item \"Does Not Contain ...\" in filter menu.")]
		public string DoesNotContain
		{
			get { return m_DoesNotContain; }
			set { m_DoesNotContain = value; Invalidate(); }
		}
		private void ResetDoesNotContain()
		{
			m_DoesNotContain = "Does Not Contain ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Ends With ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Ends With ...")]
		[Description("Gets or sets the text of the menu item \"Ends With ...\" in filter menu.")]
		public string EndsWith
		{
			get { return m_EndsWith; }
			set { m_EndsWith  = value; Invalidate(); }
		}
		private void ResetEndsWith()
		{
			m_EndsWith = "Ends With ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "Does Not End With ..." in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Does Not End With ...")]
		[Description("Gets or sets the text of the menu item \"Does Not End With ...\" in filter menu.")]
		public string DoesNotEndWith
		{
			get { return m_DoesNotEndWith; }
			set { m_DoesNotEndWith = value; Invalidate(); }
		}
		private void ResetDoesNotEndWith()
		{
			m_DoesNotEndWith = "Does Not End With ...";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "(Select All)" in filter menu.
		/// </summary>
		[DefaultValue("(Select All)")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the menu item \"(Select All)\" in filter menu.")]
		public string SelectAll
		{
			// This caption labels the entry that toggles all listed values together. Only the
			// label changes here, not the selection behaviour.
			get { return m_SelectAll; }
			set { m_SelectAll = value; Invalidate(); }
		}
		private void ResetSelectAll()
		{
			m_SelectAll = "(Select All)";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "(Blanks)" in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("(Blanks)")]
		[Description("Gets or sets the text of the menu item \"(Blanks)\" in filter menu.")]
		public string Blanks
		{
			// This is the text for the entry that stands for empty cell values. Changing it
			// affects display only.
			get { return m_Blanks; }
			set { m_Blanks = value; Invalidate(); }
		}
		private void ResetBlanks()
		{
			m_Blanks = "(Blanks)";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "True" in filter menu.
		/// </summary>
		[DefaultValue("True")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the menu item \"True\" in filter menu.")]
		public string True
		{
			// This is the display text used for a boolean true value in the value list. It has no
			// effect on the stored data or on comparisons.
			get { return m_True; }
			set { m_True = value; Invalidate(); }
		}
		private void ResetTrue()
		{
			m_True = "True";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu item "False" in filter menu.
		/// </summary>
		[DefaultValue("False")]
		[Category("Appearance")]
		[Description("Gets or sets the text of the menu item \"False\" in filter menu.")]
		public string False
		{
			// This is the display text used for a boolean false value in the value list. Like
			// True, it changes only what is shown.
			get { return m_False; }
			set { m_False = value; Invalidate(); }
		}
		private void ResetFalse()
		{
			m_False = "False";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu button "OK" in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("OK")]
		[Description("Gets or sets the text of the menu button \"OK\" in filter menu.")]
		public string OK
		{
			// This caption belongs to the button that confirms the filter choice. Only its text is
			// configurable here.
			get { return m_OK; }
			set { m_OK = value; Invalidate(); }
		}
		private void ResetOK()
		{
			m_OK = "OK";
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the text of the menu button "Cancel" in filter menu.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("Cancel")]
		[Description("Gets or sets the text of the menu button \"Cancel\" in filter menu.")]
		public string Cancel
		{
			// This caption belongs to the button that dismisses the menu. As with OK, only the
			// text changes.
			get { return m_Cancel; }
			set { m_Cancel = value; Invalidate(); }
		}
		private void ResetCancel()
		{
			m_Cancel = "Cancel";
			Invalidate();
		}
		#endregion
	}
}
