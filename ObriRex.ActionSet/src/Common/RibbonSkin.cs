/*
 * Declares the abstract lookups a ribbon skin supplies: subclasses map each target value to an
 * image, color, frame or fill.
 */
using ObriRex.ActionSet.RibbonUI.Elements;
using System.Drawing;
namespace ObriRex.ActionSet.Common
{
    internal abstract class RibbonSkin
    {
        public abstract Image GetImage(ImageTarget target);
        public abstract Color GetColor(ColorTarget target);
        public abstract Frame GetFrame(FrameTarget target);
        public abstract StateDependentFill GetStateDependentFill(StateDependentFillTarget target);
        /// <summary>
        /// Typed as object, so callers must cast the result.
        /// </summary>
        public abstract object GetFill(FillTarget target);

        public RibbonSkin()
        {
        }
    }
}
