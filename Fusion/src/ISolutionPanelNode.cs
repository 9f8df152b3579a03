/*
 * Solution panel tree node that carries a name and an attached object.
 */
using System;
using System.Windows.Forms;

namespace Fusion
{
    public interface ISolutionPanelNode
    {
        string Name { get;set;}

        object Object { get;set;}

        void Expand();
    }
}
