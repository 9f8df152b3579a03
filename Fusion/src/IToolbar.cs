/*
 * Named toolbar with load and unload notifications as plain EventHandler events.
 */
using System;
using System.Windows.Forms;

namespace Fusion
{
    public interface IToolbar
    {
        event EventHandler OnLoad;
        event EventHandler OnUnload;

        string Name { get;set;}
    }
}
