/*
 * Interfaces that each gather one small set of members: a lookup item, a style-apply handler,
 * drop-down selection reporting, and popup header, resize and status-line settings.
 */
namespace ObriRex.EntrySet.Lists
{
    using System;
    using System.Windows.Forms;

    internal interface IDataLookupControl
    {
        DataLookupProviderItem LookupItem { get; set; }
    }

    internal interface IDesignerStyleManager
    {
        /// <summary>
        /// Its (object, EventArgs) shape matches EventHandler, so the method can be subscribed
        /// directly to an EventHandler event.
        /// </summary>
        void ApplyStyle(object sender, EventArgs e);
    }

    public interface IDropDownControl
    {
        event EventHandler DropDownSelectionChanged;
        string DropDownSelectionText { get; }
        object DropDownSelectionItem { get; }
    }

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
