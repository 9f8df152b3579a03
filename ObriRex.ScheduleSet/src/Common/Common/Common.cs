using System;
using System.Drawing;
using ObriRex.ScheduleSet.Calendars.Common.Elements;

namespace ObriRex.ScheduleSet.Calendars.Common.Common {
    /// <summary>
    /// A function taking and returning a color.
    /// </summary>
    internal delegate Color ColorFunction(Color c);
    /// <summary>
    /// The idea is to get a common API for rendering these disparate classes.
    /// </summary>
    internal enum ColorTarget {
        ForeColor,
        FormFrame,
        AccessNavigatorBandText
    }
    /// <summary>
    /// A variety of states that some attribute or other may adopt. Not all of these make sense for a scrollbar,
    /// but they do for buttons and other UI elements.
    /// </summary>
    [Flags]
    internal enum ControlState {
        /// <summary>
        /// The control is in its normal, default state, not being hovered or pushed or anything.
        /// </summary>
        Default = 0,
        /// <summary>
        /// The mouse is over the control.
        /// </summary>
        Hovered = 1,
        /// <summary>
        /// The mouse button is down while hovering over the control.
        /// </summary>
        Pushed = 2,
        /// <summary>
        /// For SelectableControls (like Navigators), this is the class's indication that the control has been selected.
        /// </summary>
        Selected = 16,
        /// <summary>
        /// A mask used to pick off single-bit states while ignoring the various parts of 0xffffffff.
        /// </summary>
        BasicStatesMask = 15,
        /// <summary>
        /// For controls with a concept of being disabled, this is the state corresponding to that.
        /// </summary>
        Disabled = 32

    }
    /// <summary>
    /// The ten members take values 0 to 9 in declaration order.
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
        NavigationBarArrowDef,
        NavigationBarArrowHov
    }
    internal enum FrameTarget {
        MultiFaceButton
    }
    internal enum ImageTarget {
        /// <summary>
        /// Empty is the zero value, so an unassigned ImageTarget is Empty.
        /// </summary>
        Empty,
        ScrollBarLeft,
        ScrollBarRight,
        ScrollBarUp,
        ScrollBarDown,
        NavigatorRestoreArrow,
        NavigatorMinimizeArrow,
        AccessNavigatorCollapseArrow,
        MonthSelectorButton,
        NavigationBarPageUp,
        NavigationBarUp,
        NavigationBarDown,
        NavigationBarPageDown
    }
    /// <summary>
    /// These members match Calendars.Common.ParagraphAlignment, but the enum is a distinct type.
    /// Converting between the two needs an explicit cast.
    /// </summary>
    internal enum ParagraphAlignment {
        Left, Center, Right, Full
    }
    /// <summary>
    /// This is also duplicated in Calendars.Common with the same members and order.
    /// </summary>
    internal enum ParagraphVerticalAlignment {
        Top, Center, Bottom
    }
    /// <summary>
    /// The trailing comma after the last member is allowed and adds no value.
    /// </summary>
    internal enum StateDependentFillTarget {
        NavigatorMinimizedHeaderBg,
        NavigatorTitleBtn,
        MultiFaceButton,
        MonthNavigatorArrow,
    }
    /// <summary>
    /// Defines relationship between the fill-pattern image and the rectangle it is filling.
    /// </summary>
    internal enum TilingStyle {
        /// <summary>
        /// Tile is the zero value and so the default for an unassigned field.
        /// </summary>
        Tile,
        Stretch,
        HTileVStretch,
        Center,
        Right
    }
}
