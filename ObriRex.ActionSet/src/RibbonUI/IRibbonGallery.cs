/*
 * Gallery contract: the selected and hovered items are settable, each with a change event,
 * alongside a read-only button size and item collection.
 */
using System;
using ObriRex.ActionSet.RibbonUI.Collections;
using System.Drawing;

namespace ObriRex.ActionSet.RibbonUI
{
    public interface IRibbonGallery
    {
        event EventHandler SelectionChanged;
        event EventHandler HoveredChanged;

        RibbonGalleryItem SelectedItem { get; set; }
        RibbonGalleryItem HoveredItem { get; set; }

        Size ButtonSize { get; }

        RibbonGalleryItemCollection Items { get;}
    }
}
