/*
 * Holds the settings of one lookup item as plain strings: a name, a select command and the names
 * of the value, display, tag, check and description columns. Each property only stores or returns
 * its field; nothing here runs the command or checks that the columns exist. The owning
 * DataLookupProvider is attached through SetDataLookupProvider and read back through the read-only
 * DataLookupProvider property, so the item has no owner until that call.
 */
using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.ComponentModel.Design;

using ObriRex.EntrySet.Lists.Design;

namespace ObriRex.EntrySet.Lists
{
	[Serializable()]
	[ToolboxItem(false)]
	[Designer(typeof(DataLookupProviderItemDesigner))]
	[DesignTimeVisible(false)]
	internal class DataLookupProviderItem : Component
	{
		#region Private data
		internal IReferenceService				ReferenceService;

		/// <summary>
		/// Reference to the owning provider; it stays null until SetDataLookupProvider is called,
		/// and because the public property has no setter, the owner can only be changed through
		/// that internal method.
		/// </summary>
		private DataLookupProvider				m_DataLookupProvider = null;

		private string							m_Name;
		private string							m_SelectCommand;
		private string							m_ValueColumn;
		private string							m_DisplayColumn;
		private string							m_TagColumn;
		private string							m_CheckColumn;
		private string							m_DescriptionColumn;
		#endregion
		public DataLookupProviderItem() 
		{
		}

		/// <summary>
		/// Sets five of the seven settings; CheckColumn and DescriptionColumn stay null until they
		/// are assigned through their properties.
		/// </summary>
		public DataLookupProviderItem(string name, string selectCommand, string valueColumn, string displayColumn, string tagColumn)
		{
			m_Name = name;
			m_SelectCommand = selectCommand;
			m_ValueColumn = valueColumn;
			m_DisplayColumn = displayColumn;
			m_TagColumn = tagColumn;
		}

		/// <summary>
		/// Hidden from the property grid and read-only from outside; see SetDataLookupProvider.
		/// </summary>
		[Browsable(false)]
		public DataLookupProvider DataLookupProvider
		{
			get { return m_DataLookupProvider; }
		}

		internal void SetDataLookupProvider(DataLookupProvider dataLookupProvider)
		{
			m_DataLookupProvider = dataLookupProvider;
		}
		
		/// <summary>
		/// Not Browsable, so the name does not show in the property grid even though it has a
		/// public setter.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the name of the lookup item.")]
		[Browsable(false)]
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		
		[Category("Data")]
		[Description("Gets or sets the select command of the lookup item.")]
		public string SelectCommand
		{
			get { return m_SelectCommand; }
			set { m_SelectCommand = value; }
		}
		

		
		[Category("Data")]
		[Description("Gets or sets the value column of the lookup item.")]
		public string ValueColumn
		{
			get { return m_ValueColumn; }
			set { m_ValueColumn = value; }
		}

		
		[Category("Data")]
		[Description("Gets or sets the tag column of the lookup item.")]
		public string TagColumn
		{
			get { return m_TagColumn; }
			set { m_TagColumn = value; }
		}

		[Category("Data")]
		[Description("Gets or sets the check column of the lookup item.")]
		public string CheckColumn
		{
			get { return m_CheckColumn; }
			set { m_CheckColumn = value; }
		}

		[Category("Data")]
		[Description("Gets or sets the description column of the lookup item.")]
		public string DescriptionColumn
		{
			get { return m_DescriptionColumn; }
			set { m_DescriptionColumn = value; }
		}

		[Category("Data")]
		[Description("Gets or sets the display column of the lookup item.")]
		public string DisplayColumn
		{
			get { return m_DisplayColumn; }
			set { m_DisplayColumn = value; }
		}
	}
}
