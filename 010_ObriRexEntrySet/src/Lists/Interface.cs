namespace ObriRex.EntrySet.Lists
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Implemented by controls that hold one lookup item bound to their data.
    /// </summary>
    internal interface IDataLookupControl
    {
        DataLookupProviderItem LookupItem { get; set; }
    }

    internal interface IDesignerStyleManager
    {
        /// <summary>
        /// Its signature matches EventHandler, so it can be subscribed straight to an event.
        /// </summary>
        void ApplyStyle(object sender, EventArgs e);
    }

    /// <summary>
    /// Lets a drop-down host read the chosen item and its display text without knowing the
    /// control's type.
    /// </summary>
    public interface IDropDownControl
    {
        event EventHandler DropDownSelectionChanged;
        string DropDownSelectionText { get; }
        object DropDownSelectionItem { get; }
    }

    /// <summary>
    /// Contract for cell editors hosted by the grid; InitializeControl gets row, cell, column and
    /// grid before editing starts.
    /// </summary>
    public interface ILightGridEditControl
    {
        LightGridRow Row { get; set; }
        LightGridCell Cell { get; set; }
        LightGridColumn Column { get; set; }
        LightGrid LightGrid { get; set; }

        string GetText();
        object GetValue();
        bool InitializeControl(LightGridRow row, LightGridCell cell, LightGridColumn column, LightGrid lightGrid);
        /// <summary>
        /// Returns false when the value is rejected, passing the text to show through the out
        /// parameter.
        /// </summary>
        bool Validate(out string errorValidationText);
    }

    /// <summary>
    /// Contract for editors hosted by the Outlook-style list; DestroyControl ends the edit session.
    /// </summary>
    internal interface IOutlookListEditControl
    {
        OutlookListRow Row { get; set; }
        OutlookListCell Cell { get; set; }
        OutlookListColumn Column { get; set; }
        OutlookList OutlookList { get; set; }

        void SetText(string text);
        string OutlookListReturnText();
        object OutlookListReturnValue();
        bool InitializeControl(OutlookListRow row, OutlookListCell cell, OutlookListColumn column, OutlookList OutlookList);
        void DestroyControl();
    }

    /// <summary>
    /// Optional features that a pop-up container can expose by implementing these interfaces.
    /// </summary>
    internal interface IPopupContainerHeader
    {
        bool ShowHeader { get; set; }
        bool HeaderCloseButtonVisible { get; set; }
        string HeaderText { get; set; }
    }

    internal interface IPopupContainerResizable
    {
        bool AllowListResize { get; set; }
    }

    internal interface IPopupContainerStatusLine
    {
        bool ShowStatus { get; set; }
        string StatusText { get; set; }
    }
}
