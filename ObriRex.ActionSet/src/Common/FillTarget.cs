/*
 * Enumerates fill slots for painted surfaces: scroll bar arrows and thumbs, gallery, tab, ribbon,
 * form title, menu, status bar, screen tip and navigator backgrounds.
 */
namespace ObriRex.ActionSet.Common {
	
	/// <summary>
	/// Values are implicit and sequential from zero, so each member's number is its position, and
	/// reordering shifts all later values.
	/// </summary>
	internal enum FillTarget {
		HScrollBarArrowDef,
		HScrollBarArrowHov,
		HScrollBarThumbDef,
		HScrollBarThumbHov,
		VScrollBarArrowDef,
		VScrollBarArrowHov,
		VScrollBarThumbDef,
		VScrollBarThumbHov,
		GalleryBackgroundHovered,
		ResizingControl,
		OfficeButtonBgHov,
		OfficeButtonBgPsh,
		ComboBoxBackgroundDef,
		RibbonBarTitleBackground,
		RibbonPageBackground,
		RibbonControlBackground,
		TabButtonBgActDef,
		TabButtonBgActHov,
		TabButtonBgInaHov,
		FormTitleBg,
		FastPanelBg,
		FormTitleInaBg,
		FastPanelInaBg,
		RibbonMainMenuBg,
		SelectedMenuItem,
		RibbonMenuRecentFilesBg,
		RibbonSubmenuTitleBg,
		RibbonMenuSystemButtonBg,
		StatusBarDivider,
		StatusBarHandler,
		StatusBarLeft,
		StatusBarRight,
		ScreenTipDef_Bg,
		/// <summary>
		/// Seven numbered a/b pairs come before FormBackground0, so FormBackground0 has a higher
		/// value than any of them.
		/// </summary>
		FormBackground1a,
		FormBackground1b,
		FormBackground2a,
		FormBackground2b,
		FormBackground3a,
		FormBackground3b,
		FormBackground4a,
		FormBackground4b,
		FormBackground5a,
		FormBackground5b,
		FormBackground6a,
		FormBackground6b,
		FormBackground7a,
		FormBackground7b,
		FormBackground0,
		RibbonFormButtonBar,
		RibbonFormResizeHandler,
		NavigatorTitleBg,
		OutlookNavigatorPopupBackground,
		OutlookNavigatorResizer,
		AccessMDIControlBg
		}
}
