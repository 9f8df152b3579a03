using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.EntrySet.Extenders.Design;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Properties;
using System.Security.Permissions;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    #region Enums
    /// <summary>
    /// Enumeration for the available flag shapes.
    /// </summary>
    [Serializable()]
    public enum FlagShape
    {
        /// <summary>
        /// Flag shape.
        /// </summary>
        Flag = 0,
        /// <summary>
        /// Exclamation mark shape.
        /// </summary>
        Exclamation = 1,
        /// <summary>
        /// Information shape.
        /// </summary>
        Point = 2,
        /// <summary>
        /// Diamond shape.
        /// </summary>
        Diamond = 3,
        /// <summary>
        /// Arrow shape.
        /// </summary>
        Arrow = 4,
        /// <summary>
        /// Up arrow shape.
        /// </summary>
        ArrowUp = 5,
        /// <summary>
        /// Down arrow shape.
        /// </summary>
        ArrowDown = 6,
        /// <summary>
        /// Custom shape, use this if you are using a custom image.
        /// </summary>
        Custom = 999
    }
    /// <summary>
    /// Enumeration for the available required signe shapes.
    /// </summary>
    [Serializable()]
    public enum RequiredSignShape
    {
        /// <summary>
        /// Point shape.
        /// </summary>
        Point = 1,
        /// <summary>
        /// Star shape.
        /// </summary>
        Star = 2,
        /// <summary>
        /// Diamond shape.
        /// </summary>
        Diamond = 3,
        /// <summary>
        /// Custom shape, use this if you are using a custom image.
        /// </summary>
        Custom = 999
    }
    /// <summary>
    /// Enumeration for the available border styles.
    /// </summary>
    [Serializable()]
    public enum BorderStyle
    {
        /// <summary>
        /// No border.
        /// </summary>
        None = 0,
        /// <summary>
        /// Solid border.
        /// </summary>
        Solid = 1,
        /// <summary>
        /// Dotted border.
        /// </summary>
        Dot = 2,
        /// <summary>
        /// Double border.
        /// </summary>
        Double = 3
    }
    /// <summary>
    /// The availble state styling sources.
    /// </summary>
    [Serializable()]
    public enum StyleSource
    {
        /// <summary>
        /// Use the styling information of the parent control.
        /// </summary>
        Parent = 0,
        /// <summary>
        /// Use the locally extended styling information of the extended control.
        /// </summary>
        Local = 1,
        /// <summary>
        /// Use the styling information of a VisualExtender.
        /// </summary>
        Extender
    }
    /// <summary>
    /// The available side positions.
    /// </summary>
    [Serializable()]
    public enum Position
    {
        /// <summary>
        /// Position on the left side.
        /// </summary>
        LeftSide = 0,
        /// <summary>
        /// Position on the right side.
        /// </summary>
        RightSide = 1
    }
    /// <summary>
    /// The avaialable positions for a TitleStrip control.
    /// </summary>
    [Serializable()]
    public enum TitleStripAlignment
    {
        /// <summary>
        /// Position the TitleStrip control on the left side of the associated control.
        /// </summary>
        Left = 0,
        /// <summary>
        /// Position the TitleStrip control on the right side of the associated control.
        /// </summary>
        Right = 1,
        /// <summary>
        /// Position the TitleStrip control on the top of the associated control.
        /// </summary>
        Top = 2,
        /// <summary>
        /// Position the TitleStrip control on the bottom of the associated control.
        /// </summary>
        Bottom = 3
    }
    /// <summary>
    /// The available hyperlink behaviors.
    /// </summary>
    [Serializable()]
    public enum HyperlinkBehavior
    {
        /// <summary>
        /// Always underlines the text.
        /// </summary>
        AlwaysUnderline = 0,
        /// <summary>
        /// Underlines the text when the mouse pointer hovers over the control.
        /// </summary>
        HoverUnderline = 1,
        /// <summary>
        /// Never underlines the text.
        /// </summary>
        NeverUnderline = 2
    }
    #endregion

}
