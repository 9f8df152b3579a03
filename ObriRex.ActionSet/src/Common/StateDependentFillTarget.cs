/*
 * Fill slots for parts such as grouped, gallery, combo box and system buttons, ribbon bar titles,
 * and navigator bands, items, filters and tabs.
 */
namespace ObriRex.ActionSet.Common {
	
	internal enum StateDependentFillTarget {
		GroupedButtonFill,
		GalleryControlButton,
		ComboBoxDropDownButton,
		SystemButtonFill,
		RibbonBarTitle,
		NavigatorMinimizedHeaderBg,
		NavigatorTitleBtn,
		AccessNavigatorTitle,
		AccessNavigatorFilter,
		AccessNavigatorItemSimple,
		AccessNavigatorItem,
		OutlookNavigatorBand,
		AccessNavigatorCommandItem,
		AccessTabContainerControlBtn,
		AccessTabButton,
		AccessNavigatorBandFirst,
		AccessNavigatorBand
		}
}
