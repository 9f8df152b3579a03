using System;
using System.Windows.Forms.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    /// <summary>
    /// Collection editor for contextual tab collections. Both the item type and the single type
    /// offered for new entries are RibbonTabCntx.
    /// </summary>
    internal class RibbonTabCntxCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public RibbonTabCntxCollectionEditor( Type t )
            : base( t )
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof( RibbonTabCntx );
        }

        protected override Type[] CreateNewItemTypes()
        {
            // Only one type is listed, so the editor's add action creates a RibbonTabCntx directly
            // with no choice of type.
            return new Type[] { typeof( RibbonTabCntx ) };
        }
    }
}
