/*
 * Holds the value sets the list controls choose from: fill, image and frame targets, grid and list
 * settings, alignments, line and underline styles, and node and picture-list options. Most members
 * take implicit values from 0 upward in declaration order, so the first member is also the enum's
 * default value and inserting a member shifts the numbers of all later ones. A few enums set
 * explicit numbers or aliases instead. Several LightGrid and OutlookList enums are near twins, but
 * their numbers agree only up to the point where one of them adds a member, so a cast between
 * twins is right only up to there.
 */
namespace ObriRex.EntrySet.Lists
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Fifty members numbered 0 to 49; FormBackground0 is 47 and comes after the numbered a/b pairs
    /// (FormBackground1a is 33, FormBackground7b is 46), so its number does not follow from its
    /// name.
    /// </summary>
    internal enum FillTarget
    {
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
        RibbonFormResizeHandler
    }

    /// <summary>
    /// Values 0 to 6 match the first seven members of NodeFlagStyle, so a cast from FlagShape to
    /// NodeFlagStyle keeps the same shape.
    /// </summary>
    [Serializable]
    public enum FlagShape
    {
        Flag,
        Exclamation,
        Point,
        Diamond,
        Arrow,
        ArrowUp,
        ArrowDown
    }

    /// <summary>
    /// With a single member, RibbonMainMenuFrame is 0 and therefore also the enum's default value.
    /// </summary>
    internal enum FrameTarget
    {
        RibbonMainMenuFrame
    }

    public enum IconState
    {
        None,
        Unread,
        Read,
        Replied,
        Forwarded,
        Custom
    }

    /// <summary>
    /// Values run 0 to 23; IconCircleHover (22) and HelpButton (23) come after the main menu
    /// buttons rather than next to IconCircle (18).
    /// </summary>
    internal enum ImageTarget
    {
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
        HelpButton
    }

    /// <summary>
    /// High is 0, so default(Importance) and a zero-filled field read as High, not Normal.
    /// </summary>
    public enum Importance
    {
        High,
        Normal,
        Low
    }

    public enum LightGridColumnButtonAlignment
    {
        Left,
        Right
    }

    public enum LightGridColumnDataType
    {
        String,
        Number,
        Date,
        Boolean,
        /// <summary>
        /// Text is an alias of String, both 0, so comparisons cannot tell them apart, and ToString
        /// or Enum.GetName for 0 may return either name.
        /// </summary>
        Text = String
    }

    public enum LightGridColumnState
    {
        None,
        Pressed,
        Hot
    }

    public enum LightGridEditControlType
    {
        None,
        TextBox,
        ListBox,
        DateTimePicker,
        CheckBox,
        RadioButton,
        Custom
    }

    public enum LightGridEditMode
    {
        AfterFocus,
        FirstClick
    }

    /// <summary>
    /// Adds TotalRow at 5 compared with OutlookListFilterMenuItemType, so from Equals on each value
    /// here is one higher; Contains, for example, is 10 here and 9 there.
    /// </summary>
    internal enum LightGridFilterMenuItemType
    {
        SortAZ,
        SortZA,
        ClearSort,
        ClearFilter,
        TextFilter,
        TotalRow,
        Equals,
        DoesNotEqual,
        BeginsWith,
        DoesNotBeginWith,
        Contains,
        DoesNotContain,
        EndsWith,
        DoesNotEndWith
    }

    public enum LightGridFlagAlignment
    {
        Left,
        Right
    }

    public enum LightGridGridLine
    {
        Both,
        Vertical,
        Horizontal
    }

    /// <summary>
    /// The numbers are explicit and not in declaration order: None 0, Solid 1, Dash 2, Dot 3;
    /// Enum.GetValues lists them in that numeric order.
    /// </summary>
    public enum LightGridGridLineStyle
    {
        None,
        Dash = 2,
        Dot = 3,
        Solid = 1
    }

    public enum LightGridHighlightShape
    {
        RoundedRectangle,
        FilledRoundedRectangle
    }

    public enum LightGridImageAlignment
    {
        Left,
        Right
    }

    public enum LightGridMode
    {
        Normal,
        Virtual
    }

    /// <summary>
    /// Unlike OutlookListRegion there is no None member, so the default value 0 is Header.
    /// </summary>
    public enum LightGridRegion
    {
        Header,
        Client,
        Nonclient
    }

    public enum LightGridSelectionMode
    {
        None,
        One,
        MultiSimple,
        MultiExtended
    }

    /// <summary>
    /// None is last (3), so the default value 0 is FixedLine, not None.
    /// </summary>
    public enum LightGridShadowMode
    {
        FixedLine,
        GridHeader,
        ColumnHeader,
        None
    }

    /// <summary>
    /// Values match OutlookListState through FilterRowSelecting (23); FxRowSelecting takes 24 here
    /// and shifts the rest, so ColumnDragDrop is 27 here and 26 in OutlookListState.
    /// </summary>
    public enum LightGridState
    {
        None,
        Selecting,
        ColumnSelect,
        ColumnResizing,
        HeaderHeightResizing,
        ColumnHeaderHeightResizing,
        StatusRowHeightResizing,
        TotalRowHeightResizing,
        TotalRowWidthResizing,
        DataNavigatorRowHeightResizing,
        DataNavigatorRowRecordFirst,
        DataNavigatorRowRecordLast,
        DataNavigatorRowRecordNext,
        DataNavigatorRowRecordPrevious,
        DataNavigatorRowRecordNextPage,
        DataNavigatorRowRecordPreviousPage,
        DataNavigatorRowRecordText,
        DataNavigatorRowFilter,
        QuickBrowseSelecting,
        TotalRowColumnsSelecting,
        TotalRowFunctionsSelecting,
        GridMenuSelecting,
        RowHeightResizing,
        FilterRowSelecting,
        FxRowSelecting,
        FixedColumnChanging,
        FilterColumnSelecting,
        ColumnDragDrop,
        ColumnExpandIconSelecting,
        ColumnButtonSelecting
    }

    public enum LightGridStatusRowMode
    {
        StatusRowText,
        TrackCells,
        HintText
    }

    public enum LightGridTheme
    {
        Normal,
        Flat,
        XP,
        OfficeBlue,
        OfficeBlack
    }

    /// <summary>
    /// None through Sum (0 to 5) match OutlookListTotalRowFunction; Custom, at 6, has no
    /// counterpart there.
    /// </summary>
    public enum LightGridTotalRowFunction
    {
        None,
        Average,
        Count,
        Max,
        Min,
        Sum,
        Custom
    }

    /// <summary>
    /// RowsAndColumns is 3, numerically Rows | Columns (1 | 2), although the enum carries no Flags
    /// attribute.
    /// </summary>
    public enum LightGridTrackingMode
    {
        None,
        Rows,
        Columns,
        RowsAndColumns
    }

    internal enum LightGridViewModeTheme
    {
        Default,
        Simple,
        Browser,
        ReadOnly
    }

    /// <summary>
    /// No member is 0, so default(LineStyle) names no member and Enum.IsDefined returns false for
    /// it. Dot is 1 and Solid is 2 here, while the grid line styles use Solid 1 and Dot 3, so a
    /// cast between them changes the style.
    /// </summary>
    public enum LineStyle
    {
        Dot = 1,
        Solid = 2
    }

    /// <summary>
    /// Same five members and values as ListBoxViewModeTheme, so the two map one to one by cast.
    /// </summary>
    internal enum ListBoxDropDownViewModeTheme
    {
        Default,
        FadingCards,
        FadingCards2,
        FadingCards3,
        VistaCards
    }

    public enum ListBoxImageAlign
    {
        Left,
        Right
    }

    /// <summary>
    /// Center is last (2), after Right, so the numbers do not follow left-to-right position.
    /// </summary>
    public enum ListBoxTextAlign
    {
        Left,
        Right,
        Center
    }

    internal enum ListBoxViewModeTheme
    {
        Default,
        FadingCards,
        FadingCards2,
        FadingCards3,
        VistaCards
    }

    public enum MultiListCheckAlign
    {
        Left,
        Right
    }

    public enum MultiListCheckingMode
    {
        Item,
        CheckBox
    }

    internal enum MultiListDropDownViewModeTheme
    {
        Default,
        NoFlag,
        NoCheck,
        FadingCards,
        FadingCards2,
        FadingCards3,
        VistaCards
    }

    /// <summary>
    /// Left positions are 0 to 2 and Right positions 3 to 5, each in Top, Center, Bottom order. So
    /// value / 3 gives the side and value % 3 the vertical place; RightCenter, 4, gives side 1 and
    /// place 1.
    /// </summary>
    public enum MultiListFlagAlign
    {
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom
    }

    public enum MultiListImageAlign
    {
        Left,
        Right
    }

    public enum MultiListItemTheme
    {
        Full,
        Classic
    }

    public enum MultiListTextAlign
    {
        Left,
        Right,
        Center
    }

    internal enum MultiListViewModeTheme
    {
        Default,
        NoFlag,
        NoCheck,
        FadingCards,
        FadingCards2,
        FadingCards3,
        VistaCards
    }

    internal enum NodeDropMode
    {
        DropUnder,
        DropInfront,
        DropAfter,
        DropLeft,
        DropRight
    }

    /// <summary>
    /// Custom, at 7, is the only member with no FlagShape counterpart.
    /// </summary>
    public enum NodeFlagStyle
    {
        Flag,
        Exclamation,
        Point,
        Diamond,
        Arrow,
        ArrowUp,
        ArrowDown,
        Custom
    }

    /// <summary>
    /// Center is 1 here, between Top and Bottom, while PictureListTextVerticalAlign puts Center
    /// last at 2, so a cast between the two swaps Center and Bottom.
    /// </summary>
    public enum NodeImageAlign
    {
        Top,
        Center,
        Bottom
    }

    public enum NodeStyleSource
    {
        Default,
        Parent,
        Local
    }

    internal enum OfficeBackgroundTheme
    {
        Blue,
        Black
    }

    public enum OutlookListColumnState
    {
        None,
        Pressed,
        Hot
    }

    internal enum OutlookListColumnsId
    {
        Importance,
        IconState,
        Attachment,
        From,
        To,
        Cc,
        EmailAccount,
        Subject,
        Received,
        Sent,
        Size,
        Flag,
        Text
    }

    /// <summary>
    /// Value 2 is ComboBox here where LightGridEditControlType has ListBox, and there is no Custom
    /// member; the other values line up.
    /// </summary>
    internal enum OutlookListEditControlType
    {
        None,
        TextBox,
        ComboBox,
        DateTimePicker,
        CheckBox,
        RadioButton
    }

    internal enum OutlookListFilterMenuItemType
    {
        SortAZ,
        SortZA,
        ClearSort,
        ClearFilter,
        TextFilter,
        Equals,
        DoesNotEqual,
        BeginsWith,
        DoesNotBeginWith,
        Contains,
        DoesNotContain,
        EndsWith,
        DoesNotEndWith
    }

    internal enum OutlookListFlagAlignment
    {
        Left,
        Right
    }

    public enum OutlookListGridLine
    {
        Both,
        Vertical,
        Horizontal
    }

    public enum OutlookListGridLineMode
    {
        Cell,
        Row
    }

    /// <summary>
    /// Same explicit numbers as LightGridGridLineStyle: None 0, Solid 1, Dash 2, Dot 3.
    /// </summary>
    public enum OutlookListGridLineStyle
    {
        None,
        Dash = 2,
        Dot = 3,
        Solid = 1
    }

    public enum OutlookListHighlightShape
    {
        RoundedRectangle,
        FilledRoundedRectangle
    }

    public enum OutlookListImageAlignment
    {
        Left,
        Right
    }

    /// <summary>
    /// Header, Client and Nonclient take 0 to 2 as in LightGridRegion; None adds 3.
    /// </summary>
    public enum OutlookListRegion
    {
        Header,
        Client,
        Nonclient,
        /// <summary>
        /// No region is tracked, as while a column header is dragged.
        /// </summary>
        None
    }

    /// <summary>
    /// The first four values match LightGridSelectionMode; OnePerGroup, at 4, exists only here.
    /// </summary>
    public enum OutlookListSelectionMode
    {
        None,
        One,
        MultiSimple,
        MultiExtended,
        /// <summary>
        /// One row at a time, as One; a row's selection also drops its item from the selected
        /// items first.
        /// </summary>
        OnePerGroup
    }

    public enum OutlookListShadowMode
    {
        FixedLine,
        GridHeader,
        ColumnHeader,
        None
    }

    public enum OutlookListState
    {
        None,
        Selecting,
        ColumnSelect,
        ColumnResizing,
        HeaderHeightResizing,
        ColumnHeaderHeightResizing,
        StatusRowHeightResizing,
        TotalRowHeightResizing,
        TotalRowWidthResizing,
        DataNavigatorRowHeightResizing,
        DataNavigatorRowRecordFirst,
        DataNavigatorRowRecordLast,
        DataNavigatorRowRecordNext,
        DataNavigatorRowRecordPrevious,
        DataNavigatorRowRecordNextPage,
        DataNavigatorRowRecordPreviousPage,
        DataNavigatorRowRecordText,
        DataNavigatorRowFilter,
        QuickBrowseSelecting,
        TotalRowColumnsSelecting,
        TotalRowFunctionsSelecting,
        GridMenuSelecting,
        RowHeightResizing,
        FilterRowSelecting,
        FixedColumnChanging,
        FilterColumnSelecting,
        ColumnDragDrop
    }

    public enum OutlookListStatusRowMode
    {
        StatusRowText,
        TrackCells,
        HintText
    }

    public enum OutlookListTheme
    {
        Normal,
        Flat,
        XP,
        OfficeBlue,
        OfficeBlack
    }

    public enum OutlookListTotalRowFunction
    {
        None,
        Average,
        Count,
        Max,
        Min,
        Sum
    }

    public enum OutlookListTrackingMode
    {
        None,
        Rows,
        Columns,
        RowsAndColumns
    }

    /// <summary>
    /// Mirrors PictureListViewModeTheme from 0 to 7; the three image sizes sit at 1 to 3, ahead of
    /// the card styles.
    /// </summary>
    internal enum PictureListDropDownViewModeTheme
    {
        Default,
        ImageSmall,
        ImageMedium,
        ImageLarge,
        FadingCards,
        FadingCards2,
        FadingCards3,
        VistaCards
    }

    public enum PictureListTextHorizontalAlign
    {
        Left,
        Right,
        Center
    }

    public enum PictureListTextVerticalAlign
    {
        Top,
        Bottom,
        Center
    }

    internal enum PictureListViewModeTheme
    {
        Default,
        ImageSmall,
        ImageMedium,
        ImageLarge,
        FadingCards,
        FadingCards2,
        FadingCards3,
        VistaCards
    }

    /// <summary>
    /// Flat is 0, so Flat, not Normal, is the default value.
    /// </summary>
    internal enum RadioButtonTheme
    {
        Flat,
        Glass,
        Normal
    }

    public enum ScrollbarTheme
    {
        /// <summary>
        /// Office12 is 0 and System is 1; Office and Default are set to 0 explicitly below, so
        /// three names share 0 and only System differs. Without those explicit zeros they would
        /// take 2 and 3. The Obsolete attribute marks only the Office12 name, so code that uses
        /// Office or Default for the same value compiles without a warning.
        /// </summary>
        [Obsolete]
        Office12,
        System,
        /// <summary>
        /// The office-themed scroll bar: the name the lists use for Office12.
        /// </summary>
        Office = 0,
        /// <summary>
        /// The lists' default theme, the office-themed scroll bar.
        /// </summary>
        Default = 0
    }

    /// <summary>
    /// Single is 0 and the default; this set has no None member, unlike the grid and list selection
    /// modes.
    /// </summary>
    public enum SelectionMode
    {
        Single,
        Multiple,
        MultipleExtended
    }

    public enum SortDirection
    {
        Ascending,
        Descending
    }

    internal enum StateDependentFillTarget
    {
        GroupedButtonFill,
        GalleryControlButton,
        ComboBoxDropDownButton,
        SystemButtonFill,
        RibbonBarTitle
    }

    internal enum TilingStyle
    {
        Tile,
        Stretch,
        HTileVStretch,
        Center,
        Right
    }

    /// <summary>
    /// Starts at 1 with no zero member, so default(UnderlineStyle) names no member. Dot is 2 and
    /// Dash is 3, the reverse of the grid line styles, where Dash is 2 and Dot is 3.
    /// </summary>
    public enum UnderlineStyle
    {
        Solid = 1,
        Dot = 2,
        Dash = 3,
        Tilde = 4
    }
}
