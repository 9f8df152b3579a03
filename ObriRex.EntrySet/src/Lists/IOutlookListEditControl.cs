/*
 * Declares what an OutlookList cell editor offers: its row, cell, column and list, setup through
 * InitializeControl returning a bool, text set and read back, a value read back and
 * DestroyControl.
 */
namespace ObriRex.EntrySet.Lists
{
    using System;
    using System.Windows.Forms;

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
}
