/*
 * Enumerates color slots for painted parts of ribbon, form and navigator controls, such as frames,
 * edges, title and menu text, separators and a usual background.
 */
namespace ObriRex.ActionSet.Common {

	/// <summary>
	/// Members take implicit values from zero in declaration order, so inserting one mid-list
	/// renumbers every later member.
	/// </summary>
	internal enum ColorTarget {
		ForeColor,
		ComboBoxFrame,
		GalleryFrame,
		ButtonGroupFrame,
		GroupedButtonEdge,
		OfficeButtonFrameHov,
		OfficeButtonFramePsh,
		RibbonBarFrameDark,
		RibbonBarFrameLightDef,
		RibbonBarFrameLightHov,
		RibbonPageFrame,
		FormFrame,
		FormTitleBottomEdge1,
		FormTitleBottomEdge2,
		FormTitleText,
		RibbonMainMenuSeparator,
		RibbonMainMenuSeparatorLight,
		RibbonMainMenuText,
		RibbonBarTitleText,
		RibbonPageButtonActiveText,
		RibbonPageButtonInactiveText,
		ControlForeColor,
		AccessNavigatorBandText,
		NavigatorControlFrame,
		OutlookNavigatorBandActiveText,
		OutlookNavigatorBandInactiveText,
		NavigatorMenuSection,
		UsualBackground,
	}
}
