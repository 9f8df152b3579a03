using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// ListBoxPopup basically is a List for the PopupControl.
	/// </summary>
	[
	Serializable(),
	ToolboxItem(true),
	ToolboxBitmap(typeof(ListBoxPopup), "Toolbox_EntrySet.bmp")
	]
	public class ListBoxPopup:PopupControl
	{
		/// <summary>
		/// Gets or sets whether DataItem is allowed. The default value is <code>false</code>.
		/// If a ListItem of the List has more then one column ( several data fields ) its better 
		/// to save shared memory to set the property <code>AllowDataItem</code> to false and 
		/// use only the property <code>MainObject</code>.
		/// </summary>
		[
		Browsable(true),
		Category("Behavior"),
		DefaultValue(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("Gets or sets a value indicating whether DataItem is allowed.")
		]
		public bool AllowDataItem
		{
			get
			{
				return m_ListBox.AllowDataItem;
			}
			set
			{
				m_ListBox.AllowDataItem = value;
			}
		}

		/// <summary>
		/// Found by name by the designer to reset the property to its default.
		/// </summary>
		private void ResetAllowDataItem() 
		{
			m_ListBox.AllowDataItem = false;
		}
		#region Fields
		private bool m_Disposed ;
		private ListBox m_ListBox ;
		private Object m_DataSource;
		private string m_DisplayMember = string.Empty;
		private string m_ValueMember = string.Empty;
		private string m_DataMember = string.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ListBoxPopup"/> class.
		/// </summary>
		public ListBoxPopup()
		{
			m_ListBox = new ListBox ( ) ;
			// The handler is attached in the constructor so it is in place before any selection
			// can change.
			m_ListBox.SelectedIndexChanged += new EntrySet.Lists.ListBox.SelectedIndexChangedEventHandler(m_ListBox_SelectedIndexChanged);
			// The embedded list is drawn without its own border or themed shape because the popup
			// frame surrounds it.
			m_ListBox.Style.BackgroundStyle.Shape = Theme.Classic;
			m_ListBox.Style.BackgroundStyle.BorderStyle = BorderStyle.None;
		}
		#endregion

		#region Destructors / Dispose
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose ( bool disposing )
		{
			// The flag makes repeated Dispose calls harmless, including one from the finalizer.
			if ( !m_Disposed ) 
			{
				m_Disposed = true;

				if ( disposing )
				{
					// Free managed objects
					if ( m_ListBox != null ) 
					{
						m_ListBox.Dispose ( );
						// Clearing the reference stops the property wrappers from reaching the
						// disposed list; after disposal they throw instead.
						m_ListBox = null ;
					}

				}

				base.Dispose ( disposing ) ;

			}
	    }

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		public void Dispose ( )
		{
			// This Dispose hides the inherited one, so only calls through a ListBoxPopup-typed
			// reference run this path.
			Dispose ( true ) ;
			GC.SuppressFinalize ( this ) ;
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="ListBoxPopup"/> class.
		/// </summary>
	    ~ListBoxPopup ( ) 
		{
            // The finalizer passes false so the managed list, which may already be finalized, is
            // not touched.
            Dispose ( false ) ;
        }

		#endregion


		/// <summary>
		/// Shows the popup ( the list )
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="ObriRex.EntrySet.PopupShowingEventArgs"/> instance containing the event data.</param>
		protected override void OnPopupShowing(object sender, PopupShowingEventArgs e)
		{
			base.OnPopupShowing(sender, e);
			// The same list instance is handed to every popup showing, so its selection and items
			// survive between openings.
			e.Control = m_ListBox;
		}

		/// <summary>
		/// Handles the <code>SelectedIndexChanged</code> event of the list.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="ObriRex.EntrySet.Lists.ListBox.SelectedIndexEventArgs"/> instance containing the event data.</param>
		void m_ListBox_SelectedIndexChanged(object sender, ListBox.SelectedIndexEventArgs e)
		{
		}

		/// <summary>
		/// Gets or set the align of the text. The Default value is <code>Left</code>.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the text align of the list."),
		DefaultValue(ListBoxTextAlign.Left)
		]
		public ListBoxTextAlign ListBoxTextAlign
		{
			get
			{
				return m_ListBox.TextAlign;
			}
			set
			{
				m_ListBox.TextAlign = value;
			}
		}

		private void ResetListBoxTextAlign() 
		{
			m_ListBox.TextAlign = ListBoxTextAlign.Left;
		}

		/// <summary>
		/// Gets or sets whether focus is being shown. The default value is <c>true</c>.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		DefaultValue(true),
		Description("Gets or sets whether focus is being shown.")
		]
		public bool ShowFocus
		{
			get
			{
				return m_ListBox.ShowFocus;
			}
			set
			{
				m_ListBox.ShowFocus = value;
			}
		}

		private void ResetShowFocus() 
		{
			m_ListBox.ShowFocus = true;
		}

		/// <summary>
		/// Gets or sets the shadow. The default value is <c>none</c>.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the shadow."),
		DefaultValue(Shadow.None),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public Shadow Shadow
		{
			get
			{
				return m_ListBox.Shadow;
			}
			set
			{
				m_ListBox.Shadow = value;
			}
		}

		private void ResetShadow() 
		{
			m_ListBox.Shadow = Shadow.None;
		}

		/// <summary>
		/// Gets or sets the theme style of the control.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the theme style of the control."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public ListBoxThemeStyle ThemeStyle
		{
			get
			{
				return m_ListBox.ThemeStyle;
			}
			set
			{
				m_ListBox.ThemeStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets whether alternate items (each second) is being shown. The default value is <c>false</c>
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		DefaultValue(false),
		Description("Gets or sets whether alternate items is being shown.")
		]
		public bool ShowAlternateItems
		{
			get
			{
				return m_ListBox.ShowAlternateItems;
			}
			set
			{
				m_ListBox.ShowAlternateItems = value;
			}
		}

		private void ResetShowAlternateItems() 
		{
			m_ListBox.ShowAlternateItems = false;
		}

		/// <summary>
		/// Gets or sets the format for the items for a binding.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets the format for the items for a binding.")]
		[Category("Data")]
		public string Format
		{
			get
			{
				return m_ListBox.Format;
			}
			set
			{
				m_ListBox.Format = value;
			}
		}
		
		private void ResetFormat() 
		{
			m_ListBox.Format = "";
		}

		/// <summary>
		/// Gets or sets the additional gap between items of the list. 
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the additional gap between items of the list."),
		DefaultValue(0)
		]
		public int ItemGap
		{
			get
			{
				return m_ListBox.ItemGap;
			}
			set
			{
				m_ListBox.ItemGap = value;
			}
		}

		private void ResetItemGap() 
		{
			m_ListBox.ItemGap = 0;
		}

		/// <summary>
		/// Gets or sets the value of the member property specified by the ValueMember property.
		/// </summary>
		/// <value>The selected value.</value>
		[
		Browsable(false),
		Description("Gets or sets the value of the member property specified by the ValueMember property.")
		]
		public Object SelectedValue
		{
			get
			{
				return m_ListBox.SelectedValue;
			}
			set
			{
				m_ListBox.SelectedValue = value;
			}
		}

		/// <summary>
		/// Selection state is runtime-only and is never written into designer code.
		/// </summary>
		private bool ShouldSerializeSelectedValue() 
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the currently selected item in the List.
		/// </summary>
		/// <value>The selected item.</value>
		[
		Browsable(false),
		Description("Gets or sets the currently selected item in the List.")
		]
		public Object SelectedItem
		{
			get
			{
				return m_ListBox.SelectedItem;
			}
			set
			{
				m_ListBox.SelectedItem = value;
			}
		}

		private bool ShouldSerializeSelectedItem() 
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the zero-based index of the currently selected item in a List.
		/// </summary>
		/// <value>Index of the selected.</value>
		[
		Browsable(false),
		Description("Gets or sets the zero-based index of the currently selected item in a List.")
		]
		public int SelectedIndex
		{
			get
			{
				return m_ListBox.SelectedIndex;
			}
			set
			{
				m_ListBox.SelectedIndex = value;
			}
		}

		private bool ShouldSerializeSelectedIndex() 
		{
			return false;
		}

		/// <summary>
		/// Gets or sets whether the control has items sorted.
		/// </summary>
		/// <value><c>true</c> if sorted; otherwise, <c>false</c>.</value>
		[
		Browsable(true),
		Category("Behavior"),
		Description("Gets or sets whether the control has items sorted."),
		DefaultValue(false)
		]
		public bool Sorted
		{
			get
			{
				return m_ListBox.Sorted;
			}
			set
			{
				m_ListBox.Sorted = value;
			}
		}

		private void ResetSorted() 
		{
			m_ListBox.Sorted = false;
		}
		
		/// <summary>
		/// Gets or sets the primary style elements.
		/// </summary>
		/// <value>The list box style.</value>
		[
		Browsable(true),
		Category("Appearance")
		]
		public ListBoxStyle ListBoxStyle
		{
			get
			{
				return m_ListBox.Style;
			}
			set
			{
				m_ListBox.Style = value;
			}
		}

		/// <summary>
		/// Gets or sets the items of the List.
		/// </summary>
		/// <value>The items.</value>
		[
		Browsable(true),
		Editor(typeof(ListBoxItemCollectionEditor), typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.Repaint),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Data"),
		Description("Gets or sets the items of the List.")
		]
		public ListBoxItemCollection Items
		{
			get
			{
				return m_ListBox.Items;
			}
			set
			{
				m_ListBox.Items = value;
			}
		}

		/// <summary>
		/// Gets the list box.
		/// </summary>
		/// <value>The list box.</value>
		[
		Browsable(false)
		]
		public ListBox ListBox
		{
			get
			{
				return m_ListBox;
			}
		}

		// dataset
		/// <summary>
		/// Gets or sets the data source.
		/// </summary>
		/// <value>The data source.</value>
		[
		Browsable(true),
		Category("Data"),
		Description("Gets or sets the data source."),
		DefaultValue(null),
		TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")
		]
		public Object DataSource
		{
			get
			{
				return m_ListBox.DataSource;
			}
			set
			{
				m_ListBox.DataSource = value;
			}
		}

		/// <summary>
		/// Gets or sets the display member.
		/// </summary>
		/// <value>The display member.</value>
		[
		Browsable(true),
		Category("Data"),
		DefaultValue(""),
		Description("Gets or sets the display member."),
		Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")
		]
		public string DisplayMember
		{
			get
			{
				return m_ListBox.DisplayMember;
			}
			set
			{
				m_ListBox.DisplayMember = value;
			}
		}

		/// <summary>
		/// Gets or sets the value member.
		/// </summary>
		/// <value>The value member.</value>
		[
		Browsable(true),
		Category("Data"),
		DefaultValue(""),
		Description("Gets or sets the value member."),
		Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")
		]
		public string ValueMember
		{
			get
			{
				return m_ListBox.ValueMember;
			}
			set
			{
				m_ListBox.ValueMember = value;
			}
		}

		/// <summary>
		/// Gets or sets the data member.
		/// </summary>
		/// <value>The data member.</value>
		[
		Browsable(true),
		Category("Data"),
		DefaultValue(""),
		Description("Gets or sets the data member."),
		Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")
		]
		public string DataMember
		{
			get
			{
				// The value is also kept in a field, but this getter reads the field rather than
				// the list.
				return m_DataMember;
			}
			set
			{
					// Both copies are updated so the field and the list's DataMember always agree
					// after a set.
					m_DataMember = value;
					m_ListBox.DataMember = value;
			}
		}
	}

}
