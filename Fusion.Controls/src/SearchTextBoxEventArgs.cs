/*
 * Event data holding one text string, set by the constructor.
 */
using System;

namespace Fusion.Controls
{
    public class SearchTextBoxEventArgs : System.EventArgs
    {
        public SearchTextBoxEventArgs(string text)
        {
            this.Text = text;
        }
        public string Text;
    }
}
