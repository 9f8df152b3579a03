/*
 * Supplies the blue look of the ribbon controls: each override takes a target enum value and
 * answers with the matching resource. That resource is an image fetched by key from the shared
 * ImageStore.Instance, a fixed RGB color, a frame, a fill whose look changes with control state,
 * or a loosely typed fill object. The class keeps no fields, so every call looks images up again
 * and builds new descriptor objects, and nothing is cached here. A few results come from other
 * members: GetImage rotates one of its own images, and the fill methods take the navigator frame
 * color from GetColor. Each switch throws ArgumentException for a target it does not list, so a
 * new enum member needs a case in the matching method.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Common
{
    /// <summary>
    /// Concrete skin whose overrides each hold one switch from target to resource, reached by
    /// callers through the RibbonSkin base type. Every value here is a literal or an ImageStore
    /// key, so restyling means editing these cases.
    /// </summary>
    internal class BlueRibbonSkin : RibbonSkin
    {
        /// <summary>
        /// Nothing to set up: the skin holds no state, so the empty constructor is enough and any
        /// two instances answer alike.
        /// </summary>
        public BlueRibbonSkin()
        {
        }

        /// <summary>
        /// Resolves an image target to a bitmap by passing a fixed key to
        /// ImageStore.Instance.GetImage; two targets instead rotate the access navigator collapse
        /// arrow. Whatever the store answers for a key is passed straight back, with no check here.
        /// </summary>
        public override Image GetImage(ImageTarget target)
        {
            Image image;

            // Each case assigns image and breaks, so the single return at the end serves every
            // branch; only the default path leaves by throwing.
            switch (target)
            {
                // The gallery down arrow uses the same "arrowDown" key as SimpleDownArrow further
                // on, so replacing that resource changes both targets at once.
                case ImageTarget.GalleryDown:
                    image = ImageStore.Instance.GetImage("arrowDown");
                    break;
                case ImageTarget.GalleryDropDown:
                    image = ImageStore.Instance.GetImage("arrowDropDown");
                    break;
                // Shares the "arrowUp" key with SimpleUpArrow below, so the two targets cannot
                // differ without a new key.
                case ImageTarget.GalleryUp:
                    image = ImageStore.Instance.GetImage("arrowUp");
                    break;
                case ImageTarget.NavigatorGroupDefaultIconLarge:
                    image = ImageStore.Instance.GetImage("NavigatorGroupDefaultIconLarge");
                    break;
                // Large and small navigator icons are separate resources with the _32 and _16
                // suffixes rather than one image scaled here.
                case ImageTarget.NavigatorDefaultIconLarge:
                    image = ImageStore.Instance.GetImage("NavigatorsDefaultIcon_32");
                    break;
                case ImageTarget.NavigatorDefaultIconSmall:
                    image = ImageStore.Instance.GetImage("NavigatorsDefaultIcon_16");
                    break;
                // The filter bar has three keys for its plain, hover and selected looks; the
                // caller picks the target, since this method never looks at control state.
                case ImageTarget.AccessNavigatorFilterBar:
                    image = ImageStore.Instance.GetImage("AccessNavigator_FilterBar");
                    break;
                case ImageTarget.AccessNavigatorFilterBarHover:
                    image = ImageStore.Instance.GetImage("AccessNavigator_FilterBar_Hover");
                    break;
                case ImageTarget.AccessNavigatorFilterBarSelected:
                    image = ImageStore.Instance.GetImage("AccessNavigator_FilterBar_Selected");
                    break;
                case ImageTarget.MenuButtonDropDown:
                    image = ImageStore.Instance.GetImage("dropdownMarkImg");
                    break;
                // The sizing grip's right-hand piece comes from this key, while the centre tile of
                // the same control is the ResizingControl case in GetFill.
                case ImageTarget.ResizingControlGrip:
                    image = ImageStore.Instance.GetImage("sizingControl_Right");
                    break;
                case ImageTarget.RibbonBarDialogLauncher:
                    image = ImageStore.Instance.GetImage("dlgLauncherImg");
                    break;
                // The ribbon page left and right arrows use the plain "arrowLeft" and "arrowRight"
                // keys, kept apart from the scroll bar arrow keys below.
                case ImageTarget.RibbonPageLeft:
                    image = ImageStore.Instance.GetImage("arrowLeft");
                    break;
                case ImageTarget.RibbonPageRight:
                    image = ImageStore.Instance.GetImage("arrowRight");
                    break;
                // The four scroll bar arrow glyphs are single images here; the arrow and thumb
                // backgrounds behind them are ImageFrame objects built in GetFill.
                case ImageTarget.ScrollBarDown:
                    image = ImageStore.Instance.GetImage("vScrollDownImage");
                    break;
                case ImageTarget.ScrollBarLeft:
                    image = ImageStore.Instance.GetImage("hScrollLeftImage");
                    break;
                case ImageTarget.ScrollBarRight:
                    image = ImageStore.Instance.GetImage("hScrollRightImage");
                    break;
                case ImageTarget.ScrollBarUp:
                    image = ImageStore.Instance.GetImage("vScrollUpImage");
                    break;
                case ImageTarget.FastPanelRightEdge:
                    image = ImageStore.Instance.GetImage("formTitle_fastPanelRight");
                    break;
                case ImageTarget.FastPanelInaRightEdge:
                    image = ImageStore.Instance.GetImage("formTitleIna_fastPanelRight");
                    break;
                case ImageTarget.HelpButton:
                    image = ImageStore.Instance.GetImage("helpButton");
                    break;
                // Each caption button has its own systemButtons_Img key; the button background
                // comes from the SystemButtonFill state fill in GetStateDependentFill.
                case ImageTarget.MinimizeBtn:
                    image = ImageStore.Instance.GetImage("systemButtons_ImgMinimize");
                    break;
                case ImageTarget.MaximizeBtn:
                    image = ImageStore.Instance.GetImage("systemButtons_ImgMaximize");
                    break;
                case ImageTarget.RestoreBtn:
                    image = ImageStore.Instance.GetImage("systemButtons_ImgRestore");
                    break;
                case ImageTarget.CloseBtn:
                    image = ImageStore.Instance.GetImage("systemButtons_ImgClose");
                    break;
                case ImageTarget.IconCircle:
                    image = ImageStore.Instance.GetImage("iconCircle");
                    break;
                case ImageTarget.IconCircleHover:
                    image = ImageStore.Instance.GetImage("iconCircleHover");
                    break;
                // The main menu glyphs here sit alongside the "ribbonMainMenu" frame from GetFrame
                // and the menu fills in GetFill.
                case ImageTarget.RibbonMainMenuSubitemsMark:
                    image = ImageStore.Instance.GetImage("ribbonMainMenu_SubitemsMark");
                    break;
                case ImageTarget.RibbonMainMenuOptionsBtn:
                    image = ImageStore.Instance.GetImage("ribbonMainMenu_OptionsImg");
                    break;
                case ImageTarget.RibbonMainMenuExitBtn:
                    image = ImageStore.Instance.GetImage("ribbonMainMenu_CloseImg");
                    break;
                // The collapse arrow is also the source image for the two navigator arrows built
                // by rotation at the end of this switch, so swapping it changes three targets.
                case ImageTarget.AccessNavigatorExpandArrow:
                    image = ImageStore.Instance.GetImage("accessNav_expandArrow");
                    break;
                case ImageTarget.AccessNavigatorCollapseArrow:
                    image = ImageStore.Instance.GetImage("accessNav_collapseArrow");
                    break;
                case ImageTarget.AccessTabControlCloseBtn:
                    image = ImageStore.Instance.GetImage("accessTabControlButtons_Close");
                    break;
                case ImageTarget.AccessTabControlLeftBtn:
                    image = ImageStore.Instance.GetImage("accessTabControlButtons_Left");
                    break;
                case ImageTarget.AccessTabControlRightBtn:
                    image = ImageStore.Instance.GetImage("accessTabControlButtons_Right");
                    break;
                // SimpleUpArrow and SimpleDownArrow reuse the gallery arrow keys and have no
                // resources of their own.
                case ImageTarget.SimpleUpArrow:
                    image = ImageStore.Instance.GetImage("arrowUp");
                    break;
                case ImageTarget.SimpleDownArrow:
                    image = ImageStore.Instance.GetImage("arrowDown");
                    break;
                // Derived rather than stored. The recursive call lands on the
                // AccessNavigatorCollapseArrow case, which reads "accessNav_collapseArrow" from
                // the store, and DrawUtils.RotateImage then turns that image with false as its
                // flag. The recursion is one level deep, because that case never recurses again.
                case ImageTarget.NavigatorMinimizeArrow:
                    image = DrawUtils.RotateImage(GetImage(ImageTarget.AccessNavigatorCollapseArrow), false);
                    break;
                // Same source image as the minimize arrow, but RotateImage gets true, so the two
                // arrows differ only by that flag.
                case ImageTarget.NavigatorRestoreArrow:
                    image = DrawUtils.RotateImage(GetImage(ImageTarget.AccessNavigatorCollapseArrow), true);
                    break;
                // Any target not listed, including a value added to ImageTarget later, ends here
                // with ArgumentException rather than a null image.
                default:
                    throw new ArgumentException("Unknown ButtonImageKind.");
            }
            return image;
        }

        /// <summary>
        /// Maps a color target to a fixed opaque color built from red, green and blue components,
        /// or to a named Color constant; no value is computed from another.
        /// </summary>
        public override Color GetColor(ColorTarget target)
        {
            Color c;

            switch (target)
            {
                case ColorTarget.NavigatorMenuSection:
                    c = Color.FromArgb(175, 210, 255);
                    break;

                case ColorTarget.GalleryFrame:
                    c = Color.FromArgb(185, 208, 237);
                    break;

                case ColorTarget.ButtonGroupFrame:
                    c = Color.FromArgb(190, 212, 237);
                    break;

                case ColorTarget.GroupedButtonEdge:
                    c = Color.FromArgb(148, 178, 217);
                    break;

                // The office button frame has separate hover and pushed colors, (215, 181, 100)
                // and (142, 129, 101). The method knows nothing of state, so the caller picks the
                // target for the state it draws.
                case ColorTarget.OfficeButtonFrameHov:
                    c = Color.FromArgb(215, 181, 100);
                    break;

                case ColorTarget.OfficeButtonFramePsh:
                    c = Color.FromArgb(142, 129, 101);
                    break;

                case ColorTarget.ComboBoxFrame:
                    c = Color.FromArgb(171, 193, 222);
                    break;

                case ColorTarget.RibbonBarFrameDark:
                    c = Color.FromArgb(145, 184, 217);
                    break;

                // The light ribbon bar frame is (234, 241, 249) by default and pure white when
                // hovered, again as two separate targets.
                case ColorTarget.RibbonBarFrameLightDef:
                    c = Color.FromArgb(234, 241, 249);
                    break;

                case ColorTarget.RibbonBarFrameLightHov:
                    c = Color.White;
                    break;

                case ColorTarget.RibbonPageFrame:
                    c = Color.FromArgb(141, 178, 227);
                    break;

                case ColorTarget.FormFrame:
                    c = Color.FromArgb(59, 90, 130);
                    break;

                // ForeColor and ControlForeColor below both return (29, 29, 130), but they are
                // separate targets, so one can be changed without the other.
                case ColorTarget.ForeColor:
                    c = Color.FromArgb(29, 29, 130);
                    break;

                case ColorTarget.ControlForeColor:
                    c = Color.FromArgb(29, 29, 130);
                    break;

                case ColorTarget.FormTitleBottomEdge1:
                    c = Color.FromArgb(176, 207, 247);
                    break;

                case ColorTarget.FormTitleBottomEdge2:
                    c = Color.FromArgb(220, 232, 249);
                    break;

                case ColorTarget.FormTitleText:
                    c = Color.FromArgb(121, 106, 184);
                    break;

                case ColorTarget.RibbonMainMenuSeparator:
                    c = Color.FromArgb(197, 197, 197);
                    break;

                case ColorTarget.RibbonMainMenuSeparatorLight:
                    c = Color.FromArgb(245, 245, 245);
                    break;

                case ColorTarget.RibbonMainMenuText:
                    c = Color.FromArgb(0, 21, 110);
                    break;

                // The ribbon bar title and both page button text targets all return Color.Black,
                // so active and inactive page buttons show no text color difference in this skin.
                case ColorTarget.RibbonBarTitleText:
                    c = Color.Black;
                    break;

                case ColorTarget.RibbonPageButtonActiveText:
                    c = Color.Black;
                    break;

                case ColorTarget.RibbonPageButtonInactiveText:
                    c = Color.Black;
                    break;

                // Besides being returned directly, this color is read by GetStateDependentFill for
                // the AccessNavigatorBand frame and by GetFill for NavigatorTitleBg. Editing it
                // also recolors those frames.
                case ColorTarget.NavigatorControlFrame:
                    c = Color.FromArgb(101, 147, 207);
                    break;

                case ColorTarget.OutlookNavigatorBandInactiveText:
                    c = Color.FromArgb(32, 77, 159);
                    break;

                // The active Outlook band text is black, while the inactive one above is (32, 77,
                // 159).
                case ColorTarget.OutlookNavigatorBandActiveText:
                    c = Color.Black;
                    break;

                case ColorTarget.AccessNavigatorBandText:
                    c = Color.FromArgb(21, 66, 139);
                    break;

                // UsualBackground (191, 207, 255) is close to, but not equal to, the (191, 219,
                // 255) used for FormBackground0 and RibbonControlBackground in GetFill.
                case ColorTarget.UsualBackground:
                    c = Color.FromArgb(191, 207, 255);
                    break;

                // Throws ArgumentException for any color target without a case; no fallback color
                // is returned.
                default:
                    throw new ArgumentException("Unknown LineTarget.");
            }
            return c;
        }

        /// <summary>
        /// Only the main menu frame is defined: a new ImageFrame over the "ribbonMainMenu" resource
        /// name, passed false as its flag and built afresh on every call.
        /// </summary>
        public override Frame GetFrame(FrameTarget target)
        {
            Frame frame;

            switch (target)
            {
                case FrameTarget.RibbonMainMenuFrame:
                    frame = new ImageFrame("ribbonMainMenu", false);
                    break;

                // Every other FrameTarget value throws, so the single listed target is the only
                // frame callers can ask for.
                default:
                    throw new ArgumentException("Unknown FrameTarget.");
            }
            return frame;
        }

        /// <summary>
        /// Builds a fresh StateDependentFill describing how one kind of control looks in each
        /// ControlState. Entries are added with AddState, whose argument may be null, a Color, a
        /// single brush descriptor or frame, an Image with a tiling style, or an object array
        /// holding several of these. Some targets use the constructor that takes a resource name
        /// and tiling style instead of adding states.
        /// </summary>
        public override StateDependentFill GetStateDependentFill(StateDependentFillTarget target)
        {
            StateDependentFill fill;

            switch (target)
            {
                // Six state entries, all tiled horizontally and stretched vertically by
                // HTileVStretch. Unselected Default and Hovered use the inactive images, while
                // Pushed, Hovered|Selected and Pushed|Selected all point at
                // "outlookNav_BandActHov". A pressed band therefore looks the same whether or not
                // it is selected.
                case StateDependentFillTarget.OutlookNavigatorBand:
                    fill = new StateDependentFill();
                    fill.AddState(ControlState.Default, ImageStore.Instance.GetImage("outlookNav_BandInaDef"), TilingStyle.HTileVStretch);
                    fill.AddState(ControlState.Hovered, ImageStore.Instance.GetImage("outlookNav_BandInaHov"), TilingStyle.HTileVStretch);
                    fill.AddState(ControlState.Pushed, ImageStore.Instance.GetImage("outlookNav_BandActHov"), TilingStyle.HTileVStretch);
                    fill.AddState(ControlState.Selected, ImageStore.Instance.GetImage("outlookNav_BandActDef"), TilingStyle.HTileVStretch);
                    // States combine with bitwise OR, so Hovered|Selected is a key of its own; a
                    // selected band under the pointer matches this entry, not the plain Hovered
                    // one.
                    fill.AddState(ControlState.Hovered | ControlState.Selected, ImageStore.Instance.GetImage("outlookNav_BandActHov"), TilingStyle.HTileVStretch);
                    fill.AddState(ControlState.Pushed | ControlState.Selected, ImageStore.Instance.GetImage("outlookNav_BandActHov"), TilingStyle.HTileVStretch);
                    break;

                // Each state gets an object array of a horizontal three-stop gradient followed by
                // a MulticolorFrame with four color-array arguments, the first and third left
                // null.
                case StateDependentFillTarget.AccessNavigatorBand:
                    fill = new StateDependentFill();

                    // The default gradient runs (214, 232, 255) to (226, 238, 255) and back, so it
                    // is lightest in the middle and matches at both ends.
                    fill.AddState(ControlState.Default, new object[]
                        {
                            new MulticolorGradientBrushDescriptor(
                                new Color[]
                                    {
                                        Color.FromArgb(214, 232, 255),
                                        Color.FromArgb(226, 238, 255),
                                        Color.FromArgb(214, 232, 255),
                                    },
                                LinearGradientMode.Horizontal
                            ),
                            new MulticolorFrame(
                                null,
                                new Color[]
                                    {
                                        GetColor(ColorTarget.NavigatorControlFrame),
                                        Color.White
                                    },
                                null,
                                new Color[] { Color.FromArgb(173, 209, 255) }
                            )
                        }
                    );
                    // Hover keeps the same frame but brightens the gradient to (227, 239, 255),
                    // white, (227, 239, 255); only the brush differs from Default.
                    fill.AddState(ControlState.Hovered, new object[]
                        {
                            new MulticolorGradientBrushDescriptor(
                                new Color[]
                                    {
                                        Color.FromArgb(227, 239, 255),
                                        Color.FromArgb(255, 255, 255),
                                        Color.FromArgb(227, 239, 255),
                                    },
                                LinearGradientMode.Horizontal
                            ),
                            new MulticolorFrame(
                                null,
                                new Color[]
                                    {
                                        GetColor(ColorTarget.NavigatorControlFrame),
                                        Color.White
                                    },
                                null,
                                new Color[] { Color.FromArgb(173, 209, 255) }
                            )
                        }
                    );
                    // Pushed takes whatever was stored for Hovered through the indexer, so this
                    // line must stay after the Hovered AddState call; pressing looks exactly like
                    // hovering.
                    fill.AddState(ControlState.Pushed, fill[ControlState.Hovered]);
                    break;

                // Same gradients as AccessNavigatorBand. The only difference is the frame's second
                // array, which holds just white instead of the navigator frame color followed by
                // white.
                case StateDependentFillTarget.AccessNavigatorBandFirst:
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, new object[]
                        {
                            new MulticolorGradientBrushDescriptor(
                                new Color[]
                                    {
                                        Color.FromArgb(214, 232, 255),
                                        Color.FromArgb(226, 238, 255),
                                        Color.FromArgb(214, 232, 255),
                                    },
                                LinearGradientMode.Horizontal
                            ),
                            new MulticolorFrame(
                                null,
                                new Color[]
                                    {
                                        Color.White
                                    },
                                null,
                                new Color[] { Color.FromArgb(173, 209, 255) }
                            )
                        }
                    );
                    fill.AddState(ControlState.Hovered, new object[]
                        {
                            new MulticolorGradientBrushDescriptor(
                                new Color[]
                                    {
                                        Color.FromArgb(227, 239, 255),
                                        Color.FromArgb(255, 255, 255),
                                        Color.FromArgb(227, 239, 255),
                                    },
                                LinearGradientMode.Horizontal
                            ),
                            new MulticolorFrame(
                                null,
                                new Color[]
                                    {
                                        Color.White
                                    },
                                null,
                                new Color[] { Color.FromArgb(173, 209, 255) }
                            )
                        }
                    );
                    // As for the plain band, Pushed reads back the Hovered entry and so has to be
                    // added after it.
                    fill.AddState(ControlState.Pushed, fill[ControlState.Hovered]);
                    break;

                // Flat colors only: Default is registered with null, hover is (255, 231, 162) and
                // pushed the deeper (255, 171, 63).
                case StateDependentFillTarget.AccessNavigatorItem:
                    fill = new StateDependentFill();
                    fill.AddState(ControlState.Default, null);
                    fill.AddState(ControlState.Hovered, Color.FromArgb(255, 231, 162));
                    fill.AddState(ControlState.Pushed, Color.FromArgb(255, 171, 63));
                    break;

                // Hover and pushed each pair a two-color vertical gradient with a MulticolorFrame
                // whose four arrays all hold the same (76, 83, 92), so the frame color is uniform.
                case StateDependentFillTarget.AccessNavigatorCommandItem:
                    fill = new StateDependentFill();
                    fill.AddState(ControlState.Default, null);
                    fill.AddState(ControlState.Hovered, new object[]
                        {
                            new MulticolorGradientBrushDescriptor(
                                new Color[]
                                    {
                                        Color.FromArgb(255, 255, 220),
                                        Color.FromArgb(248, 193, 94)
                                    },
                                LinearGradientMode.Vertical
                            ),
                            new MulticolorFrame(
                                new[] { Color.FromArgb(76, 83, 92) },
                                new[] { Color.FromArgb(76, 83, 92) },
                                new[] { Color.FromArgb(76, 83, 92) },
                                new[] { Color.FromArgb(76, 83, 92) }
                            )
                        }
                    );
                    // The pushed gradient runs from (233, 132, 14) down to (247, 217, 122), darker
                    // at the top, while the hover gradient goes from the pale (255, 255, 220) to
                    // (248, 193, 94).
                    fill.AddState(ControlState.Pushed, new object[]
                        {
                            new MulticolorGradientBrushDescriptor(
                                new Color[]
                                    {
                                        Color.FromArgb(233, 132, 14),
                                        Color.FromArgb(247, 217, 122)
                                    },
                                LinearGradientMode.Vertical
                            ),
                            new MulticolorFrame(
                                new[] { Color.FromArgb(76, 83, 92) },
                                new[] { Color.FromArgb(76, 83, 92) },
                                new[] { Color.FromArgb(76, 83, 92) },
                                new[] { Color.FromArgb(76, 83, 92) }
                            )
                        }
                    );
                    break;

                // Each state ends with a TiledImage of its own accessNavTitleImg resource, aligned
                // by TilingStyle.Right with a Padding of 0, 0, 6, 0. In Windows Forms order that
                // is left, top, right, bottom, so 6 pixels on the right.
                case StateDependentFillTarget.AccessNavigatorTitle:
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, new object[]
                        {
                            new TiledImage(ImageStore.Instance.GetImage("accessNavTitleImg_Def"), TilingStyle.Right, new Padding(0, 0, 6, 0))
                        }
                    );
                    // Hover and pushed put a vertical gradient before the image in the array,
                    // whereas Default has only the image.
                    fill.AddState(ControlState.Hovered, new object[]
                        {
                            new GradientBrushDescriptor(Color.FromArgb(255, 211, 87), Color.FromArgb(255, 233, 155), LinearGradientMode.Vertical),
                            new TiledImage(ImageStore.Instance.GetImage("accessNavTitleImg_Hov"), TilingStyle.Right, new Padding(0, 0, 6, 0))
                        }
                    );
                    fill.AddState(ControlState.Pushed, new object[]
                        {
                            new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), LinearGradientMode.Vertical),
                            new TiledImage(ImageStore.Instance.GetImage("accessNavTitleImg_Psh"), TilingStyle.Right, new Padding(0, 0, 6, 0))
                        }
                    );
                    break;

                // Hover and pushed get two separate but equal gradient descriptors, (255, 171, 63)
                // to (254, 225, 123), so the filter shows no difference between the two; Default
                // has null.
                case StateDependentFillTarget.AccessNavigatorFilter:
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, null);
                    fill.AddState(ControlState.Hovered, new object[]
                        {
                            new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), LinearGradientMode.Vertical)
                        }
                    );
                    fill.AddState(ControlState.Pushed, new object[]
                        {
                            new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), LinearGradientMode.Vertical)
                        }
                    );
                    break;

                // The item images stretch with a 1-pixel padding on each side; Default is null, so
                // only hover and pushed carry images.
                case StateDependentFillTarget.AccessNavigatorItemSimple:
                    fill = new StateDependentFill();
                    fill.AddState(ControlState.Default, null);
                    fill.AddState(ControlState.Hovered, new object[] { new TiledImage(ImageStore.Instance.GetImage("SimpleNavigator_Hover"), TilingStyle.Stretch, new Padding(1, 1, 1, 1)) });
                    fill.AddState(ControlState.Pushed, new object[] { new TiledImage(ImageStore.Instance.GetImage("SimpleNavigator_Selected"), TilingStyle.Stretch, new Padding(1, 1, 1, 1)) });
                    break;

                // Image frames cover all six combinations of hover, push and selection. The
                // selected set uses the accessTabControlAct names and the unselected set the
                // accessTabControlIna names, each built with the flag true.
                case StateDependentFillTarget.AccessTabButton:
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, new ImageFrame("accessTabControlInaDef", true));
                    fill.AddState(ControlState.Hovered, new ImageFrame("accessTabControlInaHov", true));
                    // Pushed copies Hovered, and further down Pushed|Selected copies
                    // Hovered|Selected; both reads need their source entry to be added first.
                    fill.AddState(ControlState.Pushed, fill[ControlState.Hovered]);

                    fill.AddState(ControlState.Selected, new ImageFrame("accessTabControlActDef", true));
                    fill.AddState(ControlState.Hovered | ControlState.Selected, new ImageFrame("accessTabControlActHov", true));
                    fill.AddState(ControlState.Pushed | ControlState.Selected, fill[ControlState.Hovered | ControlState.Selected]);
                    break;

                // Hover combines a fill color (255, 231, 162) with a one-color LineFrame (255,
                // 189, 105) in one array, while pushed is a bare color (251, 140, 60) with no
                // frame.
                case StateDependentFillTarget.AccessTabContainerControlBtn:
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, null);
                    fill.AddState(ControlState.Hovered, new object[]
                        {
                            Color.FromArgb(255, 231, 162),
                            new LineFrame(Color.FromArgb(255, 189, 105))
                        }
                    );
                    fill.AddState(ControlState.Pushed,
                        Color.FromArgb(251, 140, 60)
                    );
                    break;

                // Same hover and pushed gradients as the AccessNavigatorTitle states, but passed
                // as single descriptors rather than inside arrays, and without the tiled image.
                case StateDependentFillTarget.NavigatorTitleBtn:
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, null);
                    fill.AddState(ControlState.Hovered,
                        new GradientBrushDescriptor(Color.FromArgb(255, 211, 87), Color.FromArgb(255, 233, 155), LinearGradientMode.Vertical)
                    );
                    fill.AddState(ControlState.Pushed,
                        new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), LinearGradientMode.Vertical)
                    );
                    break;

                // Flat colors for the three plain states. Hover (255, 233, 155) equals the end of
                // the title button hover gradient, and pushed (255, 171, 63) equals the start of
                // its pushed gradient.
                case StateDependentFillTarget.NavigatorMinimizedHeaderBg:
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, Color.FromArgb(213, 228, 242));
                    fill.AddState(ControlState.Hovered, Color.FromArgb(255, 233, 155));
                    fill.AddState(ControlState.Pushed, Color.FromArgb(255, 171, 63));
                    break;

                // These four targets use the constructor that takes a resource name and a tiling
                // style instead of AddState. Three of the names contain a {0} placeholder, but
                // "galleryControlBtn" has none; how a name becomes per-state images is decided by
                // that constructor.
                case StateDependentFillTarget.GroupedButtonFill:
                    fill = new StateDependentFill("groupedButtons{0}_Center", TilingStyle.HTileVStretch);
                    break;

                // The gallery control button stretches rather than tiles, as do the combo box
                // button and system button backgrounds below.
                case StateDependentFillTarget.GalleryControlButton:
                    fill = new StateDependentFill("galleryControlBtn", TilingStyle.Stretch);
                    break;

                case StateDependentFillTarget.ComboBoxDropDownButton:
                    fill = new StateDependentFill("comboBox{0}_DropDownBtn", TilingStyle.Stretch);
                    break;

                case StateDependentFillTarget.SystemButtonFill:
                    fill = new StateDependentFill("systemButtons_Bg{0}", TilingStyle.Stretch);
                    break;

                // Only Default and Hovered are registered; no Pushed entry is added for the ribbon
                // bar title.
                case StateDependentFillTarget.RibbonBarTitle:
                    fill = new StateDependentFill();

                    // Default (194, 219, 241) differs by one blue step from the (194, 219, 242)
                    // that GetFill returns for RibbonBarTitleBackground.
                    fill.AddState(ControlState.Default, Color.FromArgb(194, 219, 241));
                    fill.AddState(ControlState.Hovered, Color.FromArgb(213, 230, 245));
                    break;

                // Unknown fill targets throw ArgumentException, so fill is assigned on every path
                // that reaches the return.
                default:
                    throw new ArgumentException("Unknown StateDependentFillTarget.");
            }

            // A new fill object is returned on each call, so changes a caller makes to it do not
            // reach other callers through this skin.
            return fill;
        }

        /// <summary>
        /// Returns a fill as a plain object whose runtime type depends on the target: a Color, an
        /// Image from the store, an ImageFrame, a TiledImage, a RoundRectFill or an object array of
        /// layers. Callers must test the type, since the method gives no common base.
        /// </summary>
        public override object GetFill(FillTarget target)
        {
            object fill;

            switch (target)
            {
                // The eight scroll bar cases build ImageFrame objects from names that combine an h
                // or v prefix, Def or Hov, and Arrow or Thumb, all with the flag true.
                case FillTarget.HScrollBarArrowDef:
                    fill = new ImageFrame("hScrollDef_Arrow", true);
                    break;

                case FillTarget.HScrollBarArrowHov:
                    fill = new ImageFrame("hScrollHov_Arrow", true);
                    break;

                case FillTarget.HScrollBarThumbDef:
                    fill = new ImageFrame("hScrollDef_Thumb", true);
                    break;

                case FillTarget.HScrollBarThumbHov:
                    fill = new ImageFrame("hScrollHov_Thumb", true);
                    break;

                case FillTarget.VScrollBarArrowDef:
                    fill = new ImageFrame("vScrollDef_Arrow", true);
                    break;

                case FillTarget.VScrollBarArrowHov:
                    fill = new ImageFrame("vScrollHov_Arrow", true);
                    break;

                case FillTarget.VScrollBarThumbDef:
                    fill = new ImageFrame("vScrollDef_Thumb", true);
                    break;

                case FillTarget.VScrollBarThumbHov:
                    fill = new ImageFrame("vScrollHov_Thumb", true);
                    break;

                // FormBackground0 is a flat color; the numbered variants after it are store images
                // in a and b pairs from 1 to 7.
                case FillTarget.FormBackground0:
                    fill = Color.FromArgb(191, 219, 255);
                    break;

                case FillTarget.FormBackground1a:
                    fill = ImageStore.Instance.GetImage("FormBackground1a");
                    break;

                case FillTarget.FormBackground1b:
                    fill = ImageStore.Instance.GetImage("FormBackground1b");
                    break;

                case FillTarget.FormBackground2a:
                    fill = ImageStore.Instance.GetImage("FormBackground2a");
                    break;

                case FillTarget.FormBackground2b:
                    fill = ImageStore.Instance.GetImage("FormBackground2b");
                    break;

                case FillTarget.FormBackground3a:
                    fill = ImageStore.Instance.GetImage("FormBackground3a");
                    break;

                case FillTarget.FormBackground3b:
                    fill = ImageStore.Instance.GetImage("FormBackground3b");
                    break;

                case FillTarget.FormBackground4a:
                    fill = ImageStore.Instance.GetImage("FormBackground4a");
                    break;

                case FillTarget.FormBackground4b:
                    fill = ImageStore.Instance.GetImage("FormBackground4b");
                    break;

                case FillTarget.FormBackground5a:
                    fill = ImageStore.Instance.GetImage("FormBackground5a");
                    break;

                case FillTarget.FormBackground5b:
                    fill = ImageStore.Instance.GetImage("FormBackground5b");
                    break;

                case FillTarget.FormBackground6a:
                    fill = ImageStore.Instance.GetImage("FormBackground6a");
                    break;

                case FillTarget.FormBackground6b:
                    fill = ImageStore.Instance.GetImage("FormBackground6b");
                    break;

                case FillTarget.FormBackground7a:
                    fill = ImageStore.Instance.GetImage("FormBackground7a");
                    break;

                case FillTarget.FormBackground7b:
                    fill = ImageStore.Instance.GetImage("FormBackground7b");
                    break;

                case FillTarget.RibbonFormButtonBar:
                    fill = ImageStore.Instance.GetImage("RibbonFormButtonBar");
                    break;

                case FillTarget.RibbonFormResizeHandler:
                    fill = ImageStore.Instance.GetImage("RibbonFormResizeHandler");
                    break;

                case FillTarget.GalleryBackgroundHovered:
                    fill = Color.FromArgb(236, 243, 251);
                    break;

                // Tiles horizontally and stretches vertically to fill the space left of the grip
                // image from GetImage.
                case FillTarget.ResizingControl:
                    fill = new TiledImage(ImageStore.Instance.GetImage("sizingControl_Center"), TilingStyle.HTileVStretch);
                    break;

                case FillTarget.OfficeButtonBgPsh:
                    fill = ImageStore.Instance.GetImage("offButtonBgPushed");
                    break;

                case FillTarget.OfficeButtonBgHov:
                    fill = ImageStore.Instance.GetImage("offButtonBgHover");
                    break;

                case FillTarget.ComboBoxBackgroundDef:
                    fill = Color.FromArgb(234, 242, 251);
                    break;

                case FillTarget.RibbonBarTitleBackground:
                    fill = Color.FromArgb(194, 219, 242);
                    break;

                case FillTarget.RibbonPageBackground:
                    fill = new ImageFrame("tabPageFrm", true);
                    break;

                // Same (191, 219, 255) as FormBackground0 but a separate target, so the ribbon
                // control and the form background can be changed apart.
                case FillTarget.RibbonControlBackground:
                    fill = Color.FromArgb(191, 219, 255);
                    break;

                case FillTarget.StatusBarDivider:
                    fill = ImageStore.Instance.GetImage("StatusBarDivider");
                    break;

                case FillTarget.StatusBarHandler:
                    fill = ImageStore.Instance.GetImage("StatusBarHandler");
                    break;

                case FillTarget.StatusBarLeft:
                    fill = ImageStore.Instance.GetImage("StatusBarLeft");
                    break;

                case FillTarget.StatusBarRight:
                    fill = ImageStore.Instance.GetImage("StatusBarRight");
                    break;

                case FillTarget.ScreenTipDef_Bg:
                    fill = ImageStore.Instance.GetImage("screenTipDef_Bg");
                    break;

                // A two-layer array: a vertical gradient from (239, 246, 254) to (227, 236, 247),
                // then the "tabButtonFrmActDef" frame.
                case FillTarget.TabButtonBgActDef:
                    fill = new object[] { new GradientBrushDescriptor(Color.FromArgb(239, 246, 254), Color.FromArgb(227, 236, 247), LinearGradientMode.Vertical), new ImageFrame("tabButtonFrmActDef", false) };
                    break;

                // Repeats both layers of TabButtonBgActDef and appends a TabButtonHighlightFrame.
                // Its gradient colors use the four-argument FromArgb, so alpha rises from 120 to
                // 180 over the same (254, 209, 94) color, leaving the highlight partly
                // see-through.
                case FillTarget.TabButtonBgActHov:
                    fill = new object[]
                               {
                                   new GradientBrushDescriptor(Color.FromArgb(239, 246, 254), Color.FromArgb(227, 236, 247), LinearGradientMode.Vertical),
                                   new ImageFrame("tabButtonFrmActDef", false),
                                   new TabButtonHighlightFrame(new GradientBrushDescriptor(Color.FromArgb(120, 254, 209, 94), Color.FromArgb(180, 254, 209, 94), LinearGradientMode.Vertical))
                               };
                    break;

                // The inactive hover tab mixes a raw Image and an ImageFrame in one array, so an
                // array element may be an Image as well as a descriptor.
                case FillTarget.TabButtonBgInaHov:
                    fill = new object[] { ImageStore.Instance.GetImage("tabButtonBgInaHov"), new ImageFrame("tabButtonFrmInaHov", false) };
                    break;

                // The four title and fast panel backgrounds tile horizontally and stretch
                // vertically, with Ina keys for the inactive form. The fast panel's right edge
                // images come from GetImage.
                case FillTarget.FormTitleBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitle_titleBg"), TilingStyle.HTileVStretch);
                    break;

                case FillTarget.FastPanelBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitle_fastPanelBg"), TilingStyle.HTileVStretch);
                    break;

                case FillTarget.FormTitleInaBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitleIna_titleBg"), TilingStyle.HTileVStretch);
                    break;

                case FillTarget.FastPanelInaBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitleIna_fastPanelBg"), TilingStyle.HTileVStretch);
                    break;

                // Gradient from (227, 239, 255) to (182, 214, 255), with the grip image placed by
                // TilingStyle.Center after it in the array.
                case FillTarget.OutlookNavigatorResizer:
                    fill = new object[]
                               {
                                   new GradientBrushDescriptor(
                                       Color.FromArgb(227, 239, 255),
                                       Color.FromArgb(182, 214, 255),
                                       LinearGradientMode.Vertical
                                       ),
                                   new TiledImage(ImageStore.Instance.GetImage("outlookNav_ResizingGrip"), TilingStyle.Center)
                               };
                    break;

                case FillTarget.RibbonMainMenuBg:
                    fill = Color.FromArgb(250, 250, 250);
                    break;

                // Wrapped in a RoundRectFill with 1 as its first argument, over the tiled active
                // item image and a (209, 190, 139) line frame. RibbonMenuSystemButtonBg below
                // follows the same pattern with its own image and a (119, 147, 185) line.
                case FillTarget.SelectedMenuItem:
                    fill = new RoundRectFill(1, new object[] { new TiledImage(ImageStore.Instance.GetImage("ribbonMainMenu_ActiveItemBg"), TilingStyle.HTileVStretch), new LineFrame(Color.FromArgb(209, 190, 139)) });
                    break;

                case FillTarget.RibbonMenuRecentFilesBg:
                    fill = Color.FromArgb(233, 234, 238);
                    break;

                case FillTarget.RibbonSubmenuTitleBg:
                    fill = Color.FromArgb(221, 231, 238);
                    break;

                case FillTarget.RibbonMenuSystemButtonBg:
                    fill = new RoundRectFill(1, new object[] { new TiledImage(ImageStore.Instance.GetImage("ribbonMainMenu_SystemButtonBg"), TilingStyle.HTileVStretch), new LineFrame(Color.FromArgb(119, 147, 185)) });
                    break;

                // Vertical gradient (224, 237, 255) to (175, 210, 255), plus a MulticolorFrame
                // whose first two arrays are white, third null and fourth the
                // NavigatorControlFrame color. That color is read from GetColor while the frame is
                // built.
                case FillTarget.NavigatorTitleBg:
                    fill = new object[]
                               {
                                   new GradientBrushDescriptor(Color.FromArgb(224, 237, 255), Color.FromArgb(175, 210, 255), LinearGradientMode.Vertical),
                                   new MulticolorFrame(new[] { Color.White }, new[] { Color.White }, null, new[] { GetColor(ColorTarget.NavigatorControlFrame) })
                               };
                    break;

                case FillTarget.AccessMDIControlBg:
                    fill = Color.FromArgb(136, 170, 214);
                    break;

                case FillTarget.OutlookNavigatorPopupBackground:
                    fill = Color.FromArgb(227, 239, 255);
                    break;

                // Targets with no case here throw ArgumentException instead of returning null.
                default:
                    throw new ArgumentException("Unknown FillTarget.");
            }
            return fill;
        }
    }
}
