/*
 * Maps a gallery type, or its name, to an image from the shared ImageStore; the private
 * constructor means it is used only through its static methods.
 */
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI
{
    class RibbonGroupPanelGallery
    {
        // hide constructor
        private RibbonGroupPanelGallery()
        {
        }

        public static System.Drawing.Image GetRibbonGalleryImage(RibbonGroupPanelGalleryType img)
        {
            return ImageStore.Instance.GetRibbonGalleryImage(img.ToString());
        }

        internal static System.Drawing.Image GetRibbonGalleryImage(string img)
        {
            // The name "None" yields null without asking the store; any other name is passed on
            // unchanged.
            if (img == "None")
                return null;
            return ImageStore.Instance.GetRibbonGalleryImage(img);
        }
    }
}
