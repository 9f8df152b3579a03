/*
 * Gives the ribbon's main-menu system button its own look: the background fills and text color
 * come from the shared VisualManager, and the button reports that animation is not allowed.
 */
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Windows
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class MenuSystemButton : RibbonButton
    {
        internal override Background RetrieveBackground()
        {
            object fill = VisualManager.Instance.GetFill(
                FillTarget.RibbonMenuSystemButtonBg);
            object hover = VisualManager.Instance.GetFill(
                FillTarget.SelectedMenuItem);
            // The first state uses the system-button fill, and the other two states share the
            // selected-menu-item fill, so they look the same.
            FillObjectBackground background = new FillObjectBackground(
                fill, hover, hover);
            return background;
        }

        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            // This is set after the base reload, so the main-menu text color replaces any color
            // that the base reload applied.
            this.ForeColor = VisualManager.Instance.GetColor(
                ColorTarget.RibbonMainMenuText);
        }

        protected override bool AllowAnimation
        {
            get
            {
                return false;
            }
        }
    }
}
