using System;
using System.Windows.Forms;
using System.Drawing.Design;
using ObriRex.EntrySet.Properties;

namespace ObriRex.EntrySet.Lists
{
    #region Panel
    /// <summary>
    /// Specified the shape of the expand box.
    /// </summary>
    public enum ExpandBoxShape
    {
        /// <summary>
        /// Displays the Windows XP explorer styled expand box.
        /// </summary>
        XP = 0,
        /// <summary>
        /// Displays the Windows Vista explorer styled expand box.
        /// </summary>
        Flat = 1,
        /// <summary>
        /// The expand box is not displayed.
        /// </summary>
        Transparent = 2
    }

    /// <summary>
    /// Specified the borders of the container panel.
    /// </summary>
    [Flags]
    internal enum ContainerPanelBorder
    {
        /// <summary>
        /// No borders.
        /// </summary>
        None    = 0x0000,
        /// <summary>
        /// Left border.
        /// </summary>
        Left    = 0x0001,
        /// <summary>
        /// Right border.
        /// </summary>
        Right   = 0x0002,
        /// <summary>
        /// Top border.
        /// </summary>
        Top     = 0x0004,
        /// <summary>
        /// Bottom border.
        /// </summary>
        Bottom  = 0x0008
    }

    #endregion

	#region ControlState

    /// <summary>
    /// Specifies the visual state of a control.
    /// </summary>
    [Flags]
    internal enum ControlState
    {
        /// <summary>
        /// Default state.
        /// </summary>
        Default         = 0x0000,
        /// <summary>
        /// The mouse pointer hovers over the control.
        /// </summary>
        Hovered         = 0x0001,
        /// <summary>
        /// The control is pushed.
        /// </summary>
        Pushed          = 0x0002,
        /// <summary>
        /// The control is disabled.
        /// </summary>
        Disabled        = 0x0004,
        /// <summary>
        /// The control is selected.
        /// </summary>
        Selected        = 0x0010,
        /// <summary>
        /// Mask of the basic states.
        /// </summary>
        BasicStatesMask = 0x000F,
        Normal          = Default,
        Enabled         = Default,
        Mouse_Click     = Pushed
    }

	#endregion

    #region ColorTarget

    /// <summary>
    /// The available targets of a color.
    /// </summary>
    internal enum ColorTarget
    {
        /// <summary>
        /// Every member has an explicit value, so reordering the list or adding to its end leaves
        /// existing numbers unchanged. ForeColor (0) and ControlForeColor (21) are separate targets
        /// with distinct values.
        /// </summary>
        ForeColor = 0,
        ComboBoxFrame = 1,
        GalleryFrame = 2,
        ButtonGroupFrame = 3,
        GroupedButtonEdge = 4,
        OfficeButtonFrameHov = 5,
        OfficeButtonFramePsh = 6,
        RibbonBarFrameDark = 7,
        RibbonBarFrameLightDef = 8,
        RibbonBarFrameLightHov = 9,
        RibbonPageFrame = 10,
        FormFrame = 11,
        FormTitleBottomEdge1 = 12,
        FormTitleBottomEdge2 = 13,
        FormTitleText = 14,
        RibbonMainMenuSeparator = 15,
        RibbonMainMenuSeparatorLight = 16,
        RibbonMainMenuText = 17,
        RibbonBarTitleText = 18,
        RibbonPageButtonActiveText = 19,
        RibbonPageButtonInactiveText = 20,
        ControlForeColor = 21
    }

    #endregion
    #region Enums 
    #region Enums for DividerShape



    /// <summary>
    /// The available divider styles.
    /// </summary>
    public enum DividerStyle
    {
        /// <summary>
        /// Displays a borken line.
        /// </summary>
        Dash = 0,
        /// <summary>
        /// Displays a dash - dot line.
        /// </summary>
        DashDot = 1,
        /// <summary>
        /// Displays a dash - dot - dot line.
        /// </summary>
        DashDotDot = 2,
        /// <summary>
        /// Displays a dotted line.
        /// </summary>
        Dot = 3,
        /// <summary>
        /// Displays a solid line.
        /// </summary>
        Solid = 4
    }



    #endregion


        #region Enums used for ColorListBox



        #region Enums for CheckBoxBorderStyle

        /// <summary>
        /// Border styles for the <see cref="CheckedListBox1"/> component
        /// </summary>
        public enum CheckBoxBorderStyle
        {
            /// <summary>
            /// No Border
            /// </summary>
            None = 0,
            /// <summary>
            /// Normal Border, depends upon the current CheckBox <see cref="CheckBoxTheme"/>
            /// </summary>
            Solid = 1,
            /// <summary>
            /// Dotted 3D border with white background
            /// </summary>
            Dot = 2,
            /// <summary>
            /// Explorer like Border
            /// </summary>
            XP = 3
        }

        #endregion

        #region Enums for ContextMenuSource

        /// <summary>
        /// Used to specific the origin of the context menu.
        /// </summary>
        public enum ContextMenuSource
        {
            /// <summary>
            /// No context menu.
            /// </summary>
            None = 0,
            /// <summary>
            /// Use the context menu of the <see cref="CheckedListBox1"/> parent control.
            /// </summary>
            Parent = 1,
            /// <summary>
            /// Use the context menu the <see cref="CheckedListBox1"/> control.
            /// </summary>
            Local = 2
        }

        #endregion

        #region Enums used internally

        /// <summary>
        /// The available view modes.
        /// </summary>
        internal enum ColorListViewModeTheme
        {
            /// <summary>
            /// The default theme.
            /// </summary>
            Default = 0,
            /// <summary>
            /// Flating control over parent that only appears on mousehover.
            /// </summary>
            FadingCards = 1,
            /// <summary>
            /// Flating control over parent overbright even when hidden.
            /// </summary>
            FadingCards2 = 2,
            /// <summary>
            /// Flating control over parent overbright always visible.
            /// </summary>
            FadingCards3 = 3,
            /// <summary>
            /// Cardboard over Cardboard control.
            /// </summary>
            VistaCards = 4
        }
        /// <summary>
        /// The available drop down view modes.
        /// </summary>
        internal enum ColorListDropDownViewModeTheme
        {
            /// <summary>
            /// The default theme.
            /// </summary>
            Default = 0,
            /// <summary>
            /// Flating control over parent that only appears on mousehover.
            /// </summary>
            FadingCards = 1,
            /// <summary>
            /// Flating control over parent overbright even when hidden.
            /// </summary>
            FadingCards2 = 2,
            /// <summary>
            /// Flating control over parent overbright always visible.
            /// </summary>
            FadingCards3 = 3,
            /// <summary>
            /// Cardboard over Cardboard control.
            /// </summary>
            VistaCards = 4
        }


        /// <summary>
        /// The avaiable themes.
        /// </summary>
        internal enum CheckBoxTheme
        {
            /// <summary>
            /// Flat borders
            /// </summary>
            Flat = 0,
            /// <summary>
            /// System margins, System color, no 3D borders
            /// </summary>
            Glass = 1,
            /// <summary>
            /// no rounded corners
            /// </summary>
            Bold = 2,
            /// <summary>
            /// Explorer like 
            /// </summary>
            XP = 3,
            /// <summary>
            /// Office 2003 Task Part Like 
            /// </summary>
            Classic3D = 4
        }

        #endregion

        #region Enums for TextAlign

        /// <summary>
        /// Specifies the alignment of the text of the items inside the color list.
        /// </summary>
        public enum ColorListTextAlign
        {
            /// <summary>
            /// The text is aligned on the left side of the center area of the item.
            /// </summary>
            Left,
            /// <summary>
            /// The text is aligned on the right side of the center area of the item.
            /// </summary>
            Right,
            /// <summary>
            /// The text is centered inside the center area of the item.
            /// </summary>
            Center
        }

        #endregion

        /// <summary>
        /// The available docking positions for the drop down.
        /// </summary>
        internal enum DockMenuResult
        {
            /// <summary>
            /// These members have no explicit values, so RIGHT is 0, LEFT 1, TOP 2, BOTTOM 3 and
            /// NONE 4. Reordering them changes what each number means. Because NONE is last,
            /// default(DockMenuResult) is RIGHT, not NONE.
            /// </summary>
            RIGHT,
            LEFT,
            TOP,
            BOTTOM,
            NONE
        }

        #region Events





        /// <summary>
        /// Represents a method for handling the <see cref="ColorListDropDownBox.DropDownShowing"/> event of the color list drop down control.
        /// </summary>
        public delegate void DropDownShowingHandler(object sender, DropDownShowingEventArgs e);



        /// <summary>
        /// Represents a method for handling the <see cref="ColorListDropDownBox.DropDownClosing"/> event of the color list drop down control.
        /// </summary>
        public delegate void DropDownClosingHandler(object sender, DropDownClosingEventArgs e);

        #endregion
        #endregion
    #endregion Enums
}
