using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Provides data for the DropDownShowing event.
    /// </summary>
    public class DropDownShowingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Cancel is inherited from CancelEventArgs, and this class only adds the control. The
        /// control-only constructor starts with Cancel false. The cancel-only constructor leaves
        /// Control null.
        /// </summary>
        private Control m_Control;

        /// <summary>
        /// Initializes a new instance of the DropDownShowingEventArgs class.
        /// </summary>
        /// <param name="control">Control whose drop-dow is about to be shown. </param>
        public DropDownShowingEventArgs(Control control) : base(false)
        {
            this.m_Control = control;
        }

        /// <summary>
        /// Initializes a new instance of the DropDownShowingEventArgs class.
        /// </summary>
        /// <param name="cancel">true to cancel; otherwise false.</param>
        /// <param name="control">Control whose drop-dow is about to be shown. </param>
        public DropDownShowingEventArgs(bool cancel, Control control) : base(cancel)
        {
            this.m_Control = control;
        }

        /// <summary>
        /// Initializes a new instance of the DropDownShowingEventArgs class.
        /// </summary>
        /// <param name="cancel">true to cancel; otherwise false.</param>
        public DropDownShowingEventArgs(bool cancel) : base(cancel)
        {            
        }

        /// <summary>
        /// Gets or sets a reference to the Control whose drop-down is about to be shown.
        /// </summary>
        public Control Control
        {
            // A handler can read or replace the control before the drop-down is shown.
            get { return this.m_Control; }
            set { this.m_Control = value; }
        }
    }
}
