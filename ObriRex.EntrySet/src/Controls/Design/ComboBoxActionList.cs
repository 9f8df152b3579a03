/*
 * Supplies the smart-tag panel for a ComboBox in the Windows Forms designer. The panel switches
 * between a bound layout, which offers data source, display member and value member, and an
 * unbound layout, which offers the items editor; _boundMode records which layout applies. Each
 * property setter changes the ComboBox inside a designer transaction and raises component-change
 * notifications so the designer records the edit. The DataSource and BoundMode setters ask the
 * action UI service to rebuild the panel so that its layout follows the new state.
 */
#region Using directives

using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Common.Design;

#endregion

namespace ObriRex.EntrySet.Controls.Design
{
    [ComplexBindingProperties("DataSource", "DataMember")]
    public class ComboBoxActionList : System.ComponentModel.Design.DesignerActionList
    {
        /// <summary>
        /// True while the panel should show the data-binding items; it starts true when the
        /// ComboBox already has a DataSource.
        /// </summary>
        private bool _boundMode;
        /// <summary>
        /// The designer that created this list; its Component is the ComboBox, and it is the
        /// context for the items editor.
        /// </summary>
        private ControlDesigner _owner;

        // DesignerActionUIService provides access to a number of convenience methods that help us refresh the panel with exact matching 
        // content based on the backing control.
        private DesignerActionUIService uiService;

        public ComboBoxActionList(ControlDesigner owner)
            : base(owner.Component)
        {
            _owner = owner;

            ComboBox cb = (ComboBox)Component;
            if (cb.DataSource != null)
            {
                _boundMode = true;
            }

            // This can be null when the host has no such service; RefreshPanelContent checks for
            // that.
            uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            var items = new DesignerActionItemCollection();
            // The BoundMode toggle is listed in both layouts so the user can switch between them.
            items.Add(new DesignerActionPropertyItem("BoundMode", "Use databound items"));

            ComboBox combo = Component as ComboBox;
            // A DataSource assigned elsewhere, such as in the property grid, also switches the
            // panel to bound mode, and the flag stays true after that.
            if (_boundMode || (combo != null && combo.DataSource != null))
            {
                _boundMode = true;

                items.Add(new DesignerActionHeaderItem("Data Binding Mode", "DataBound"));
                items.Add(new DesignerActionPropertyItem("DataSource", "Data Source", "DataBound"));
                items.Add(new DesignerActionPropertyItem("DisplayMember", "Display Member", "DataBound"));
                items.Add(new DesignerActionPropertyItem("ValueMember", "Value Member", "DataBound"));
                return items;
            }

            items.Add(new DesignerActionHeaderItem("Unbound Mode", "Unbound"));
            // The final true argument also lists this item as a designer verb.
            items.Add(new DesignerActionMethodItem(this, "InvokeItemsDialog", "Edit items...", "Unbound", true));

            return items;
        }


        public void InvokeItemsDialog()
        {
            // Opens the type editor for the ComboBox's Items property through the owning designer.
            EditorServiceContext.EditValue(_owner, Component, "Items");
        }
        // this action list will call the about dialog
        public void About()
        {
            // Show the dialog…
            AboutForm af = new AboutForm();
            af.ShowDialog();
        }

        private void RefreshPanelContent()
        {
            // remember that the backing component is contained in the Component property
            // of the DesignerActionList
            if (uiService != null)
                uiService.Refresh(_owner.Component);
        }

        public bool BoundMode
        {
            get { return _boundMode; }
            set
            {
                // Turning bound mode off first clears the data source, which also empties
                // DisplayMember and ValueMember.
                if (!value)
                {
                    this.DataSource = null;
                }
                // The flag changes only when no data source remains. If the clear above could not
                // be applied because there is no designer host or change service, turning the mode
                // off leaves the panel in bound mode.
                if (DataSource == null)
                {
                    _boundMode = value;
                }
                // Rebuilding the panel makes the designer call GetSortedActionItems again with the
                // new flag.
                RefreshPanelContent();
            }
        }


        /// <summary>
        /// Takes the attributes of IListSource so the property grid offers its data source picker
        /// for this property.
        /// </summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return ((ComboBox)Component).DataSource; }
            set
            {
                ComboBox combo = (ComboBox)Component;

                IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                IComponentChangeService changeService= GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                PropertyDescriptor propDesc = TypeDescriptor.GetProperties(combo)["DataSource"];
                if (host != null && changeService != null)
                {
                    using (DesignerTransaction tx = host.CreateTransaction("DGV DataSource TX Name"))
                    {
                        // OnComponentChanging must come before the assignment and
                        // OnComponentChanged after it, so the designer's undo and serialization
                        // see both the old and the new value.
                        changeService.OnComponentChanging(Component, propDesc);
                        combo.DataSource = value;
                        // Clearing the source also resets both member names to empty strings, so
                        // no member name is left referring to the removed source.
                        if (value == null)
                        {
                            combo.DisplayMember = "";
                            combo.ValueMember = "";
                        }
                        changeService.OnComponentChanged(Component, propDesc, null, null);
                        tx.Commit();

                        // The panel is refreshed after the commit so the bound or unbound layout
                        // matches the new source.
                        RefreshPanelContent();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the designer's data member picker to choose a field of the current data source.
        /// </summary>
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        public string DisplayMember
        {
            get { return ((ComboBox)Component).DisplayMember; }
            set
            {
                ComboBox combo = (ComboBox)Component;

                IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                PropertyDescriptor propDesc = TypeDescriptor.GetProperties(combo)["DisplayMember"];
                if (host != null && changeService != null)
                {
                    using (DesignerTransaction tx = host.CreateTransaction("DGV DataSource TX Name"))
                    {
                        changeService.OnComponentChanging(Component, propDesc);
                        combo.DisplayMember = value;
                        changeService.OnComponentChanged(Component, propDesc, null, null);
                        // Unlike DataSource, this setter does not refresh the panel; the layout
                        // depends only on whether a data source is set.
                        tx.Commit();
                    }
                }
            }
        }

        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        public string ValueMember
        {
            get { return ((ComboBox)Component).ValueMember; }
            set
            {
                // _owner.Component is the same object as Component, because the base list was
                // constructed from it.
                ComboBox combo = (ComboBox)_owner.Component;

                IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                PropertyDescriptor propDesc = TypeDescriptor.GetProperties(combo)["ValueMember"];
                if (host != null && changeService != null)
                {
                    using (DesignerTransaction tx = host.CreateTransaction("DGV DataSource TX Name"))
                    {
                        changeService.OnComponentChanging(Component, propDesc);
                        combo.ValueMember = value;
                        changeService.OnComponentChanged(Component, propDesc, null, null);
                        tx.Commit();
                    }
                }
            }
        }

    }
}
