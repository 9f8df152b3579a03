/*
 * Supplies the blue ribbon look through five lookup methods, each of which maps one target enum to
 * a resource through a switch and throws ArgumentException for any target without a case. Images
 * come by key from the shared ImageStore.Instance, and colors are built inline with Color.FromArgb
 * or named colors. Frames, state fills and most fills are new objects built on every call around
 * resource names. GetFill returns object, so its callers must tell the kinds of result apart by
 * type. The class keeps no state of its own.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Derives from RibbonSkin and overrides its lookups; the constructor adds nothing to the base
    /// one.
    /// </summary>
    internal class BlueRibbonSkin : RibbonSkin
    {
        public BlueRibbonSkin()
        {
        }

        /// <summary>
        /// Maps each image target to a key in ImageStore.Instance and returns what the store gives
        /// for it; vertical scroll arrows use vScroll keys and horizontal ones use hScroll keys.
        /// </summary>
        public override Image GetImage(ImageTarget target)
        {
            Image image;

            switch (target)
            {
                case ImageTarget.GalleryDown:
                    image = ImageStore.Instance.GetImage("arrowDown");
                    break;
                case ImageTarget.GalleryDropDown:
                    image = ImageStore.Instance.GetImage("arrowDropDown");
                    break;
                case ImageTarget.GalleryUp:
                    image = ImageStore.Instance.GetImage("arrowUp");
                    break;
                case ImageTarget.MenuButtonDropDown:
                    image = ImageStore.Instance.GetImage("dropdownMarkImg");
                    break;
                // The grip uses the sizingControl_Right key, while the center of the same control
                // comes from sizingControl_Center in GetFill.
                case ImageTarget.ResizingControlGrip:
                    image = ImageStore.Instance.GetImage("sizingControl_Right");
                    break;
                case ImageTarget.RibbonBarDialogLauncher:
                    image = ImageStore.Instance.GetImage("dlgLauncherImg");
                    break;
                case ImageTarget.RibbonPageLeft:
                    image = ImageStore.Instance.GetImage("arrowLeft");
                    break;
                case ImageTarget.RibbonPageRight:
                    image = ImageStore.Instance.GetImage("arrowRight");
                    break;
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
                // The fast panel edge and title images have active and inactive variants, told
                // apart by the Ina part of both the target name and the key.
                case ImageTarget.FastPanelRightEdge:
                    image = ImageStore.Instance.GetImage("formTitle_fastPanelRight");
                    break;
                case ImageTarget.FastPanelInaRightEdge:
                    image = ImageStore.Instance.GetImage("formTitleIna_fastPanelRight");
                    break;
                case ImageTarget.HelpButton:
                    image = ImageStore.Instance.GetImage("helpButton");
                    break;
                // The four system buttons share the systemButtons_Img prefix; the background they
                // sit on comes from SystemButtonFill in GetStateDependentFill.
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
                case ImageTarget.RibbonMainMenuSubitemsMark:
                    image = ImageStore.Instance.GetImage("ribbonMainMenu_SubitemsMark");
                    break;
                case ImageTarget.RibbonMainMenuOptionsBtn:
                    image = ImageStore.Instance.GetImage("ribbonMainMenu_OptionsImg");
                    break;
                case ImageTarget.RibbonMainMenuExitBtn:
                    image = ImageStore.Instance.GetImage("ribbonMainMenu_CloseImg");
                    break;
                default:
                    // Any ImageTarget without a case here throws, so a new member of that enum
                    // needs its own case before a caller can ask for it.
                    throw new ArgumentException("Unknown ButtonImageKind.");
            }
            return image;
        }

        /// <summary>
        /// Returns a color built on the spot for each target; nothing is cached, and several
        /// targets share a value.
        /// </summary>
        public override Color GetColor(ColorTarget target)
        {
            Color c;

            switch (target)
            {

                case ColorTarget.GalleryFrame:
                    c = Color.FromArgb(185, 208, 237);
                    break;

                case ColorTarget.ButtonGroupFrame:
                    c = Color.FromArgb(190, 212, 237);
                    break;

                case ColorTarget.GroupedButtonEdge:
                    c = Color.FromArgb(148, 178, 217);
                    break;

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

                case ColorTarget.RibbonBarFrameLightDef:
                    c = Color.FromArgb(234, 241, 249);
                    break;

                // The ribbon bar's light frame has a default and a hovered entry, and the hovered
                // one is plain white.
                case ColorTarget.RibbonBarFrameLightHov:
                    c = Color.White;
                    break;

                case ColorTarget.RibbonPageFrame:
                    c = Color.FromArgb(141, 178, 227);
                    break;

                case ColorTarget.FormFrame:
                    c = Color.FromArgb(59, 90, 130);
                    break;

                case ColorTarget.ForeColor:
                    c = Color.FromArgb(29, 29, 130);
                    break;

                // ControlForeColor and ForeColor are separate targets with the same value, so
                // either can be changed without touching the other.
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

                // The main menu separator comes as two separate targets, a darker color and a
                // light one.
                case ColorTarget.RibbonMainMenuSeparator:
                    c = Color.FromArgb(197, 197, 197);
                    break;

                case ColorTarget.RibbonMainMenuSeparatorLight:
                    c = Color.FromArgb(245, 245, 245);
                    break;

                case ColorTarget.RibbonMainMenuText:
                    c = Color.FromArgb(0, 21, 110);
                    break;

                // The ribbon bar title and both page button text states are black in this skin.
                case ColorTarget.RibbonBarTitleText:
                    c = Color.Black;
                    break;

                case ColorTarget.RibbonPageButtonActiveText:
                    c = Color.Black;
                    break;

                case ColorTarget.RibbonPageButtonInactiveText:
                    c = Color.Black;
                    break;






                default:
                    // Unlisted ColorTarget members land here and throw ArgumentException.
                    throw new ArgumentException("Unknown LineTarget.");
            }
            return c;
        }

        /// <summary>
        /// Only the main menu frame is defined; every other FrameTarget throws, and each call
        /// builds a new ImageFrame around the name ribbonMainMenu.
        /// </summary>
        public override Frame GetFrame(FrameTarget target)
        {
            Frame frame;

            switch (target)
            {
                case FrameTarget.RibbonMainMenuFrame:
                    frame = new ImageFrame("ribbonMainMenu", false);
                    break;

                default:
                    throw new ArgumentException("Unknown FrameTarget.");
            }
            return frame;
        }

        /// <summary>
        /// Returns a new StateDependentFill on each call, built either from a resource name or from
        /// per-state colors.
        /// </summary>
        public override StateDependentFill GetStateDependentFill(StateDependentFillTarget target)
        {
            StateDependentFill fill;

            switch (target)
            {












                case StateDependentFillTarget.GroupedButtonFill:
                    // This name, like the combo box and system button ones, carries a {0} format
                    // placeholder, whereas galleryControlBtn has none; this fill uses
                    // HTileVStretch, while the other three use Stretch.
                    fill = new StateDependentFill("groupedButtons{0}_Center", TilingStyle.HTileVStretch);
                    break;

                case StateDependentFillTarget.GalleryControlButton:
                    fill = new StateDependentFill("galleryControlBtn", TilingStyle.Stretch);
                    break;

                case StateDependentFillTarget.ComboBoxDropDownButton:
                    fill = new StateDependentFill("comboBox{0}_DropDownBtn", TilingStyle.Stretch);
                    break;

                case StateDependentFillTarget.SystemButtonFill:
                    fill = new StateDependentFill("systemButtons_Bg{0}", TilingStyle.Stretch);
                    break;

                case StateDependentFillTarget.RibbonBarTitle:
                    // Built from colors instead of a name: only the Default and Hovered states are
                    // added, and any other state is left to whatever StateDependentFill does for
                    // states it lacks.
                    fill = new StateDependentFill();

                    fill.AddState(ControlState.Default, Color.FromArgb(194, 219, 241));
                    fill.AddState(ControlState.Hovered, Color.FromArgb(213, 230, 245));
                    break;

                default:
                    // Throws for every target not listed above.
                    throw new ArgumentException("Unknown StateDependentFillTarget.");
            }

            return fill;
        }

        /// <summary>
        /// Returns object, so each caller has to test the result's type: here it may be a Color, an
        /// Image from ImageStore, a new ImageFrame, TiledImage or RoundRectFill, or an object[]
        /// that stacks several of these.
        /// </summary>
        public override object GetFill(FillTarget target)
        {
            object fill;

            switch (target)
            {
                // The scroll bar arrow and thumb fills come only in default and hovered forms;
                // ImageFrame gets true for all eight, while the tab button frames pass false.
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

                // FormBackground0 is a plain color equal to RibbonControlBackground, while the
                // numbered backgrounds from 1a to 7b are images looked up by a key equal to the
                // target name.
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

                // Only the hovered gallery background appears here, so a request for any gallery
                // background not listed throws.
                case FillTarget.GalleryBackgroundHovered:
                    fill = Color.FromArgb(236, 243, 251);
                    break;

                case FillTarget.ResizingControl:
                    // The center image is wrapped in a TiledImage with HTileVStretch, as are the
                    // form title and fast panel backgrounds below.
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

                // The ribbon page background uses the same ImageFrame type as the scroll bar
                // fills, with true, around tabPageFrm.
                case FillTarget.RibbonPageBackground:
                    fill = new ImageFrame("tabPageFrm", true);
                    break;

                case FillTarget.RibbonControlBackground:
                    fill = Color.FromArgb(191, 219, 255);
                    break;

                // The four status bar parts are plain images keyed by their target names.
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

                case FillTarget.TabButtonBgActDef:
                    // The active tab button is two layers in one array: a vertical gradient
                    // descriptor first, then the tabButtonFrmActDef frame.
                    fill = new object[] { new GradientBrushDescriptor(Color.FromArgb(239, 246, 254), Color.FromArgb(227, 236, 247), LinearGradientMode.Vertical), new ImageFrame("tabButtonFrmActDef", false) };
                    break;

                case FillTarget.TabButtonBgActHov:
                    // The hovered active tab repeats the two layers of the default one and adds a
                    // highlight frame. That frame's gradient uses the same red, green and blue at
                    // alpha 120 and 180, so it is partly transparent.
                    fill = new object[]
                               {
                                   new GradientBrushDescriptor(Color.FromArgb(239, 246, 254), Color.FromArgb(227, 236, 247), LinearGradientMode.Vertical),
                                   new ImageFrame("tabButtonFrmActDef", false),
                                   new TabButtonHighlightFrame(new GradientBrushDescriptor(Color.FromArgb(120, 254, 209, 94), Color.FromArgb(180, 254, 209, 94), LinearGradientMode.Vertical))
                               };
                    break;

                case FillTarget.TabButtonBgInaHov:
                    // The hovered inactive tab pairs a plain Image with a frame instead of a
                    // gradient.
                    fill = new object[] { ImageStore.Instance.GetImage("tabButtonBgInaHov"), new ImageFrame("tabButtonFrmInaHov", false) };
                    break;

                case FillTarget.FormTitleBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitle_titleBg"), TilingStyle.HTileVStretch);
                    break;

                case FillTarget.FastPanelBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitle_fastPanelBg"), TilingStyle.HTileVStretch);
                    break;

                // Active and inactive title and fast panel backgrounds are four separate targets,
                // each a new TiledImage over its own key.
                case FillTarget.FormTitleInaBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitleIna_titleBg"), TilingStyle.HTileVStretch);
                    break;

                case FillTarget.FastPanelInaBg:
                    fill = new TiledImage(ImageStore.Instance.GetImage("formTitleIna_fastPanelBg"), TilingStyle.HTileVStretch);
                    break;


                // The main menu, recent files and submenu title backgrounds are plain colors.
                case FillTarget.RibbonMainMenuBg:
                    fill = Color.FromArgb(250, 250, 250);
                    break;

                case FillTarget.SelectedMenuItem:
                    // RoundRectFill gets 1 and a two-element array: the tiled active item image
                    // followed by a LineFrame in a fixed color. The system button fill below has
                    // the same shape with its own image and line color.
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




                default:
                    // Any FillTarget not listed throws ArgumentException rather than returning
                    // null.
                    throw new ArgumentException("Unknown FillTarget.");
            }
            return fill;
        }
    }
}
