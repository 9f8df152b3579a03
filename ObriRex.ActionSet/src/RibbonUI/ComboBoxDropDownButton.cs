/*
 * Drop-down button of a RibbonComboBox, drawn with the combo drop-down state background. While its
 * parent is in design mode, it ignores focus, passes mouse presses to the parent's selection and
 * keeps the default cursor. It expects its parent to be a RibbonComboBox, since any other non-null
 * parent makes the casts throw.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    class ComboBoxDropDownButton : RibbonButton
    {
        internal override Elements.Background RetrieveBackground()
        {
            return new ObriRex.ActionSet.RibbonUI.Elements.StateDependentBackground(StateDependentFillTarget.ComboBoxDropDownButton);
        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            // A disabled button always paints face 4, whatever face was requested.
            if (!Enabled) faceIndex = 4;
            base.OnPaintFace(e, faceIndex);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            if (Parent != null && ((RibbonComboBox)Parent).IsDesignMode)
                return;
            base.OnGotFocus(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Parent != null && ((RibbonComboBox)Parent).IsDesignMode)
            {
                ((RibbonComboBox)Parent).SelectDesignMode();
                return;
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Parent != null && ((RibbonComboBox)Parent).IsDesignMode)
            {
                if (Cursor.Current != Cursors.Default)
                    Cursor.Current = Cursors.Default;
                return;
            }
            base.OnMouseMove(e);
        }
    }
}
