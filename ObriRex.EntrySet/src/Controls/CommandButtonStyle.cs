using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Defines the style of Command Button controls.
	/// </summary>
	[Serializable, TypeConverter(typeof(CommandButtonStyleConverter))]
    [DesignTimeVisible(false), ToolboxItem(false)]
	public class CommandButtonStyle : ButtonStyle
	{
        private CommandButtonMenuStyle m_MenuStyle = new CommandButtonMenuStyle();

		public CommandButtonStyle()
		{
            
		}

        public override string ToString()
        {
            // Anything that shows this style through ToString shows no text.
            return string.Empty;
        }

        /// <summary>
        /// The command button the style is drawn on; it repaints whenever the style changes.
        /// </summary>
        internal CommandButton Button
        {
            get { return m_Button; }
            set
            {
                if (m_Button == value)
                    return;
                OnInvalidate -= new EventHandler(OnStyleInvalidate);
                m_Button = value;
                if (m_Button != null)
                    OnInvalidate += new EventHandler(OnStyleInvalidate);
            }
        }
        private CommandButton m_Button;

        private void OnStyleInvalidate(object sender, EventArgs e)
        {
            if (m_Button != null)
                m_Button.Invalidate();
        }

        /// <summary>
        /// Gets/sets the menu style of the control.
        /// </summary>
        [Category("Appearance"), Description("Gets/sets the menu style of the control.")]
        public CommandButtonMenuStyle MenuStyle
        {
            get { return m_MenuStyle; }
            // Null is stored as given, and Invalidate runs on every assignment, even when the same
            // instance is set again.
            set { m_MenuStyle = value; Invalidate(); }
        }
    }
}
