using System;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Arguments for the CommandItem click event.
	/// </summary>
	[Serializable()]
	public class CommandItemEventArgs : EventArgs 
	{
		CommandButtonItem m_CommandButtonItem;
		CommandButton m_Button;
	
		/// <summary>
		/// Both arguments are stored as given, with no null check, so either property can return
		/// null.
		/// </summary>
		public CommandItemEventArgs(CommandButtonItem commandButtonItem, CommandButton button)
		{
			m_CommandButtonItem = commandButtonItem;
			m_Button = button;
		}

		/// <summary>
		/// Gets the CommandButtonItem that was clicked
		/// </summary>
		public CommandButtonItem CommandButtonItem { get { return m_CommandButtonItem; }
		}

		/// <summary>
		/// Gets the CommandButton that was clicked
		/// </summary>
		public CommandButton Button { get { return m_Button; } }

	}
}
