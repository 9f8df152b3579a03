/*
 * Design-time collection editor for a grid's columns. It attaches edited columns to the owning
 * grid and gives new columns the text "Column". When columns are committed, removed or destroyed,
 * it marks the grid's column sizes as changed and repaints.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// A type editor for LightGridColumnCollections
    /// </summary>
    internal class LightGridColumnCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Create a new instance of LightGridColumnCollectionEditor.
        /// </summary>
        public LightGridColumnCollectionEditor(Type type) : base(type) { }

        protected override object SetItems(object editValue, object[] value)
        {
            // editValue must be a column collection that already has a parent grid. Every edited
            // column gets that grid as Parent before the base editor stores the items.
            LightGrid light = ((LightGridColumnCollection)editValue).Parent;
            foreach (object o in value)
            {
                LightGridColumn column = (LightGridColumn)o;
                column.Parent = light;
            }
            light.InsertRow = null;
            light.IsColumnSizeChanged = true;
            light.Invalidate();
            return base.SetItems(editValue, value);
        }

        protected override bool CanRemoveInstance(object value)
        {
            // Marks the layout as changed, then leaves the actual decision to the base editor.
            LightGridColumn col = (LightGridColumn)value;
            LightGrid light = col.Parent;
            if (light != null)
            {
                light.IsColumnSizeChanged = true;
                light.Invalidate();
            }
            return base.CanRemoveInstance(value);
        }

        protected override object CreateInstance(Type itemType)
        {
            LightGridColumn column = (LightGridColumn)base.CreateInstance(itemType);
            // The default text a newly created column shows in the editor.
            column.Text = "Column";
            return column;
        }

        protected override void DestroyInstance(object instance)
        {
            if (instance is LightGridColumn)
            {
                if (((LightGridColumn)instance).Parent != null)
                {
                    ((LightGridColumn)instance).Parent.IsColumnSizeChanged = true;
                    ((LightGridColumn)instance).Parent.Invalidate();
                }
            }
            base.DestroyInstance(instance);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return base.EditValue(context, provider, value);
        }

    }
}
