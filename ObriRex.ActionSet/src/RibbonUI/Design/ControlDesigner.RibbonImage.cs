/*
 * Gives the RibbonImageButton hover feedback on the design surface: entering the control with the
 * pointer sets the animated Hovered state and leaving restores Default. Initialize and Dispose
 * only forward to the base designer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using ObriRex.ActionSet;
using ObriRex.ActionSet.Collections;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Design;
using ObriRex.ActionSet.Navigators;
using System.Drawing.Design;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    #region RibbonImageButtonDesigner
    class RibbonImageButtonDesigner : ControlDesignerWithEvents
    {
        public RibbonImageButtonDesigner()
        {
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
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

        protected RibbonImageButton Button
        {
            get
            {
                // Casts the designed control, so this designer works only on a RibbonImageButton;
                // any other control throws InvalidCastException here.
                return (RibbonImageButton)Control;
            }
        }
    }
    #endregion
}
