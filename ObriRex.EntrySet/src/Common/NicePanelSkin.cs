/*
 * Maps skin targets to drawing resources. An abstract lookup declares one method per resource
 * kind, each keyed by its own target enum, and the blue implementation answers each method with a
 * switch or a test. Images come from the ImageStore singleton by name on every call, and colours
 * are built from RGB values. Fills come back as an Image, a TiledImage or a Color. Any target the
 * skin does not handle raises ArgumentException rather than returning null, so callers must only
 * ask for targets the active skin supports.
 */
using System;
using System.Drawing;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
    /// <summary>
    /// Looks up skin resources by target. An implementation throws ArgumentException for a target
    /// it does not supply.
    /// </summary>
    internal abstract class NicePanelSkin
    {
        internal abstract Image GetImage(ImageTarget target);
        internal abstract Color GetColor(ColorTarget target);
        internal abstract Frame GetFrame(FrameTarget target);
        /// <summary>
        /// Returns a fill description whose drawing depends on control state, unlike GetFill, which
        /// returns one fixed fill object.
        /// </summary>
        internal abstract StateDependentFill GetStateDependentFill(StateDependentFillTarget target);
        internal abstract object GetFill(FillTarget target);
    }

    /// <summary>
    /// Blue skin. Colours are fixed RGB values and images come from ImageStore by name.
    /// </summary>
    internal class BlueNicePanelSkin : NicePanelSkin
    {
        #region constructor

        /// <summary>
        /// The class keeps no fields, so each lookup result depends only on the target passed in.
        /// </summary>
        public BlueNicePanelSkin()
        {
        }

        #endregion

        internal override Image GetImage( ImageTarget target )
        {
            switch( target )
            {
                case ImageTarget.ResizingControlGrip:
                    // The grip uses the right-hand sizing image, while FillTarget.ResizingControl
                    // in GetFill tiles the centre image of the same family.
                    return ImageStore.Instance.GetImage( "sizingControl_Right" );

                case ImageTarget.HelpButton:
                    return ImageStore.Instance.GetImage("helpButton");

                // The four window-button glyphs share the "systemButtons_Img" prefix, and their
                // background comes separately from GetStateDependentFill's "systemButtons_Bg{0}"
                // pattern.
                case ImageTarget.MinimizeBtn:
                    return ImageStore.Instance.GetImage("systemButtons_ImgMinimize");

                case ImageTarget.MaximizeBtn:
                    return ImageStore.Instance.GetImage("systemButtons_ImgMaximize");

                case ImageTarget.RestoreBtn:
                    return ImageStore.Instance.GetImage("systemButtons_ImgRestore");

                case ImageTarget.CloseBtn:
                    return ImageStore.Instance.GetImage("systemButtons_ImgClose");

                // Any target not listed throws, so a new ImageTarget member needs a case here
                // before this skin can serve it.
                default:
                    throw new ArgumentException( "Unknown ButtonImageKind." );
            }
        }

        /// <summary>
        /// The three-argument Color.FromArgb sets alpha to 255, so every colour here is fully
        /// opaque.
        /// </summary>
        internal override Color GetColor( ColorTarget target )
        {
            switch( target )
            {
                case ColorTarget.FormFrame:
                    return Color.FromArgb( 59, 90, 130 );

                case ColorTarget.ForeColor:
                    return Color.FromArgb(29, 29, 130);

                // The two title bottom-edge colours differ. For example, Edge1 (176, 207, 247) is
                // darker than Edge2 (220, 232, 249) in every channel.
                case ColorTarget.FormTitleBottomEdge1:
                    return Color.FromArgb(176, 207, 247);

                case ColorTarget.FormTitleBottomEdge2:
                    return Color.FromArgb(220, 232, 249);

                case ColorTarget.FormTitleText:
                    return Color.FromArgb(121, 106, 184);

                // The hover and pushed frame colours are separate targets, so a caller must pick
                // the target that matches the button's current state.
                case ColorTarget.OfficeButtonFrameHov:
                    return Color.FromArgb( 215, 181, 100 );

                case ColorTarget.OfficeButtonFramePsh:
                    return Color.FromArgb( 142, 129, 101 );

                default:
                    // Any ColorTarget without a case, including one added later, ends here.
                    throw new ArgumentException( "Unknown LineTarget." );
            }
        }

        internal override Frame GetFrame( FrameTarget target )
        {
            // This skin supplies no frames, so every call throws.
            throw new ArgumentException("Unknown FrameTarget.");
        }

        internal override StateDependentFill GetStateDependentFill(StateDependentFillTarget target)
        {
            // Only SystemButtonFill is supplied, as a stretched StateDependentFill built from a
            // name pattern.
            if (target == StateDependentFillTarget.SystemButtonFill)
            {
                // The name pattern is passed unformatted, so its {0} placeholder is not filled in
                // by this method.
                return new StateDependentFill("systemButtons_Bg{0}", TilingStyle.Stretch);
            }
            else
            {
                throw new ArgumentException("Unknown StateDependentFillTarget.");
            }
        }

        /// <summary>
        /// The result is an Image, a TiledImage or a Color (FormBackground0). Callers must accept
        /// all three, which DrawUtils.DrawFillObject does by taking an object.
        /// </summary>
        internal override object GetFill(FillTarget target)
        {
            // Each case builds a new TiledImage or Color object, or fetches an image from
            // ImageStore, on every call. Nothing is cached in the skin.
            switch (target)
            {
                case FillTarget.ResizingControl:
                    // The image is tiled horizontally and stretched vertically.
                    return new TiledImage(ImageStore.Instance.GetImage("sizingControl_Center"),
                        TilingStyle.HTileVStretch);

                // The status bar pieces are returned as plain Image objects with no TiledImage
                // wrapper, unlike the resizing control and title background.
                case FillTarget.StatusBarDivider:
                    return ImageStore.Instance.GetImage("StatusBarDivider");

                case FillTarget.StatusBarHandler:
                    return ImageStore.Instance.GetImage("StatusBarHandler");

                case FillTarget.StatusBarLeft:
                    return ImageStore.Instance.GetImage("StatusBarLeft");

                case FillTarget.StatusBarRight:
                    return ImageStore.Instance.GetImage("StatusBarRight");

                // The title background uses the same horizontal-tile, vertical-stretch style as
                // the resizing control fill.
                case FillTarget.FormTitleBg:
                    return new TiledImage(ImageStore.Instance.GetImage("formTitle_titleBg"),
                        TilingStyle.HTileVStretch);

                // The hover and pushed office button backgrounds are separate images, requested by
                // separate targets just like their frame colours in GetColor.
                case FillTarget.OfficeButtonBgHov:
                    return ImageStore.Instance.GetImage("offButtonBgHover");

                case FillTarget.OfficeButtonBgPsh:
                    return ImageStore.Instance.GetImage("offButtonBgPushed");

                // This is the only fill returned as a Color. DrawUtils.DrawFillObject must
                // therefore handle a Color as well as images.
                case FillTarget.FormBackground0:
                    return Color.FromArgb(191, 219, 255);

                // Backgrounds 1 to 7 come in a and b variants, and each loads an image whose name
                // equals the enum member. For example, FormBackground3b loads "FormBackground3b".
                case FillTarget.FormBackground1a:
                    return ImageStore.Instance.GetImage("FormBackground1a");

                case FillTarget.FormBackground1b:
                    return ImageStore.Instance.GetImage("FormBackground1b");

                case FillTarget.FormBackground2a:
                    return ImageStore.Instance.GetImage("FormBackground2a");

                case FillTarget.FormBackground2b:
                    return ImageStore.Instance.GetImage("FormBackground2b");

                case FillTarget.FormBackground3a:
                    return ImageStore.Instance.GetImage("FormBackground3a");

                case FillTarget.FormBackground3b:
                    return ImageStore.Instance.GetImage("FormBackground3b");

                case FillTarget.FormBackground4a:
                    return ImageStore.Instance.GetImage("FormBackground4a");

                case FillTarget.FormBackground4b:
                    return ImageStore.Instance.GetImage("FormBackground4b");

                case FillTarget.FormBackground5a:
                    return ImageStore.Instance.GetImage("FormBackground5a");

                case FillTarget.FormBackground5b:
                    return ImageStore.Instance.GetImage("FormBackground5b");

                case FillTarget.FormBackground6a:
                    return ImageStore.Instance.GetImage("FormBackground6a");

                case FillTarget.FormBackground6b:
                    return ImageStore.Instance.GetImage("FormBackground6b");

                case FillTarget.FormBackground7a:
                    return ImageStore.Instance.GetImage("FormBackground7a");

                case FillTarget.FormBackground7b:
                    return ImageStore.Instance.GetImage("FormBackground7b");

                default:
                    // A FillTarget member with no case above, such as one added to the enum later,
                    // throws here until a case is written for it.
                    throw new ArgumentException("Unknown FillTarget.");
            }
        }
    }
}
