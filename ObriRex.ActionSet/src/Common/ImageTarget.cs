/*
 * Enumerates image slots for glyphs drawn on controls: scroll bar and gallery arrows, drop-down
 * marks, caption buttons, main menu buttons, tab control buttons and navigator icons.
 */
namespace ObriRex.ActionSet.Common {
	
	/// <summary>
	/// Values count from zero in declaration order; IconCircleHover sits after the main menu
	/// buttons rather than next to IconCircle.
	/// </summary>
	internal enum ImageTarget {
		ScrollBarLeft,
		ScrollBarRight,
		ScrollBarUp,
		ScrollBarDown,
		GalleryUp,
		GalleryDown,
		GalleryDropDown,
		MenuButtonDropDown,
		ResizingControlGrip,
		RibbonBarDialogLauncher,
		RibbonPageLeft,
		RibbonPageRight,
		FastPanelRightEdge,
		FastPanelInaRightEdge,
		MinimizeBtn,
		MaximizeBtn,
		RestoreBtn,
		CloseBtn,
		IconCircle,
		RibbonMainMenuSubitemsMark,
		RibbonMainMenuOptionsBtn,
		RibbonMainMenuExitBtn,
		IconCircleHover,
		HelpButton,
		AccessNavigatorExpandArrow,
		AccessNavigatorCollapseArrow,
		AccessTabControlCloseBtn,
		AccessTabControlRightBtn,
		AccessTabControlLeftBtn,
		SimpleUpArrow,
		SimpleDownArrow,
		NavigatorMinimizeArrow,
		NavigatorRestoreArrow,
		AccessNavigatorFilterBarSelected,
		AccessNavigatorFilterBar,
		AccessNavigatorFilterBarHover,
		NavigatorDefaultIconSmall,
		NavigatorDefaultIconLarge,
		NavigatorGroupDefaultIconLarge
		}
	}
