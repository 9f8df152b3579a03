/*
 * Contract of the grid's cell editors: InitializeControl binds the editor to a cell, or to a
 * filter row cell when cell is null, and returning false drops the editor; Validate then stores
 * the value.
 */
namespace ObriRex.EntrySet.Lists
{
    using System;
    using System.Windows.Forms;

    public interface ILightGridEditControl
    {
        LightGridRow Row { get; set; }
        LightGridCell Cell { get; set; }
        LightGridColumn Column { get; set; }
        LightGrid LightGrid { get; set; }

        string GetText();
        object GetValue();
        bool InitializeControl(LightGridRow row, LightGridCell cell, LightGridColumn column, LightGrid lightGrid);
        bool Validate(out string errorValidationText);
    }
}
