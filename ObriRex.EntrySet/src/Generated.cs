using System;
using System.Drawing;
using System.Windows.Forms;


#pragma warning disable 162
#pragma warning disable 219


namespace ObriRex.EntrySet
{
	#region Common.cs
	/// <summary>
	/// Specifies the theme of the EntryPad and EntryBox controls.
	/// </summary>
	public enum Theme
	{
		/// <summary>
		/// Specifies the classic theme that supports shadows and indendation appearance.
		/// </summary>
		Classic = 0,
		/// <summary>
		/// Specifies a theme that looks pretty much like a textbox in Microsoft Windows Vista.
		/// </summary>
		Vista = 1,
		Windows,
		Office2003,
		Light,
		Default,
		Mac,
		FormManager,
		Flat,
		Office2000,
		OfficeXP,
		Standard,
	}

	/// <summary>
	/// Specifies the border style of the EntryPad and EntryBox controls.
	/// </summary>
	[Serializable]
	public enum BorderStyle
	{
		/// <summary>
		/// Specifies no border whatsoever.
		/// </summary>
		None = 0,
		/// <summary>
		/// Specifies a solid border.
		/// </summary>
		Solid = 1,
		/// <summary>
		/// Specifies a dotted border.
		/// </summary>
		Dot = 2,
		/// <summary>
		/// Specifies a double border.
		/// </summary>
		Double = 3,
		ThinLightShadow,
		Fixed3D,
		ThreeDimensional,
		Dashed,
		Thick,
		FixedSingle = Solid,
		Dotted = Dot,
	}

	/// <summary>
	/// Specifies the border width of the EntryPad and EntryBox controls.
	/// </summary>
	public enum BorderWidth
	{
		/// <summary>
		/// Specifies a thin border.
		/// </summary>
		Thin = 1,
		/// <summary>
		/// Specifies a medium border.
		/// </summary>
		Medium = 2,
		/// <summary>
		/// Specifies a thick border.
		/// </summary>
		Thick = 3,
	}

	/// <summary>
	/// Specifies the style of the EntryPad and EntryBox controls.
	/// </summary>
	[Serializable]
	public enum Shape
	{
		/// <summary>
		/// Specifies a shap that looks more edgy and rectangular.
		/// </summary>
		Classic = 0,
		/// <summary>
		/// Specifies a shape that looks is right angled and has rounded edges.
		/// </summary>
		Rounded = 1,
		/// <summary>
		/// Specifies a shape that looks similar to some controls in Microsoft Windows Vista.
		/// </summary>
		Vista = 2,
		/// <summary>
		/// Specifies a shape that has slightly chamfered top and bottom edges.
		/// </summary>
		Chamfered = 3,
		Rectangular,
		RoundCorners,
		Trapezoid,
		RoundedComplex,
		Square,
		Octagonal,
		Default,
		Semicircled,
		Triangle,
		Parallelogram,
		RightTriangle,
		Flat,
		RectangleShape,
		ChamferedShape,
		ChamferedOffice2000Shape,
		ChamferedOfficeXPShape,
		RectangleOffice2000Shape,
		RectangleOfficeXPShape,
		RoundedOffice2006,
		Cropped,
		Standard,
		Rectangle = Classic,
		RoundedRectangle = Rounded,
	}

	/// <summary>
	/// Specifies the fill style / background style of the EntryPad and EntryBox controls.
	/// </summary>
	[Serializable]
	public enum FillStyle
	{
		/// <summary>
		/// Specifies an unmoving solid fill color.
		/// </summary>
		Flat = 0,
		/// <summary>
		/// Specifies a fading in/out fill color in horizontal orientation.
		/// </summary>
		VerticalFading,
		/// <summary>
		/// Specifies a fading in/out fill color in vertical orientation.
		/// </summary>
		HorizontalFading,
		/// <summary>
		/// Specifies a fading in/out fill color in diagonal orientation (up).
		/// </summary>
		DiagonalBackward,
		/// <summary>
		/// Specifies a fading in/out fill color in diagonal orientation (down).
		/// </summary>
		DiagonalForward,
		/// <summary>
		/// Specifies a fading in/out fill color similar to Microsoft Windows Vista.
		/// </summary>
		VistaFading,
		/// <summary>
		/// Specifies a fading in/out fill color in vertical orientation.
		/// </summary>
		VerticalFading2,
		/// <summary>
		/// Specifies a fading in/out fill color in vertical orientation.
		/// </summary>
		VerticalFading3,
		Empty,
		None,
		Filled,
		Mirror,
		Fixed = Flat,
		Solid = Flat,
		OneColor = Flat,
		// The area painter's names for the same fills.
		Glassy = VistaFading,
		WinXP = VerticalFading2,
		Diagonal1 = DiagonalBackward,
		Diagonal2 = DiagonalForward,
		GradientHorizontal = HorizontalFading,
		GradientVertical = VerticalFading,
	}

	/// <summary>
	/// Specifies the applicable shadow of the EntryPad and EntryBox controls.
	/// </summary>
	[Serializable]
	public enum Shadow
	{
		/// <summary>
		/// Specifies the left shadow.
		/// </summary>
		Left = 0,
		/// <summary>
		/// Specifies the top shadow.
		/// </summary>
		Top = 1,
		/// <summary>
		/// Specifies the top left shadow.
		/// </summary>
		TopLeft = 2,
		/// <summary>
		/// Specifies the right shadow.
		/// </summary>
		Right = 3,
		/// <summary>
		/// Specifies the bottom shadow.
		/// </summary>
		Bottom = 4,
		/// <summary>
		/// Specifies the bottom right shadow.
		/// </summary>
		BottomRight = 5,
		/// <summary>
		/// Specifies the left, top, right and bottom shadow.
		/// </summary>
		Full = 6,
		/// <summary>
		/// Specifies no shadow at all.
		/// </summary>
		None = 7,
	}

	/// <summary>
	/// Specifies an action that is being performed by the user.
	/// </summary>
	[Flags]
	public enum FocusBehavior
	{
		/// <summary>
		/// Deletes all text.
		/// </summary>
		DeleteAll = 1,
		/// <summary>
		/// Deletes all text but can be undone by the Escape key.
		/// </summary>
		DeleteAllRestore = 2,
		/// <summary>
		/// Selects all text.
		/// </summary>
		SelectAll = 4,
		/// <summary>
		/// Moves to the beginning of the text.
		/// </summary>
		MoveFirst = 8,
		/// <summary>
		/// Moves to the end of the text.
		/// </summary>
		MoveLast = 16,
	}

	/// <summary>
	/// Specifies the evaluation mode of a CollectionTracker.
	/// </summary>
	[Serializable]
	public enum EvaluationMode
	{
		/// <summary>
		/// Specifies that the CollectionTracker will list items with the best match first.
		/// </summary>
		Automatic = 1,
		/// <summary>
		/// Specifies that the CollectionTracker will list completing items first.
		/// </summary>
		Manual = 2,
	}

	#endregion

	#region TextEngine.cs
	/// <summary>
	/// Specifies the type of underline.
	/// </summary>
	[Serializable]
	public enum UnderlineStyle
	{
		/// <summary>
		/// A solid undeline.
		/// </summary>
		Solid = 1,
		/// <summary>
		/// A dotted underline.
		/// </summary>
		Dot = 2,
		/// <summary>
		/// A dashed underline.
		/// </summary>
		Dash = 3,
		/// <summary>
		/// A tilde underline.
		/// </summary>
		Tilde = 4,
		WiggleLine,
	}

	/// <summary>
	/// Specifies the desired line alignment.
	/// </summary>
	public enum ParagraphAlignment
	{
		/// <summary>
		/// Left text alignment.
		/// </summary>
		Left = 0,
		/// <summary>
		/// Center text alignment.
		/// </summary>
		Center = 1,
		/// <summary>
		/// Right text alignment.
		/// </summary>
		Right = 2,
		/// <summary>
		/// Full text alignment.
		/// </summary>
		Full = 3,
		Near = Left,
		Far = Right,
	}

	/// <summary>
	/// Specifies the desired vertical alignment.
	/// </summary>
	public enum ParagraphVerticalAlignment
	{
		/// <summary>
		/// Top text alignment.
		/// </summary>
		Top = 0,
		/// <summary>
		/// Center text alignment.
		/// </summary>
		Center = 1,
		/// <summary>
		/// Bottom text alignment.
		/// </summary>
		Bottom = 2,
		Middle = Center,
	}
	#endregion

	#region CollectionTracker.cs
	/// <summary>
	/// Specifies the location of the MarkStrip of a CollectionTracker control.
	/// </summary>
	public enum MarkAlignment
	{
		/// <summary>
		/// Specifies that a vertical strip of marks will be shown at the top.
		/// </summary>
		UpperCorner = 1,
		/// <summary>
		/// Specifies that the marks of a MarkStrip will be drawn to the first line of a textbox.
		/// </summary>
		Strip = 2,
		/// <summary>
		/// Specifies that a vertical strip of marks will be shown at the bottom.
		/// </summary>
		LowerCorner = 3,
		Top,
		Bottom,
		Middle,
		TopLeft,
		BottomLeft,
		Left,
	}
	#endregion
}

namespace ObriRex.EntrySet.Controls
{
	#region Enums.cs
	/// <summary>
	/// Specifies the rendering theme of the sliding tab control.
	/// </summary>
	public enum TabControlTheme
	{
		/// <summary>
		/// Specifies a theme that supports a flat appearance similar to Microsoft Windows XP.
		/// </summary>
		Classic = 0,
		/// <summary>
		/// Specifies a theme that supports a chamfered style tab page headers.
		/// </summary>
		Chamfered = 2,
		/// <summary>
		/// Specifies a theme that supports a rounded style tab page headers.
		/// </summary>
		Rounded = 1,
		/// <summary>
		/// Specifies a theme that supports a flat appearance similar to Microsoft Windows XP.
		/// </summary>
		XP = 3,
		Rectangle,
		/// <summary>
		/// Specifies a theme whose tab page headers stand grouped in one strip.
		/// </summary>
		Grouped,
		/// <summary>
		/// Specifies a theme with white card tab pages.
		/// </summary>
		WhiteCard,
	}

	/// <summary>
	/// Specifies the theme of CommandButton and ToggleButton controls.
	/// </summary>
	public enum ButtonTheme
	{
		/// <summary>
		/// Flat Microsoft Windows Standard theme.
		/// </summary>
		Standard = 0,
		/// <summary>
		/// Custom flat theme.
		/// </summary>
		Flat = 1,
		/// <summary>
		/// Rounded small theme similar to Microsoft Windows Live Messenger.
		/// </summary>
		RoundedSmall = 2,
		/// <summary>
		/// Rounded fat theme.
		/// </summary>
		Rounded = 3,
		/// <summary>
		/// Vista glass theme. This theme will display a normal rounded button if glass is not available.
		/// </summary>
		Vista = 4,
	}

	/// <summary>
	/// Specifies the rendering style of a TabButton.
	/// </summary>
	public enum TabButtonMode
	{
		/// <summary>
		/// A TabButton should appear as two independent buttons.
		/// </summary>
		Buttons = 0,
		/// <summary>
		/// A TabButton should appear as a popup button.
		/// </summary>
		Popup = 1,
	}

	/// <summary>
	/// Specifies how the TaskItem control image is being aligned.
	/// </summary>
	public enum CheckBoxImageAlign
	{
		/// <summary>
		/// Specifies that the image will appear in front of the text.
		/// </summary>
		InfrontOfText,
		/// <summary>
		/// Specifies that the image will appear behind the text.
		/// </summary>
		BehindText
	}

	/// <summary>
	/// Specifies the theme of a TaskItem control.
	/// </summary>
	public enum CheckBoxTheme
	{
		/// <summary>
		/// TaskItem will have a flat appearance, similar to Microsoft Office 2003's task pane.
		/// </summary>
		Flat,
		/// <summary>
		/// TaskItem will have an appearance similar to Microsoft Windows XP's default theme.
		/// </summary>
		XP,
		/// <summary>
		/// TaskItem will have an appearance similar to Microsoft Windows Classic.
		/// </summary>
		Classic3D,
		/// <summary>
		/// TaskItem will have a bold appearance, similar to Microsoft Visual Studio 2005.
		/// </summary>
		Bold,
		/// <summary>
		/// TaskItem will have a glassy appearance, similar to Windows Vista default taskpane.
		/// </summary>
		Glass,
	}

	/// <summary>
	/// Specifies the type of text border of a FormManager.
	/// </summary>
	public enum HeaderBorderFading
	{
		/// <summary>
		/// Specifies that the border will be drawn over the complete width of the header.
		/// </summary>
		None,
		/// <summary>
		/// Specifies that the border will fade on the left and right side of the header.
		/// </summary>
		SideFade,
		/// <summary>
		/// Specifies that the border will fade from the center of the header to the left and right.
		/// </summary>
		CenterFade
	}

	/// <summary>
	/// Specifies the style of the text border of a FormManager.
	/// </summary>
	public enum HeaderLineStyle
	{
		/// <summary>
		/// Specifies that the border will consist of a simple line.
		/// </summary>
		Simple,
		/// <summary>
		/// Specifies that the border will consist of a double line.
		/// </summary>
		Double,
		/// <summary>
		/// Specifies that the border will consist of a triple line.
		/// </summary>
		Triple,
	}

	/// <summary>
	/// Specifies the orientation of the Divider control.
	/// </summary>
	public enum DividerOrientation
	{
		/// <summary>
		/// Specifies that the Divider will be oriented vertically.
		/// </summary>
		Vertical,
		/// <summary>
		/// Specifies that the Divider will be oriented horizontally.
		/// </summary>
		Horizontal,
	}

	/// <summary>
	/// Specifies the type of border fading of the Divider control.
	/// </summary>
	public enum DividerFading
	{
		/// <summary>
		/// Specifies that the Divider will have no border fading.
		/// </summary>
		None,
		/// <summary>
		/// Specifies that the Divider will fade at its sides.
		/// </summary>
		SideFade,
		/// <summary>
		/// Specifies that the Divider will fade in at its center.
		/// </summary>
		CenterFade,
	}

	/// <summary>
	/// Specifies the line style of the Divider control.
	/// </summary>
	public enum DividerLineStyle
	{
		/// <summary>
		/// Specifies that the Divider will draw simple lines.
		/// </summary>
		Simple,
		/// <summary>
		/// Specifies that the Divider will draw double lines.
		/// </summary>
		Double,
		/// <summary>
		/// Specifies that the Divider will draw triple lines.
		/// </summary>
		Triple,
		Single = Simple,
	}

	/// <summary>
	/// Specifies possible preset styles for automatic header templates.
	/// </summary>
	public enum HeaderStyleTemplateType
	{
		/// <summary>
		/// Specifies the BigHeader style.
		/// </summary>
		BigHeader,
		/// <summary>
		/// Specifies the Banner3D style.
		/// </summary>
		Banner3D,
		/// <summary>
		/// Specifies the BannerFlat style.
		/// </summary>
		BannerFlat,
		PCDefault,
	}

	/// <summary>
	/// Specifies the border drawing style for a ContainerPanel.
	/// </summary>
	[Flags]
	public enum ContainerPanelBorder
	{
		/// <summary>
		/// No border.
		/// </summary>
		None = 0,
		/// <summary>
		/// Left border.
		/// </summary>
		Left = 1,
		/// <summary>
		/// Right border.
		/// </summary>
		Right = 2,
		/// <summary>
		/// Top border.
		/// </summary>
		Top = 4,
		/// <summary>
		/// Bottom border.
		/// </summary>
		Bottom = 8,
	}

	/// <summary>
	/// Specifies the background for a ContainerPanel.
	/// </summary>
	public enum ContainerPanelBackground
	{
		/// <summary>
		/// Specifies that the panel should have no background.
		/// </summary>
		None,
		/// <summary>
		/// Specifies a background similar to the first logo in Microsoft Office 2007.
		/// </summary>
		SkyLine1,
		/// <summary>
		/// Specifies a background similar to the second logo in Microsoft Office 2007.
		/// </summary>
		SkyLine2,
		/// <summary>
		/// Specifies a background similar to the third logo in Microsoft Office 2007.
		/// </summary>
		Curvature1,
		/// <summary>
		/// Specifies a background similar to the fourth logo in Microsoft Office 2007.
		/// </summary>
		Curvature2,
		/// <summary>
		/// Specifies a background similar to the fifth logo in Microsoft Office 2007.
		/// </summary>
		Cloud1,
		/// <summary>
		/// Specifies a background similar to the sixth logo in Microsoft Office 2007.
		/// </summary>
		Cloud2,
		/// <summary>
		/// Specifies a background similar to the seventh logo in Microsoft Office 2007.
		/// </summary>
		Sphere1,
		/// <summary>
		/// Specifies a background similar to the eigth logo in Microsoft Office 2007.
		/// </summary>
		Sphere2,
		/// <summary>
		/// Specifies a background similar to the nineth logo in Microsoft Office 2007.
		/// </summary>
		Spotlights1,
		/// <summary>
		/// Specifies a background similar to the tenth logo in Microsoft Office 2007.
		/// </summary>
		Spotlights2,
		/// <summary>
		/// Specifies a background similar to the eleventh logo in Microsoft Office 2007.
		/// </summary>
		Square1,
		/// <summary>
		/// Specifies a background similar to the twelfth logo in Microsoft Office 2007.
		/// </summary>
		Square2,
		/// <summary>
		/// Specifies a background similar to the thirteenth logo in Microsoft Office 2007.
		/// </summary>
		Office1,
		/// <summary>
		/// Specifies a background similar to the fourteenth logo in Microsoft Office 2007.
		/// </summary>
		Office2,
	}

	/// <summary>
	/// Specifies the control mode for ComboSuggestingTextBox and ComboBox controls.
	/// </summary>
	public enum DropDownMode
	{
		/// <summary>
		/// Specifies that the control drops down a list and that the user can enter free text in the textbox part.
		/// </summary>
		DropDown,
		/// <summary>
		/// Specifies that the control drops down a list and that the user can only select items that are listed in the dropdown.
		/// </summary>
		DropDownList,
	}

	/// <summary>
	/// Specifies the shape of the flag logo displayed in FormManager controls.
	/// </summary>
	[Serializable]
	public enum ControlsFlagShape
	{
		/// <summary>
		/// Specifies that the flag logo will appear rectangular.
		/// </summary>
		Flag,
		/// <summary>
		/// Specifies that the flag logo will appear with exclamation shape.
		/// </summary>
		Exclamation,
		/// <summary>
		/// Specifies that the flag logo will appear with a point shape.
		/// </summary>
		Point,
		/// <summary>
		/// Specifies that the flag logo will appear with a diamond shaped cut edge.
		/// </summary>
		Diamond,
		/// <summary>
		/// Specifies that the flag logo will appear with an arrow shape.
		/// </summary>
		Arrow,
		/// <summary>
		/// Specifies that the flag logo will appear with an arrow up shape.
		/// </summary>
		ArrowUp,
		/// <summary>
		/// Specifies that the flag logo will appear with an arrow down shape.
		/// </summary>
		ArrowDown,
		/// <summary>
		/// Specifies that the flag logo will appear with an information shape.
		/// </summary>
		Information,
	}
	#endregion

	#region CommandButton.cs
	/// <summary>
	/// Specifies an event handler for the CommandClick event of the CommandButton class.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="args">Provides the event data.</param>
	public delegate void CommandButtonCommandClickHandler(object sender, CommandItemEventArgs args);
	#endregion

	#region ProgressBar.cs
	/// <summary>
	/// Specifies an event handler for the SubItemEndEditing event of the ProgressItemCollection class.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">Provides the event data.</param>
	internal delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

	/// <summary>
	/// Specifies an event handler for sub item events of the ProgressItemCollection class.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">Provides the event data.</param>
	internal delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
	#endregion

	#region Internal.ProgressBar.cs
	/// <summary>
	/// Specifies the style of the Microsoft Windows standard ProgressBar controls.
	/// </summary>
	public enum SystemProgressBarOrientation
	{
		/// <summary>
		/// Specifies that the standard Microsoft Windows ProgressBar will be displayed horizontally.
		/// </summary>
		Horizontal = 0,
		/// <summary>
		/// Specifies that the standard Microsoft Windows ProgressBar will be displayed vertically.
		/// </summary>
		Vertical = 1,
	}

	/// <summary>
	/// Values are passed to the visual styles renderer as part identifiers, so they must not be
	/// renumbered.
	/// </summary>
	internal enum ProgressBarParts
	{
		Bar = 1,
		BarVert = 2,
		Chunk = 3,
		ChunkVert = 4,
	}

	/// <summary>
	/// Used as a visual styles state identifier and must keep this value.
	/// </summary>
	internal enum ProgressBarStates
	{
		Normal = 1,
	}
	#endregion

	#region TaskItem.cs
	/// <summary>
	/// Describes an expand or collapse in progress; Static means no animation is running.
	/// </summary>
	internal enum TaskPanelState
	{
		Static = 0,
		Expanding = 1,
		Collapsing = 2,
	}
	#endregion

	#region ControlsFlag.cs
	/// <summary>
	/// Represents the method that will hanlde changes of a collection like a CustomFlags collection.
	/// </summary>
	/// <param name="sender">The sender of an event.</param>
	/// <param name="e">Provides the event data.</param>
	public delegate void CollectionUpdatedEventHandler(object sender, System.EventArgs e);
	#endregion

	#region Interface.cs
	/// <summary>
	/// Defines a control that can display textual descriptions of itself.
	/// </summary>
	public interface IControlDescription
	{
		/// <summary>
		/// Gets or sets the description to be displayed in a FormManager control.
		/// </summary>
		string Description { get; set;	}
	}

	/// <summary>
	/// Defines a control that can hold a StickyLabelList.
	/// </summary>
	public interface IStickyLabelControl
	{
		/// <summary>
		/// Gets or sets the StickyLabelList of the control.
		/// </summary>
		StickyLabel StickyLabel { get; set; }

		/// <summary>
		/// Clears all StickyLabel eventhandlers of the control.
		/// </summary>
		void ClearStickyHandlers();
	}

	/// <summary>
	/// Defines a control that can hold a FormManagerStyle.
	/// </summary>
	public interface IFormManagerControl
	{
		/// <summary>
		/// Gets the FormManagerStyle of the control.
		/// </summary>
		FormManagerStyle FormManagerStyle { get; set;	}
	}

	/// <summary>
	/// Defines a control that may highlight until the mouse leaves it.
	/// </summary>
	public interface IControlHighlight
	{
		/// <summary>
		/// Gets or sets a value indicating whether a control will highlight until the mouse has left it.
		/// </summary>
		bool ControlHighlight { get; set;	}
	}
	#endregion
}
namespace ObriRex.EntrySet.Common
{
	#region Interfaces.cs

	/// <summary>
	/// Maps one color to another; used to derive altered versions of themed values.
	/// </summary>
	internal delegate Color ColorFunction(Color c);

	/// <summary>
	/// Returns a new altered object built by applying the function to its colors.
	/// </summary>
	internal interface IAlterable
	{
		object Alter(ColorFunction fn);
	}

	/// <summary>
	/// Matches members of a Windows Forms scroll bar, so a standard or custom scroll bar can be
	/// used behind one interface.
	/// </summary>
	internal interface IScrollbar
	{
		event System.Windows.Forms.ScrollEventHandler Scroll;
		AnchorStyles Anchor { get; set; }
		bool CausesValidation { get; set; }
		Point Location { get; set; }
		string Name { get; set; }
		Control Parent { get; set; }
		int Height { get; set; }
		int Width { get; set; }
		int Value { get; set; }
		int Maximum { get; set; }
		int Minimum { get; set; }
		bool Visible { get; set; }
		int Top { get; set; }
		int Left { get; set; }
		int LargeChange { get; set; }
		int SmallChange { get; set; }
		int Right { get; }
		int Bottom { get; }
	}
	#endregion

	#region FormManager Zeugs

	internal enum ImageAlignment
	{
		Top,
		Left,
		BestFit,
	}
	#endregion

	#region Helper stuff
	/// <summary>
	/// Combinable edges; All sets all four bits, value 15.
	/// </summary>
	[Flags]
	internal enum RectangleParts
	{
		Left = 1,
		Right = 2,
		Top = 4,
		Bottom = 8,

		All = Left|Top|Right|Bottom,
	}
	#endregion

	#region Common.cs
	/// <summary>
	/// Specifies the style of the scrollbar displayed in EntryPad controls.
	/// </summary>
	public enum SystemScrollBarTheme
	{
		/// <summary>
		/// Specifies that the scrollbar will be displayed according to Microsoft Windows default theme, the visual style of the system.
		/// </summary>
		System = 0,
		/// <summary>
		/// Specifies that the scrollbar will be displayed flat.
		/// </summary>
		Flat = 1,
		/// <summary>
		/// Specifies that the scrollbar will be displayed flat with a classic border.
		/// </summary>
		Classic = 2,
	}
	#endregion

	#region TimingManager.cs
	/// <summary>
	/// Raised by the timing data object that owns a timed task.
	/// </summary>
	internal delegate void TimingEventHandler(TimingData sender, TimingEventArgs e);
	#endregion

	#region General.ControlsCommon.cs
	/// <summary>
	/// A parameterless callback, used for delayed calls such as the default state reset.
	/// </summary>
	internal delegate void SimpleDelegate();

	/// <summary>
	/// Receives a raw window message.
	/// </summary>
	internal delegate void MessageHandler(Message msg);

	/// <summary>
	/// Specifies the layout of a NiceLayoutPanel.
	/// </summary>
	internal enum NiceLayoutType
	{
		/// <summary>
		/// Children stack top to bottom and are fitted to the panel width.
		/// </summary>
		Vertical,
		/// <summary>
		/// Children are placed left to right and fitted to the panel height.
		/// </summary>
		Horizontal,
		/// <summary>
		/// The panel does not position or size children.
		/// </summary>
		Free,
	}
	#endregion
}
namespace ObriRex.EntrySet.Controls.Internal
{
	#region Interop
	/// <summary>
	/// Blend flags for alpha blending; the values must match the Windows constants.
	/// </summary>
	internal enum AlphaFlags : byte
	{
		AC_SRC_OVER = 0x00,
		AC_SRC_ALPHA = 0x01,
	}
	#endregion

	#region WindowsToolkit
	/// <summary>
	/// Return values for the mouse activate window message, matching the Windows constants.
	/// </summary>
	internal enum MouseActivateFlags
	{
		MA_ACTIVATE = 1,
		MA_ACTIVATEANDEAT = 2,
		MA_NOACTIVATE = 3,
		MA_NOACTIVATEANDEAT = 4,
	}
	#endregion
}
namespace ObriRex.EntrySet.Controls.Design
{
	#region Interop
	/// <summary>
	/// Native structures whose field order and 32-bit sizes must match the Windows definitions for
	/// interop.
	/// </summary>
	internal struct POINT
	{
		public Int32 x;
		public Int32 y;
	}
	internal struct SIZE
	{
		public Int32 cx;
		public Int32 cy;
	}
	internal struct RECT
	{
		public Int32 left;
		public Int32 top;
		public Int32 right;
		public Int32 bottom;
	}
	/// <summary>
	/// cbSize must be set to the size of the structure before it is passed to Windows.
	/// </summary>
	internal struct TRACKMOUSEEVENTS 
	{
		public UInt32 cbSize;
		public UInt32 dwFlags;
		public IntPtr hWnd;
		public UInt32 dwHoverTime;
	}
	internal struct LOGBRUSH
	{
		public UInt32 lbStyle;
		public UInt32 lbColor;
		public UInt32 lbHatch;
	}
	internal enum HitTest
	{
		/// <summary>
		/// Returned from hit testing so mouse input passes to the window underneath.
		/// </summary>
		HTTRANSPARENT = -1,
	}
	internal enum MouseActivateFlags
	{
		MA_NOACTIVATE = 3,
	}
	/// <summary>
	/// Flags for peeking at queued messages; the values must match the Windows constants.
	/// </summary>
	internal enum PeekMessageFlags
	{
		PM_NOREMOVE = 0x0000,
		PM_REMOVE = 0x0001,
		PM_NOYIELD = 0x0002,
	}
	internal enum VirtualKeys
	{
		VK_ESCAPE = 0x1b,
	}
	/// <summary>
	/// Extended window styles for a topmost layered tool window, as used for popups.
	/// </summary>
	internal enum WindowExStyles
	{
		WS_EX_TOOLWINDOW = 0x00000080,
		WS_EX_TOPMOST    = 0x00000008,
		WS_EX_LAYERED    = 0x00080000,
	}
	internal enum WindowStyles : uint
	{
		/// <summary>
		/// Declared as unsigned because the high bit is set.
		/// </summary>
		WS_POPUP = 0x80000000,
		WS_EX_TOPMOST = 0x00000008,
		WS_EX_TOOLWINDOW = 0x00000080,
		WS_EX_LAYERED = 0x00080000,
	}
	internal enum AlphaFlags : byte
	{
		AC_SRC_OVER = 0x00,
		AC_SRC_ALPHA = 0x01,
	}
	internal enum UpdateLayeredWindowsFlags
	{
		/// <summary>
		/// Tells the layered window update to use the per-pixel alpha blend.
		/// </summary>
		ULW_ALPHA = 0x00000002,
	}
	/// <summary>
	/// Show commands; SW_SHOWNOACTIVATE shows a window without taking focus.
	/// </summary>
	internal enum ShowWindowStyles : short
	{
		SW_HIDE = 0,
		SW_SHOWNOACTIVATE = 4,
	}
	#endregion
}
#pragma warning restore 162
#pragma warning restore 219
