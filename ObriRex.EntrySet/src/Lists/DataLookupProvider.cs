using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Defines the type that is used to define where the lists take their content from.
    /// </summary>
    /// <remarks>
    /// Create a new component of this type and put it on a form with a list control. 
    /// If you choose an item of the list from the Smart Tag, it sets itself as the <see cref="P:EntrySet::ObriRex.EntrySet.Lists.ItemsList.DataLookupProvider"/> property of the list.
    /// </remarks>
    [Serializable()]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Designer(typeof(ObriRex.EntrySet.Lists.Design.DataLookupProviderDesigner))]
    [ToolboxBitmap(typeof(DataLookupProvider), "Toolbox_EntrySet.bmp")]
    internal class DataLookupProvider : Component
    {
        // Variables
        private Control m_HostingForm = null;
        private IDbConnection m_Connection = null;
        private DataLookupProviderItemCollection m_Items;
        internal IReferenceService ReferenceService;

        /// <summary>
        /// Creates an instance of the <see cref="DataLookupProvider"/> type.
        /// </summary>
        public DataLookupProvider()
        {
            m_Items = new DataLookupProviderItemCollection();
            // Items added later are linked back to this provider through this handler, so it must
            // be attached before any item goes in.
            m_Items.CollectionModified += new EventHandler(OnCollectionModified);
        }

        private void OnCollectionModified(object sender, EventArgs e)
        {
            // The sender is cast straight to the collection type, so the event must only be raised
            // by a DataLookupProviderItemCollection.
            foreach (DataLookupProviderItem dataLookupProviderItem in (DataLookupProviderItemCollection)sender)
            {
                // Every item is relinked on each change, not just the new one, so all items carry
                // this provider and its current reference service.
                dataLookupProviderItem.ReferenceService = this.ReferenceService;
                dataLookupProviderItem.SetDataLookupProvider(this);
            }
        }

        /// <summary>
        /// Gets or sets the connection of the lookup provider.
        /// </summary>
        [Description("Gets or sets the connection of the lookup provider."), Category("Data")]
        public IDbConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }

        /// <summary>
        /// Gets the items of the lookup provider.
        /// </summary>
        [Description("Gets or sets the items of the lookup provider."), Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataLookupProviderItemCollection Items
        {
            get { return m_Items; }
        }

        /// <summary>
        /// Gets or sets the hosting form.
        /// </summary>
        [Browsable(false)]
        public Control HostingForm
        {
            get
            {
                // The form is looked up only in design mode and only once; after that the cached
                // value is returned.
                if (m_HostingForm == null && this.DesignMode)
                {
                    IDesignerHost designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if (designerHost != null)
                    {
                        // The root component is the form being designed; when it is not a Control
                        // the cache stays null and the lookup repeats.
                        m_HostingForm = designerHost.RootComponent as Control;
                    }
                }
                return m_HostingForm;
            }
            set
            {
                // At run time the form may be set once and set again to the same value; assigning
                // a different form throws.
                if (!this.DesignMode && m_HostingForm != null && m_HostingForm != value)
                {
                    throw new InvalidOperationException("Can't set HostingForm at run time.");
                }
                m_HostingForm = value;
            }
        }
    }
}
