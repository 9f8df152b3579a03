/*
 * Draws a preview of the image that an image index refers to. PaintValue finds the owning
 * PictureList from the edited object, which is either an item or the list itself. It reads the
 * list's ImageList and draws the image at that index, scaled to the given bounds. A negative
 * index, an out-of-range index or a missing list draws nothing.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Provides an image preview editor for image indexes of the PictureList control
    /// </summary>
    internal class PictureListImageIndexEditor : UITypeEditor
    {
        /// <summary>
        /// Overrides <see cref="UITypeEditor"/>
        /// </summary>
        /// <param name="context">see base class</param>
        /// <returns>see base class</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Overrides <see cref="UITypeEditor"/>
        /// </summary>
        /// <param name="pe">see base class</param>
        public override void PaintValue(PaintValueEventArgs pe)
        {
            Image img = null;
            // The value is cast directly, so the edited property must hold an int; a null value or
            // any other type throws here.
            int val = (int)pe.Value;


            ImageList list = null;
            PictureList myControl = null;
            if (pe.Context.Instance is PictureListItem)
            {
                myControl = ((PictureListItem)pe.Context.Instance).Parent;
            }
            else if (pe.Context.Instance is PictureList)
            {
                myControl = (PictureList)pe.Context.Instance;
            }

            if (myControl != null && val >= 0)
            {
                PropertyDescriptorCollection propColl = TypeDescriptor.GetProperties(myControl);
                PropertyDescriptor propDesc;
                // ImageList is found by name among the control's property descriptors; if there is
                // no such property, list stays null and nothing is drawn.
                if ((propDesc = propColl.Find("ImageList", false)) != null)
                {
                    list = (ImageList)propDesc.GetValue(myControl);
                }
                if (list != null)
                {
                    // This keeps the index in range: with 3 images, index 2 is drawn and index 3
                    // draws nothing.
                    if (list.Images.Count > val)
                    {
                        img = list.Images[val];
                    }
                }
            }

            if (val >= 0 && img != null)
            {
                pe.Graphics.DrawImage(img, pe.Bounds);
            }
        }
    }
}
