using System;

using System.Windows.Forms;




using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using ObriRex.EntrySet.Common.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Smart-tag list for RichComboBox that switches between a bound panel (DataSource,
	/// DisplayMember, ValueMember) and an unbound panel with an items editor.
	/// </summary>
	[ComplexBindingProperties("DataSource", "DataMember")]
	class RichComboBoxActionList : DesignerActionList
	{

		/// <summary>
		/// True once the user picks bound mode or the combo already has a DataSource; it decides
		/// which panel is shown.
		/// </summary>
		bool _boundMode;
		ControlDesigner _owner;
		private DesignerActionUIService uiService;

		public RichComboBoxActionList(ControlDesigner owner)
			: base(owner.Component)
		{
			_owner = owner;
			// Start in bound mode when the designer opens on a combo that already has a
			// DataSource.
			var current = (RichComboBox)Component;
			// if DataSource is already set
			if (current.DataSource != null)
			{
				_boundMode = true;
			}
			// cache the uiService for later.
			uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
		}

		/// <summary>
		/// Rebuilt each time the panel refreshes, so a change to BoundMode or DataSource takes
		/// effect on the next RefreshPanelContent call.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			// Create a new collection with our action items.
			var items = new DesignerActionItemCollection();

			items.Add(new DesignerActionPropertyItem("BoundMode", "Use databound items"));


			// A DataSource set elsewhere, for example in the property grid, also forces bound mode
			// here, so the panel cannot show unbound items while data is attached.
			var rich = Component as RichComboBox;
			if (_boundMode || (rich != null && rich.DataSource != null))
			{
				// if we're already in DataSource bound mode
				_boundMode = true;
				items.Add(new DesignerActionHeaderItem("Data Binding Mode", "DataBound"));
				items.Add(new DesignerActionPropertyItem("DataSource", "Data Source", "DataBound"));
				items.Add(new DesignerActionPropertyItem("DisplayMember", "Display Member", "DataBound"));
				items.Add(new DesignerActionPropertyItem("ValueMember", "Value Member", "DataBound"));
				return items;
			}
			else
			{
				// if we're already in Unbound mode
				items.Add(new DesignerActionHeaderItem("Unbound Mode", "Unbound"));
				// The final true places the link in the designer's verb list as well as the
				// smart-tag panel.
				items.Add(new DesignerActionMethodItem(this, "InvokeItemsDialog", "Edit items...", "Unbound", true));
				return items;
			}
		}

		public void InvokeItemsDialog()
		{
			// Opens the collection editor for the combo's Items property through the designer's
			// editor service.
			EditorServiceContext.EditValue(_owner, Component, "Items");
		}
		//////////////////////////////////////////////////////////////////////////
		///////////////////// BoundMode allows switching modes ///////////////////
		//////////////////////////////////////////////////////////////////////////
		#region BoundMode


		#region RefreshPanelContent
		// Cause the panel to redisplay itself to reflect the changes.
		private void RefreshPanelContent()
		{
			// With no DesignerActionUIService the panel is not redrawn until it is next opened.
			if (uiService != null)
			{
				uiService.Refresh(_owner.Component);
			}
		}
		#endregion RefreshPanelContent
		//////////////////////////////////////////////////////////////////////////
		///////////////////// BoundMode allows switching modes ///////////////////
		//////////////////////////////////////////////////////////////////////////                                                   
		#region BoundMode
		public bool BoundMode
		{
			get
			{
				return _boundMode;
			}
			set
			{
				// Turning bound mode off clears DataSource first, because a non-null DataSource
				// would keep the flag true.
				if (!value)
				{
					// Set _boundMode to false, but only if it 
					// has the potential to become true.
					DataSource = null;
				}

				// While a DataSource is still attached, a request to leave bound mode is ignored;
				// setting true with no source just shows the bound fields so a source can be
				// picked.
				if (DataSource == null)
				{
					_boundMode = value;
				}

				// Cause panel to re-render, to reflect any
				// changes in which items are shown.
				RefreshPanelContent();
			}
		}
		#endregion
		//////////////////////////////////////////////////////////////////////////
		///////////////////// DataSource ///////////////////
		//////////////////////////////////////////////////////////////////////////
		#region DataSource
		[AttributeProvider(typeof(IListSource))]
		public Object DataSource
		{
			get
			{
				return ((RichComboBox)Component).DataSource;
			}
			set
			{
				RichComboBox richComboBox = (RichComboBox)Component;
				IDesignerHost host =
				   (IDesignerHost)GetService(typeof(IDesignerHost));
				IComponentChangeService cs =
				   (IComponentChangeService)GetService(typeof(IComponentChangeService));

				// Without a host or change service the value is dropped, not assigned, because the
				// change could not be recorded for undo and serialization.
				if (host != null && cs != null)
				{
					using (DesignerTransaction tx =
								  host.CreateTransaction("DGV DataSource TX Name"))
					{
						PropertyDescriptor propDesc =
						  TypeDescriptor.GetProperties(richComboBox)["DataSource"];
						// Create a member change event. Notify that the
						// the Data source will be changed. Pass the previous
						// Data Source value.
						// Once the entire transaction is completed, 
						// notify that the data source has changed. Pass in 
						// the new Data Source value.
						// Complete the transaction.
						cs.OnComponentChanging(Component, propDesc);
						richComboBox.DataSource = value;
						// With no source, the member names would refer to fields that no longer
						// exist, so they are cleared inside the same transaction.
						if (value == null)
						{
							richComboBox.DisplayMember = "";
							richComboBox.ValueMember = "";
						}

						// Old and new values are passed as null, so listeners learn only which
						// property changed.
						cs.OnComponentChanged(Component, propDesc, null, null);
						tx.Commit();
						// Refresh the panel to reflect the added member.
						RefreshPanelContent();
					}
				}
			}
		}
		#endregion
		//////////////////////////////////////////////////////////////////////////
		///////////////////// DisplayMember ///////////////////
		//////////////////////////////////////////////////////////////////////////
		#region DisplayMember
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design",
				   typeof(System.Drawing.Design.UITypeEditor))]
		public String DisplayMember
		{
			get
			{
				return ((RichComboBox)Component).DisplayMember;
			}
			set
			{
				RichComboBox richComboBox = (RichComboBox)Component;
				// Get Designer Host
				IDesignerHost host =
				   (IDesignerHost)GetService(typeof(IDesignerHost));
				// Get Change Service
				IComponentChangeService cs =
				   (IComponentChangeService)GetService(typeof(IComponentChangeService));
				// Same rule as DataSource: no host or change service means no change at all.
				if (host != null && cs != null)
				{
					using (DesignerTransaction tx =
								  host.CreateTransaction("DGV DataSource TX Name"))
					{
						PropertyDescriptor propDesc =
						  TypeDescriptor.GetProperties(richComboBox)["DisplayMember"];
						// Create a member changed event. Use the current IComponent that
						// defines the dialog box. Specify the specific component's 
						// property that will be altered. Be sure that all of the 
						// actual changes be placed between calls to 
						// OnComponentChanging and OnComponentChanged.

						cs.OnComponentChanging(Component, propDesc);
						richComboBox.DisplayMember = value;
						cs.OnComponentChanged(Component, propDesc, null, null);
						tx.Commit();
					}
				}
			}
		}
		#endregion
		//////////////////////////////////////////////////////////////////////////
		///////////////////// valueMember ///////////////////
		//////////////////////////////////////////////////////////////////////////

		#region valueMember
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design",
				   typeof(System.Drawing.Design.UITypeEditor))]
		public String ValueMember
		{
			get
			{
				return ((RichComboBox)Component).ValueMember;
			}
			set
			{
				// Resolves the combo through _owner.Component, not Component; both come from the
				// same owner passed to the base constructor.
				RichComboBox richComboBox = (RichComboBox)_owner.Component;
				IDesignerHost host =
					 (IDesignerHost)GetService(typeof(IDesignerHost));
				IComponentChangeService cs =
					 (IComponentChangeService)GetService(typeof(IComponentChangeService));
				
				// Same rule as DataSource: no host or change service means no change at all.
				if (host != null && cs != null)
				{
					using (DesignerTransaction tx =
						 host.CreateTransaction("DGV DataSource TX Name"))
					{
						PropertyDescriptor propDesc =
						  TypeDescriptor.GetProperties(richComboBox)["ValueMember"];
						// Create a member changed event. Use the current IComponent that
						// defines the dialog box. Specify the specific component's 
						// property that will be altered. Be sure that all of the 
						// actual changes be placed between calls to 
						// OnComponentChanging and OnComponentChanged.

						cs.OnComponentChanging(Component, propDesc);
						richComboBox.ValueMember = value;
						cs.OnComponentChanged(Component, propDesc, null, null);
						tx.Commit();
					}
				}
			}
		}
		#endregion
		#endregion BoundMode

	}
}
