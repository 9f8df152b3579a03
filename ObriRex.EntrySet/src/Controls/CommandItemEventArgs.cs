using System;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Specifies arguments for command events
    /// </summary>
    [Serializable]
    public class CommandItemEventArgs : EventArgs
    {
        /// <summary>
        /// Both references are stored as given, with no null check, so either property can return
        /// null. They are never reassigned after construction.
        /// </summary>
        private CommandButtonItem m_CommandButtonItem;
        private CommandButton m_Button;
        /// <summary>
        /// Creates a new instance of the event argument class <see cref="CommandItemEventArgs"/>
        /// </summary>
        /// <param name="commandButtonItem">CommandButtonItem that generated the event</param>
        /// <param name="button">CommandButton that generated the click</param>
        public CommandItemEventArgs(CommandButtonItem commandButtonItem, CommandButton button)
        {
            // The item is stored separately from the button so a handler can tell which of the
            // item's buttons raised the click.
            m_CommandButtonItem = commandButtonItem;
            m_Button = button;
        }

        /// <summary>
        /// Gets the <see cref="CommandButtonItem"/> instance that generated the event
        /// </summary>
        public CommandButtonItem CommandButtonItem
        {
            get { return m_CommandButtonItem; }
        }

        /// <summary>
        /// Gets the <see cref="CommandButton"/> instance that was clicked
        /// </summary>
        public CommandButton Button
        {
            get { return m_Button; }
        }
    }
}
