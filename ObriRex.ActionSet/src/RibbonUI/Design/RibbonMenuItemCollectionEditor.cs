/*
 * Design-time collection editors for ribbon menu items. The base editor treats every item as
 * RibbonMenuItemBase and offers only RibbonMenuItem for new entries. The derived editor overrides
 * TopLevel to true, which switches the offered types to top-level items and separators.
 */
using System;
using System.ComponentModel.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    internal class RibbonMenuItemCollectionEditor : CollectionEditor
    {
        public RibbonMenuItemCollectionEditor(Type t)
            : base(t)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(ObriRex.ActionSet.Items.RibbonMenuItemBase);
        }

        protected override Type[] CreateNewItemTypes()
        {
            // TopLevel is false in this class, so only the derived editor gets the two-type list.
            if (TopLevel)
            {
                return new Type[]{
                    typeof(ObriRex.ActionSet.Items.RibbonMenuTopLevelItem),
                    typeof(ObriRex.ActionSet.Items.RibbonMenuSeparator)
                };
            }

            return new Type[]{
                    typeof(ObriRex.ActionSet.Items.RibbonMenuItem)
                };
        }

        protected virtual bool TopLevel
        {
            get { return false; }
        }
    }

    internal class RibbonMenuTopLevelItemCollectionEditor : RibbonMenuItemCollectionEditor
    {
        public RibbonMenuTopLevelItemCollectionEditor(Type t)
            : base(t)
        {
        }

        protected override bool TopLevel
        {
            get { return true; }
        }
    }
}
