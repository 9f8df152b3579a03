/*
 * Design-time collection editor that offers RibbonTab as the only item type, both for the
 * collection's element type and for each new item the editing dialog creates.
 */
using System;
using ObriRex.ActionSet.RibbonUI;
using System.Windows.Forms;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    internal class RibbonTabCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public RibbonTabCollectionEditor(Type t)
            : base(t)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof (RibbonTab);
        }

        protected override Type[] CreateNewItemTypes()
        {
            return new[] {typeof (RibbonTab)};
        }

        protected virtual bool TopLevel
        {
            get { return true; }
        }
    }
}
