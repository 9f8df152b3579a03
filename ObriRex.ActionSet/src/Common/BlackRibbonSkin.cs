/*
 * Maps each requested UI target to a concrete look for a gray-and-dark ribbon skin: images pulled
 * from ImageStore (some passed through DrawUtils.ToGrayScale, DrawUtils.BlueToGray or
 * DrawUtils.RotateImage), opaque RGB colors, and fill or frame descriptors built on the spot. Each
 * of the five overrides is a single switch on its own target enum and throws ArgumentException for
 * any value it does not list. No state is kept between calls, so every call fetches images and
 * constructs descriptors again. The overrides also read each other: GetImage calls itself for the
 * rotated navigator arrows, and GetStateDependentFill and GetFill call GetColor for the navigator
 * frame color.
 */
using System;
using System.Drawing;

using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Common
{
    /// <summary>
    /// Declares no fields, so the five overrides below are the only place this skin's appearance is
    /// defined; being internal, it can only be created from inside this assembly.
    /// </summary>
    internal class BlackRibbonSkin : RibbonSkin
    {
        /// <summary>
        /// Nothing to set up here, because every lookup builds its result when asked.
        /// </summary>
        public BlackRibbonSkin() : base() { }

        /// <summary>
        /// Most cases return the stored image as it is. The remaining cases pass it through one
        /// DrawUtils call (ToGrayScale or BlueToGray), or rotate another case's result. Which key
        /// and which conversion a target gets is fixed per case, and the image is fetched from
        /// ImageStore.Instance on every call.
        /// </summary>
        public override Image GetImage(ImageTarget target)
        {
            switch (target)
            {
                case ImageTarget.NavigatorDefaultIconLarge:
                    return ImageStore.Instance.GetImage("NavigatorsDefaultIcon_32");
                case ImageTarget.NavigatorGroupDefaultIconLarge:
                    return ImageStore.Instance.GetImage("NavigatorGroupDefaultIconLarge");
                case ImageTarget.NavigatorDefaultIconSmall:
                    return ImageStore.Instance.GetImage("NavigatorsDefaultIcon_16");
                // Only the plain filter bar goes through BlueToGray; the Selected and Hover
                // variants come back unconverted, so editing one of these three cases does not
                // affect the others.
                case ImageTarget.AccessNavigatorFilterBarSelected:
                    return ImageStore.Instance.GetImage("AccessNavigator_FilterBar_Selected");
                case ImageTarget.AccessNavigatorFilterBarHover:
                    return ImageStore.Instance.GetImage("AccessNavigator_FilterBar_Hover");
                case ImageTarget.AccessNavigatorFilterBar:
                    return DrawUtils.BlueToGray(ImageStore.Instance.GetImage("AccessNavigator_FilterBar"));
                // These arrows, grips and launcher images are wrapped in DrawUtils.ToGrayScale
                // here, so a caller asking for the same store key directly would not get this
                // conversion.
                case ImageTarget.GalleryDown:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("arrowDown"));
                case ImageTarget.GalleryDropDown:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("arrowDropDown"));
                case ImageTarget.GalleryUp:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("arrowUp"));
                case ImageTarget.MenuButtonDropDown:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("dropdownMarkImg"));
                case ImageTarget.ResizingControlGrip:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("sizingControl_Right"));
                case ImageTarget.RibbonBarDialogLauncher:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("dlgLauncherImg"));
                case ImageTarget.RibbonPageLeft:
                    return ImageStore.Instance.GetImage("arrowLeft");
                case ImageTarget.RibbonPageRight:
                    return ImageStore.Instance.GetImage("arrowRight");
                case ImageTarget.ScrollBarDown:
                    return ImageStore.Instance.GetImage("vScrollDownImage");
                case ImageTarget.ScrollBarLeft:
                    return ImageStore.Instance.GetImage("hScrollLeftImage");
                case ImageTarget.ScrollBarRight:
                    return ImageStore.Instance.GetImage("hScrollRightImage");
                case ImageTarget.ScrollBarUp:
                    return ImageStore.Instance.GetImage("vScrollUpImage");
                // The title-bar, system-button and main-menu keys carry a "#B#" prefix and get no
                // DrawUtils call in this method; whatever the prefix selects is decided by
                // ImageStore when it resolves the key.
                case ImageTarget.FastPanelRightEdge:
                    return ImageStore.Instance.GetImage("#B#formTitle_fastPanelRight");
                case ImageTarget.FastPanelInaRightEdge:
                    return ImageStore.Instance.GetImage("#B#formTitleIna_fastPanelRight");
                case ImageTarget.HelpButton:
                    return ImageStore.Instance.GetImage("#B#helpButton");
                case ImageTarget.MinimizeBtn:
                    return ImageStore.Instance.GetImage("#B#systemButtons_ImgMinimize");
                case ImageTarget.MaximizeBtn:
                    return ImageStore.Instance.GetImage("#B#systemButtons_ImgMaximize");
                case ImageTarget.RestoreBtn:
                    return ImageStore.Instance.GetImage("#B#systemButtons_ImgRestore");
                case ImageTarget.CloseBtn:
                    return ImageStore.Instance.GetImage("#B#systemButtons_ImgClose");
                case ImageTarget.IconCircle:
                    return ImageStore.Instance.GetImage("#B#iconCircle");
                case ImageTarget.IconCircleHover:
                    return ImageStore.Instance.GetImage("#B#iconCircleHover");
                case ImageTarget.RibbonMainMenuSubitemsMark:
                    return ImageStore.Instance.GetImage("#B#ribbonMainMenu_SubitemsMark");
                case ImageTarget.RibbonMainMenuOptionsBtn:
                    return ImageStore.Instance.GetImage("#B#ribbonMainMenu_OptionsImg");
                case ImageTarget.RibbonMainMenuExitBtn:
                    return ImageStore.Instance.GetImage("#B#ribbonMainMenu_CloseImg");

                case ImageTarget.AccessNavigatorExpandArrow:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("accessNav_expandArrow"));
                case ImageTarget.AccessNavigatorCollapseArrow:
                    return DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("accessNav_collapseArrow"));
                case ImageTarget.AccessTabControlCloseBtn:
                    return ImageStore.Instance.GetImage("accessTabControlButtons_Close");
                case ImageTarget.AccessTabControlLeftBtn:
                    return ImageStore.Instance.GetImage("accessTabControlButtons_Left");
                case ImageTarget.AccessTabControlRightBtn:
                    return ImageStore.Instance.GetImage("accessTabControlButtons_Right");
                // No DrawUtils call is made for these two arrows; the "#Blue2Gray#" prefix is part
                // of the key handed to ImageStore, which decides what it means.
                case ImageTarget.SimpleUpArrow:
                    return ImageStore.Instance.GetImage("#Blue2Gray#arrowUp");
                case ImageTarget.SimpleDownArrow:
                    return ImageStore.Instance.GetImage("#Blue2Gray#arrowDown");
                // The minimize and restore arrows reuse the collapse arrow by calling GetImage
                // recursively. For example, asking for NavigatorMinimizeArrow grayscales
                // "accessNav_collapseArrow" via the AccessNavigatorCollapseArrow case and then
                // rotates it with false. The restore arrow differs only by passing true. The
                // recursion ends because the collapse case does not recurse, and any change to
                // that case changes both rotated arrows.
                case ImageTarget.NavigatorMinimizeArrow:
                    return DrawUtils.RotateImage(GetImage(ImageTarget.AccessNavigatorCollapseArrow), false);
                case ImageTarget.NavigatorRestoreArrow:
                    return DrawUtils.RotateImage(GetImage(ImageTarget.AccessNavigatorCollapseArrow), true);
                // Any ImageTarget value without a case, including one added to the enum later,
                // reaches this throw, so a new target needs its own case here before a caller can
                // request it.
                default:
                    throw new ArgumentException("Unknown ButtonImageKind.");
            }
        }

        /// <summary>
        /// Every color is a constant built by the three-argument Color.FromArgb, which yields full
        /// alpha, or is a named system color. For example, FormFrame is the opaque dark gray
        /// 47,47,47. Several targets share White or Black, but each is a separate case, so
        /// recoloring one target leaves the others as they are.
        /// </summary>
        public override Color GetColor(ColorTarget target)
        {
            switch (target)
            {
                case ColorTarget.NavigatorMenuSection:
                    return Color.FromArgb(210, 210, 235);
                case ColorTarget.GalleryFrame:
                    return Color.FromArgb(172, 172, 172);
                case ColorTarget.ButtonGroupFrame:
                    return Color.FromArgb(179, 188, 191);
                case ColorTarget.GroupedButtonEdge:
                    return Color.FromArgb(151, 159, 163);
                case ColorTarget.OfficeButtonFrameHov:
                    return Color.FromArgb(200, 178, 128);
                case ColorTarget.OfficeButtonFramePsh:
                    return Color.FromArgb(139, 118, 84);
                case ColorTarget.ComboBoxFrame:
                    return Color.FromArgb(137, 137, 137);
                case ColorTarget.RibbonBarFrameDark:
                    return Color.FromArgb(143, 144, 147);
                case ColorTarget.RibbonBarFrameLightDef:
                    return Color.FromArgb(231, 233, 235);
                case ColorTarget.RibbonBarFrameLightHov:
                    return Color.White;
                case ColorTarget.RibbonPageFrame:
                    return Color.FromArgb(190, 190, 190);
                case ColorTarget.FormFrame:
                    return Color.FromArgb(47, 47, 47);
                case ColorTarget.ForeColor:
                    return Color.White;
                case ColorTarget.ControlForeColor:
                    return Color.FromArgb(37, 37, 37);
                case ColorTarget.FormTitleBottomEdge1:
                    return Color.FromArgb(74, 74, 74);
                case ColorTarget.FormTitleBottomEdge2:
                    return Color.FromArgb(65, 65, 65);
                case ColorTarget.FormTitleText:
                    return Color.FromArgb(139, 209, 227);
                case ColorTarget.RibbonMainMenuSeparator:
                    return Color.FromArgb(197, 197, 197);
                case ColorTarget.RibbonMainMenuSeparatorLight:
                    return Color.FromArgb(245, 245, 245);
                case ColorTarget.RibbonMainMenuText:
                    return Color.Black;
                case ColorTarget.RibbonBarTitleText:
                    return Color.White;
                case ColorTarget.RibbonPageButtonActiveText:
                    return Color.Black;
                case ColorTarget.RibbonPageButtonInactiveText:
                    return Color.White;
                // This value is also read by GetStateDependentFill for the access navigator band
                // frame and by GetFill for the navigator title frame, so changing it recolors
                // those frames too.
                case ColorTarget.NavigatorControlFrame:
                    return Color.FromArgb(147, 147, 147);
                case ColorTarget.OutlookNavigatorBandInactiveText:
                    return Color.FromArgb(77, 77, 77);
                case ColorTarget.OutlookNavigatorBandActiveText:
                    return Color.Black;
                case ColorTarget.AccessNavigatorBandText:
                    return Color.FromArgb(66, 66, 66);
                // Holds the same 191,191,191 as FormBackground0 in GetFill, but the two are
                // separate literals; keeping them matched means editing both.
                case ColorTarget.UsualBackground:
                    return Color.FromArgb(191, 191, 191);
                // Unlisted ColorTarget values throw here, so a new color target needs a case
                // before it can be used.
                default:
                    throw new ArgumentException("Unknown LineTarget.");
            }
        }

        /// <summary>
        /// Knows a single target and returns a new ImageFrame on each call; any other FrameTarget
        /// throws.
        /// </summary>
        public override Frame GetFrame(FrameTarget target)
        {
            switch (target)
            {
                case FrameTarget.RibbonMainMenuFrame:
                    return new ImageFrame("#B#ribbonMainMenu", false);
                default:
                    throw new ArgumentException("Unknown FrameTarget.");
            }
        }

        /// <summary>
        /// Each call creates a new StateDependentFill and registers one entry per ControlState
        /// value or OR-combined flag set. Entries can be a tiled image, a gradient with a frame, a
        /// solid color, a color with a LineFrame, null, or an entry already added. Some targets
        /// instead use the constructor that takes a name pattern and tiling style. The set of
        /// states differs by target; for example, several fills add no Selected entry at all.
        /// </summary>
        public override StateDependentFill GetStateDependentFill(StateDependentFillTarget target)
        {
            switch (target)
            {
                // Six entries, all images converted with BlueToGray and tiled with HTileVStretch.
                // Default and Hovered use the inactive images and Selected uses
                // "outlookNav_BandActDef". Pushed, Hovered|Selected and Pushed|Selected all load
                // "outlookNav_BandActHov", each through its own store fetch and conversion.
                case StateDependentFillTarget.OutlookNavigatorBand:
                    StateDependentFill OutlookNavigatorBand = new StateDependentFill();
                    OutlookNavigatorBand.AddState(ControlState.Default, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("outlookNav_BandInaDef")), TilingStyle.HTileVStretch);
                    OutlookNavigatorBand.AddState(ControlState.Hovered, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("outlookNav_BandInaHov")), TilingStyle.HTileVStretch);
                    OutlookNavigatorBand.AddState(ControlState.Pushed, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("outlookNav_BandActHov")), TilingStyle.HTileVStretch);
                    OutlookNavigatorBand.AddState(ControlState.Selected, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("outlookNav_BandActDef")), TilingStyle.HTileVStretch);
                    OutlookNavigatorBand.AddState(ControlState.Hovered | ControlState.Selected, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("outlookNav_BandActHov")), TilingStyle.HTileVStretch);
                    OutlookNavigatorBand.AddState(ControlState.Pushed | ControlState.Selected, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("outlookNav_BandActHov")), TilingStyle.HTileVStretch);
                    return OutlookNavigatorBand;
                case StateDependentFillTarget.AccessNavigatorBand:
                    StateDependentFill AccessNavigatorBand = new StateDependentFill();
                    // Default is a symmetric three-stop horizontal gradient, 232 to 238 and back
                    // to 232, and Hovered brightens it to 239, 255, 239. The frame leaves its
                    // first and third color arrays null. It uses the navigator frame color plus
                    // White in the second array and a single 209 gray in the fourth.
                    AccessNavigatorBand.AddState(ControlState.Default,
                        new MulticolorGradientBrushDescriptor(
                             new Color[] { Color.FromArgb(232, 232, 232), Color.FromArgb(238, 238, 238), Color.FromArgb(232, 232, 232) },
                             System.Drawing.Drawing2D.LinearGradientMode.Horizontal),
                             new MulticolorFrame(null, new Color[] { GetColor(ColorTarget.NavigatorControlFrame), Color.White }, null, new Color[] { Color.FromArgb(209, 209, 209) }));
                    AccessNavigatorBand.AddState(ControlState.Hovered,
                        new MulticolorGradientBrushDescriptor(
                             new Color[] { Color.FromArgb(239, 239, 239), Color.FromArgb(255, 255, 255), Color.FromArgb(239, 239, 239) },
                             System.Drawing.Drawing2D.LinearGradientMode.Horizontal),
                             new MulticolorFrame(null, new Color[] { GetColor(ColorTarget.NavigatorControlFrame), Color.White }, null, new Color[] { Color.FromArgb(209, 209, 209) }));
                    // Reads the Hovered entry back through the indexer, so Pushed looks the same
                    // as Hovered. This line depends on the Hovered AddState running first; placing
                    // it above that call would ask for a state that has not been added yet.
                    AccessNavigatorBand.AddState(ControlState.Pushed, AccessNavigatorBand[ControlState.Hovered]);
                    return AccessNavigatorBand;
                // Matches AccessNavigatorBand in every gradient and in its Pushed reuse. The only
                // difference is the frame's second color array, which holds just White without the
                // navigator frame color.
                case StateDependentFillTarget.AccessNavigatorBandFirst:
                    StateDependentFill AccessNavigatorBandFirst = new StateDependentFill();
                    AccessNavigatorBandFirst.AddState(ControlState.Default,
                        new MulticolorGradientBrushDescriptor(
                             new Color[] { Color.FromArgb(232, 232, 232), Color.FromArgb(238, 238, 238), Color.FromArgb(232, 232, 232) },
                             System.Drawing.Drawing2D.LinearGradientMode.Horizontal),
                             new MulticolorFrame(null, new Color[] { Color.White }, null, new Color[] { Color.FromArgb(209, 209, 209) }));
                    AccessNavigatorBandFirst.AddState(ControlState.Hovered,
                        new MulticolorGradientBrushDescriptor(
                             new Color[] { Color.FromArgb(239, 239, 239), Color.FromArgb(255, 255, 255), Color.FromArgb(239, 239, 239) },
                             System.Drawing.Drawing2D.LinearGradientMode.Horizontal),
                             new MulticolorFrame(null, new Color[] { Color.White }, null, new Color[] { Color.FromArgb(209, 209, 209) }));
                    AccessNavigatorBandFirst.AddState(ControlState.Pushed, AccessNavigatorBandFirst[ControlState.Hovered]);
                    return AccessNavigatorBandFirst;
                // Default gets null, while Hovered and Pushed get solid colors: pale yellow
                // 255,231,162 and orange 255,171,63. No Selected entry is added.
                case StateDependentFillTarget.AccessNavigatorItem:
                    StateDependentFill AccessNavigatorItem = new StateDependentFill();
                    AccessNavigatorItem.AddState(ControlState.Default, null);
                    AccessNavigatorItem.AddState(ControlState.Hovered, Color.FromArgb(255, 231, 162));
                    AccessNavigatorItem.AddState(ControlState.Pushed, Color.FromArgb(255, 171, 63));
                    return AccessNavigatorItem;
                // Both active states use two-stop vertical gradients: Hovered runs from near-white
                // 255,255,220 to 248,193,94, and Pushed from deeper orange 233,132,14 to
                // 247,217,122. All four frame arrays hold the same single color 76,83,92.
                case StateDependentFillTarget.AccessNavigatorCommandItem:
                    StateDependentFill AccessNavigatorCommandItem = new StateDependentFill();
                    AccessNavigatorCommandItem.AddState(ControlState.Default, null);
                    AccessNavigatorCommandItem.AddState(ControlState.Hovered,
                        new MulticolorGradientBrushDescriptor(
                             new Color[] { Color.FromArgb(255, 255, 220), Color.FromArgb(248, 193, 94) },
                             System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                             new MulticolorFrame(new Color[] { Color.FromArgb(76, 83, 92) }, new Color[] { Color.FromArgb(76, 83, 92) }, new Color[] { Color.FromArgb(76, 83, 92) }, new Color[] { Color.FromArgb(76, 83, 92) }));
                    AccessNavigatorCommandItem.AddState(ControlState.Pushed,
                        new MulticolorGradientBrushDescriptor(
                             new Color[] { Color.FromArgb(233, 132, 14), Color.FromArgb(247, 217, 122) },
                             System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                             new MulticolorFrame(new Color[] { Color.FromArgb(76, 83, 92) }, new Color[] { Color.FromArgb(76, 83, 92) }, new Color[] { Color.FromArgb(76, 83, 92) }, new Color[] { Color.FromArgb(76, 83, 92) }));
                    return AccessNavigatorCommandItem;
                // Only Default goes through BlueToGray, and it has no gradient. The Hovered and
                // Pushed tiled images are unconverted and drawn together with a gradient. These
                // gradients repeat the literal colors used by NavigatorTitleBtn and
                // AccessNavigatorFilter; since they are not shared, restyling one target means
                // editing each copy.
                case StateDependentFillTarget.AccessNavigatorTitle:
                    StateDependentFill AccessNavigatorTitle = new StateDependentFill();
                    AccessNavigatorTitle.AddState(ControlState.Default,
                        new TiledImage(DrawUtils.BlueToGray(ImageStore.Instance.GetImage("accessNavTitleImg_Def")),TilingStyle.Right, new Padding(0,0,6,0)));
                    AccessNavigatorTitle.AddState(ControlState.Hovered,
                        new GradientBrushDescriptor(Color.FromArgb(255, 211, 87), Color.FromArgb(255, 233, 155), System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                        new TiledImage(ImageStore.Instance.GetImage("accessNavTitleImg_Hov"), TilingStyle.Right, new Padding(0,0,6,0)));
                    AccessNavigatorTitle.AddState(ControlState.Pushed,
                        new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                        new TiledImage(ImageStore.Instance.GetImage("accessNavTitleImg_Psh"), TilingStyle.Right, new Padding(0, 0, 6, 0)));
                    return AccessNavigatorTitle;
                // Hovered and Pushed get identical gradients built as two separate descriptor
                // instances, so changing one does not change the other.
                case StateDependentFillTarget.AccessNavigatorFilter:
                    StateDependentFill AccessNavigatorFilter = new StateDependentFill();
                    AccessNavigatorFilter.AddState(ControlState.Default, null);
                    AccessNavigatorFilter.AddState(ControlState.Hovered,
                        new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), System.Drawing.Drawing2D.LinearGradientMode.Vertical));
                    AccessNavigatorFilter.AddState(ControlState.Pushed,
                        new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), System.Drawing.Drawing2D.LinearGradientMode.Vertical));
                    return AccessNavigatorFilter;
                // Hover and selection images are registered with Stretch tiling and a uniform
                // Padding of 1 on every side; Default is null.
                case StateDependentFillTarget.AccessNavigatorItemSimple:
                    StateDependentFill AccessNavigatorItemSimple = new StateDependentFill();
                    AccessNavigatorItemSimple.AddState(ControlState.Default, null);
                    AccessNavigatorItemSimple.AddState(ControlState.Hovered, new TiledImage(ImageStore.Instance.GetImage("SimpleNavigator_Hover"), TilingStyle.Stretch, new Padding(1, 1, 1, 1)));
                    AccessNavigatorItemSimple.AddState(ControlState.Pushed, new TiledImage(ImageStore.Instance.GetImage("SimpleNavigator_Selected"), TilingStyle.Stretch, new Padding(1, 1, 1, 1)));
                    return AccessNavigatorItemSimple;
                // Six entries built from four converted images. Pushed reuses the Hovered entry,
                // and Pushed|Selected reuses the Hovered|Selected entry, so each reuse must stay
                // below the AddState it reads.
                case StateDependentFillTarget.AccessTabButton:
                    StateDependentFill AccessTabButton = new StateDependentFill();
                    AccessTabButton.AddState(ControlState.Default, new ImageFrame("#Blue2Gray#accessTabControlInaDef", true));
                    AccessTabButton.AddState(ControlState.Hovered, new ImageFrame("#Blue2Gray#accessTabControlInaHov", true));
                    AccessTabButton.AddState(ControlState.Pushed, AccessTabButton[ControlState.Hovered]);
                    AccessTabButton.AddState(ControlState.Selected, new ImageFrame("#Blue2Gray#accessTabControlActDef", true));
                    AccessTabButton.AddState(ControlState.Hovered | ControlState.Selected, new ImageFrame("#Blue2Gray#accessTabControlActHov", true));
                    AccessTabButton.AddState(ControlState.Pushed | ControlState.Selected, AccessTabButton[ControlState.Hovered | ControlState.Selected]);
                    return AccessTabButton;
                // Only Hovered carries a LineFrame border, 255,189,105, in addition to its fill
                // color. Pushed is a bare color and Default is null.
                case StateDependentFillTarget.AccessTabContainerControlBtn:
                    StateDependentFill AccessTabContainerControlBtn = new StateDependentFill();
                    AccessTabContainerControlBtn.AddState(ControlState.Default, null);
                    AccessTabContainerControlBtn.AddState(ControlState.Hovered, Color.FromArgb(255, 231, 162), new LineFrame(Color.FromArgb(255, 189, 105)));
                    AccessTabContainerControlBtn.AddState(ControlState.Pushed, Color.FromArgb(251, 140, 60));
                    return AccessTabContainerControlBtn;
                case StateDependentFillTarget.NavigatorTitleBtn:
                    StateDependentFill NavigatorTitleBtn = new StateDependentFill();
                    NavigatorTitleBtn.AddState(ControlState.Default, null);
                    NavigatorTitleBtn.AddState(ControlState.Hovered, new GradientBrushDescriptor(Color.FromArgb(255, 211, 87), Color.FromArgb(255, 233, 155), System.Drawing.Drawing2D.LinearGradientMode.Vertical));
                    NavigatorTitleBtn.AddState(ControlState.Pushed, new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), System.Drawing.Drawing2D.LinearGradientMode.Vertical));
                    return NavigatorTitleBtn;
                // Unlike the other navigator fills, Default here is a solid 228,228,228 rather
                // than null, so the header is painted in every registered state.
                case StateDependentFillTarget.NavigatorMinimizedHeaderBg:
                    StateDependentFill NavigatorMinimizedHeaderBg = new StateDependentFill();
                    NavigatorMinimizedHeaderBg.AddState(ControlState.Default, Color.FromArgb(228, 228, 228));
                    NavigatorMinimizedHeaderBg.AddState(ControlState.Hovered, Color.FromArgb(255, 233, 155));
                    NavigatorMinimizedHeaderBg.AddState(ControlState.Pushed, Color.FromArgb(255, 171, 63));
                    return NavigatorMinimizedHeaderBg;
                // Combines the pattern constructor with explicit states. Default wraps a
                // ToGrayScale image in its own TiledImage, while Hovered, Selected and
                // Hovered|Selected pass BlueToGray images with a separate tiling style. No Pushed
                // entry is added.
                case StateDependentFillTarget.GroupedButtonFill:
                    StateDependentFill GroupedButtonFill = new StateDependentFill("groupedButtons{0}_Center", TilingStyle.HTileVStretch);
                    GroupedButtonFill.AddState(ControlState.Default, new TiledImage(DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("groupedButtonsInaDef_Center")), TilingStyle.HTileVStretch));
                    GroupedButtonFill.AddState(ControlState.Hovered, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("groupedButtonsInaHov_Center")), TilingStyle.HTileVStretch);
                    GroupedButtonFill.AddState(ControlState.Selected, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("groupedButtonsActDef_Center")), TilingStyle.HTileVStretch);
                    GroupedButtonFill.AddState(ControlState.Hovered | ControlState.Selected, DrawUtils.BlueToGray(ImageStore.Instance.GetImage("groupedButtonsActHov_Center")), TilingStyle.HTileVStretch);
                    return GroupedButtonFill;
                // These three targets call no AddState. Their content comes entirely from the name
                // and tiling style handed to the constructor; the combo box and system button
                // names contain a {0} placeholder and the gallery name has none.
                case StateDependentFillTarget.GalleryControlButton:
                    StateDependentFill GalleryControlButton = new StateDependentFill("#B#galleryControlBtn", TilingStyle.Stretch);
                    return GalleryControlButton;
                case StateDependentFillTarget.ComboBoxDropDownButton:
                    StateDependentFill ComboBoxDropDownButton = new StateDependentFill("comboBox{0}_DropDownBtn", TilingStyle.Stretch);
                    return ComboBoxDropDownButton;
                case StateDependentFillTarget.SystemButtonFill:
                    StateDependentFill SystemButtonFill = new StateDependentFill("#B#systemButtons_Bg{0}", TilingStyle.Stretch);
                    return SystemButtonFill;
                // Only two states are registered. Default is a vertical gradient from 182,184,184
                // to 159,160,160, and Hovered runs from 175,176,176 down to the darker
                // 109,110,110.
                case StateDependentFillTarget.RibbonBarTitle:
                    StateDependentFill RibbonBarTitle = new StateDependentFill();
                    RibbonBarTitle.AddState(ControlState.Default, new GradientBrushDescriptor(Color.FromArgb(182, 184, 184), Color.FromArgb(159, 160, 160), System.Drawing.Drawing2D.LinearGradientMode.Vertical));
                    RibbonBarTitle.AddState(ControlState.Hovered, new GradientBrushDescriptor(Color.FromArgb(175, 176, 176), Color.FromArgb(109, 110, 110), System.Drawing.Drawing2D.LinearGradientMode.Vertical));
                    return RibbonBarTitle;
                // Unlisted StateDependentFillTarget values throw, so each new target needs a case
                // that builds its fill.
                default:
                    throw new ArgumentException("Unknown StateDependentFillTarget.");
            }
        }

        /// <summary>
        /// Returns object because the result can be a Color, an Image, an ImageFrame, a TiledImage,
        /// a RoundRectFill or an object[] of several of these. A caller has to inspect the runtime
        /// type, and a case that changes its result type can break callers that expect the old one.
        /// Constructed results are new on every call.
        /// </summary>
        public override object GetFill(FillTarget target)
        {
            switch (target)
            {
                // Eight scroll-bar pieces, one per orientation, arrow or thumb, and default or
                // hover state, each a new ImageFrame constructed with true.
                case FillTarget.HScrollBarArrowDef:
                    return new ImageFrame("hScrollDef_Arrow", true);
                case FillTarget.HScrollBarArrowHov:
                    return new ImageFrame("hScrollHov_Arrow", true);
                case FillTarget.HScrollBarThumbDef:
                    return new ImageFrame("hScrollDef_Thumb", true);
                case FillTarget.HScrollBarThumbHov:
                    return new ImageFrame("hScrollHov_Thumb", true);
                case FillTarget.VScrollBarArrowDef:
                    return new ImageFrame("vScrollDef_Arrow", true);
                case FillTarget.VScrollBarArrowHov:
                    return new ImageFrame("vScrollHov_Arrow", true);
                case FillTarget.VScrollBarThumbDef:
                    return new ImageFrame("vScrollDef_Thumb", true);
                case FillTarget.VScrollBarThumbHov:
                    return new ImageFrame("vScrollHov_Thumb", true);
                // FormBackground0 is a solid Color, while 1a through 7b are images from the store,
                // so code reading the form background targets must handle both types.
                case FillTarget.FormBackground0:
                    return Color.FromArgb(191, 191, 191);
                case FillTarget.FormBackground1a:
                    return ImageStore.Instance.GetImage("#B#FormBackground1a");
                case FillTarget.FormBackground1b:
                    return ImageStore.Instance.GetImage("#B#FormBackground1b");
                case FillTarget.FormBackground2a:
                    return ImageStore.Instance.GetImage("#B#FormBackground2a");
                case FillTarget.FormBackground2b:
                    return ImageStore.Instance.GetImage("#B#FormBackground2b");
                case FillTarget.FormBackground3a:
                    return ImageStore.Instance.GetImage("#B#FormBackground3a");
                case FillTarget.FormBackground3b:
                    return ImageStore.Instance.GetImage("#B#FormBackground3b");
                case FillTarget.FormBackground4a:
                    return ImageStore.Instance.GetImage("#B#FormBackground4a");
                case FillTarget.FormBackground4b:
                    return ImageStore.Instance.GetImage("#B#FormBackground4b");
                case FillTarget.FormBackground5a:
                    return ImageStore.Instance.GetImage("#B#FormBackground5a");
                case FillTarget.FormBackground5b:
                    return ImageStore.Instance.GetImage("#B#FormBackground5b");
                case FillTarget.FormBackground6a:
                    return ImageStore.Instance.GetImage("#B#FormBackground6a");
                case FillTarget.FormBackground6b:
                    return ImageStore.Instance.GetImage("#B#FormBackground6b");
                case FillTarget.FormBackground7a:
                    return ImageStore.Instance.GetImage("#B#FormBackground7a");
                case FillTarget.FormBackground7b:
                    return ImageStore.Instance.GetImage("#B#FormBackground7b");
                case FillTarget.RibbonFormButtonBar:
                    return ImageStore.Instance.GetImage("#B#RibbonFormButtonBar");
                case FillTarget.RibbonFormResizeHandler:
                    return ImageStore.Instance.GetImage("#B#RibbonFormResizeHandler");
                case FillTarget.GalleryBackgroundHovered:
                    return Color.FromArgb(247, 247, 247);
                // Returns a two-element array: a vertical gradient from 168,167,191 to
                // 119,118,151, then a grip image converted with BlueToGray and tiled with Center.
                // The element order is part of the result.
                case FillTarget.OutlookNavigatorResizer:
                    return new object[] { 
                        new GradientBrushDescriptor(Color.FromArgb(168, 167, 191), Color.FromArgb(119, 118, 151), System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                        new TiledImage(DrawUtils.BlueToGray(ImageStore.Instance.GetImage("outlookNav_ResizingGrip")), TilingStyle.Center)};
                case FillTarget.ResizingControl:
                    return new TiledImage(DrawUtils.ToGrayScale(ImageStore.Instance.GetImage("sizingControl_Center")), TilingStyle.HTileVStretch);
                case FillTarget.OfficeButtonBgPsh:
                    return ImageStore.Instance.GetImage("offButtonBgPushed");
                case FillTarget.OfficeButtonBgHov:
                    return ImageStore.Instance.GetImage("offButtonBgHover");
                case FillTarget.ComboBoxBackgroundDef:
                    return Color.FromArgb(232, 232, 232);
                case FillTarget.RibbonBarTitleBackground:
                    return Color.FromArgb(122, 123, 123);
                case FillTarget.RibbonPageBackground:
                    return new ImageFrame("#B#tabPageFrm",true);
                case FillTarget.RibbonControlBackground:
                    return Color.FromArgb(83, 83, 83);
                case FillTarget.StatusBarDivider:
                    return ImageStore.Instance.GetImage("#B#StatusBarDivider");
                case FillTarget.StatusBarHandler:
                    return ImageStore.Instance.GetImage("#B#StatusBarHandler");
                case FillTarget.StatusBarLeft:
                    return ImageStore.Instance.GetImage("#B#StatusBarLeft");
                case FillTarget.StatusBarRight:
                    return ImageStore.Instance.GetImage("#B#StatusBarRight");
                case FillTarget.ScreenTipDef_Bg:
                    return ImageStore.Instance.GetImage("#B#screenTipDef_Bg");
                // Active default is a gradient followed by an image frame. Active hover repeats
                // both and adds a highlight frame whose gradient uses the four-argument FromArgb,
                // with alpha first. Its alpha goes from 170 to 230, about 67% to 90% opacity, over
                // the color 254,209,94. Inactive hover is a plain image plus a frame, and no
                // inactive default case exists in this switch.
                case FillTarget.TabButtonBgActDef:
                    return new object[] {
                        new GradientBrushDescriptor(Color.FromArgb(238, 239, 239), Color.FromArgb(214, 217, 223), System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                        new ImageFrame("#B#tabButtonFrmActDef", false)};
                case FillTarget.TabButtonBgActHov:
                    return new object[] {
                        new GradientBrushDescriptor(Color.FromArgb(238, 239, 239), Color.FromArgb(214, 217, 223), System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                        new ImageFrame("#B#tabButtonFrmActDef", false),
                        new TabButtonHighlightFrame(new GradientBrushDescriptor(Color.FromArgb(170, 254, 209, 94), Color.FromArgb(230, 254, 209, 94), System.Drawing.Drawing2D.LinearGradientMode.Vertical)) };
                case FillTarget.TabButtonBgInaHov:
                    return new object[] {
                        ImageStore.Instance.GetImage("#B#tabButtonBgInaHov"),
                        new ImageFrame("#B#tabButtonFrmInaHov", false) };
                case FillTarget.FormTitleBg:
                    return new TiledImage(ImageStore.Instance.GetImage("#B#formTitle_titleBg"), TilingStyle.HTileVStretch);
                case FillTarget.FastPanelBg:
                    return new TiledImage(ImageStore.Instance.GetImage("#B#formTitle_fastPanelBg"), TilingStyle.HTileVStretch);
                case FillTarget.FormTitleInaBg:
                    return new TiledImage(ImageStore.Instance.GetImage("#B#formTitleIna_titleBg"), TilingStyle.HTileVStretch);
                case FillTarget.FastPanelInaBg:
                    return new TiledImage(ImageStore.Instance.GetImage("#B#formTitleIna_fastPanelBg"), TilingStyle.HTileVStretch);
                case FillTarget.RibbonMainMenuBg:
                    return Color.FromArgb(250, 250, 250);
                // The main menu's selected item and system button share one shape: a RoundRectFill
                // with 1 and a two-element array of a tiled image followed by a LineFrame. Only
                // the image key and the border color differ.
                case FillTarget.SelectedMenuItem:
                    return new RoundRectFill(1, new object[] {
                        new TiledImage(ImageStore.Instance.GetImage("#B#ribbonMainMenu_ActiveItemBg"),TilingStyle.HTileVStretch),
                        new LineFrame(Color.FromArgb(221, 207, 155)) });
                case FillTarget.RibbonMenuRecentFilesBg:
                    return Color.FromArgb(233, 234, 238);
                case FillTarget.RibbonSubmenuTitleBg:
                    return Color.FromArgb(235, 235, 235);
                case FillTarget.RibbonMenuSystemButtonBg:
                    return new RoundRectFill(1, new object[] {
                        new TiledImage(ImageStore.Instance.GetImage("#B#ribbonMainMenu_SystemButtonBg"), TilingStyle.HTileVStretch),
                        new LineFrame(Color.FromArgb(67, 66, 65)) });
                // The fourth frame array takes its color from
                // GetColor(ColorTarget.NavigatorControlFrame), so the title edge follows that
                // color. The first two arrays are White and the third is null.
                case FillTarget.NavigatorTitleBg:
                    return new object[] {
                        new GradientBrushDescriptor(Color.FromArgb(246, 247, 248), Color.FromArgb(219, 224, 231), System.Drawing.Drawing2D.LinearGradientMode.Vertical),
                        new MulticolorFrame(new Color[] { Color.White }, new Color[] { Color.White }, null, new Color[] { GetColor(ColorTarget.NavigatorControlFrame) }) };
                case FillTarget.AccessMDIControlBg:
                    return Color.FromArgb(170, 170, 170);
                case FillTarget.OutlookNavigatorPopupBackground:
                    return Color.FromArgb(239, 239, 239);
                // Unlisted FillTarget values throw ArgumentException, so a caller asking for a
                // target added to the enum later gets the exception until a case is added here.
                default:
                    throw new ArgumentException("Unknown FillTarget.");
            }
        }
    }
}
