/*
 * Designer for RibbonButton that shows animated hover feedback on the design surface and adds a
 * designer verb opening the shared clip art editor dialog. When the dialog returns OK, the chosen
 * image is written to the button's Image property.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using ObriRex.ActionSet.Common;
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    class RibbonButtonDesigner: ControlDesignerWithEvents
    {
        private DesignerVerb m_ImageGallery;

        public RibbonButtonDesigner()
        {
            // One verb instance is created per designer so Verbs can test whether it is already in
            // the collection.
            m_ImageGallery = new DesignerVerb("Office Clip Art Gallery", new EventHandler(OnImageGallery));
        }

        private void SetImage(Image im)
        {
            // Sets Image through the component's property descriptor, the path the designer uses
            // for property changes, and then assigns it directly as well.
            TypeDescriptor.GetProperties(Control)["Image"].SetValue(Control, im);
            ((RibbonButton)Control).Image = im;
        }

        private void OnImageGallery(object sender, EventArgs e)
        {
            try
            {
                // Uses the shared dialog instance; anything but OK leaves the image unchanged.
                RibbonImageEditorForm dlg = RibbonImageEditorForm.Instance;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                SetImage(dlg.Value);
                System.GC.Collect();
            }
            catch (Exception)
            {
            }            
            finally
            {
                // Runs after success, cancel or a caught exception, so the cursor always returns
                // to the default arrow.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        protected override void OnMouseEnter()
        {
            base.OnMouseEnter();
            Button.SetState(ControlState.Hovered, true);
        }

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();
            Button.SetState(ControlState.Default, true);
        }

        protected RibbonButton Button
        {
            get
            {
                return (RibbonButton)Control;
            }
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection ret = base.Verbs;
                // The Contains check keeps repeated reads of Verbs from adding the gallery verb
                // more than once.
                if (!ret.Contains(m_ImageGallery))
                    ret.Add(m_ImageGallery);

                return ret;
            }
        }
    }
}
