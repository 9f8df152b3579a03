using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Extenders.ItemBindingExtender
{
	#region EventArgs

	#region ItemChangingEventArgs

	/// <summary>
	/// Class containing data for the ItemChanging event.
	/// </summary>
	public class ItemChangingEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Values are held as object, so a handler must cast them to the item's own type; either
		/// one may be null.
		/// </summary>
		private object m_CurrentValue;
		private object m_NewValue;
		private string m_Id;

		/// <summary>
		/// Constructor of the ItemChangingEventArgs class.
		/// </summary>
		/// <param name="currentValue">The item's current value.</param>
		/// <param name="newValue">The item's new value.</param>
		/// <param name="cancel">Tells whether the editing was cancelled.</param>
		/// <param name="id">The item ID.</param>
		public ItemChangingEventArgs(object currentValue, object newValue, string id, bool cancel)
		{
			m_CurrentValue = currentValue;
			m_NewValue = newValue;
			// The cancel flag passed in becomes the starting value of CancelEventArgs.Cancel, and
			// a handler may still change it.
			Cancel = cancel;
			m_Id = id;
		}

		/// <summary>
		/// Gets the item's current value.
		/// </summary>
		public object CurrentValue
		{
			get
			{
				return m_CurrentValue;
			}
		}

		/// <summary>
		/// Gets or set the item's new value.
		/// </summary>
		public object NewValue
		{
			get
			{
				return m_NewValue;
			}
			// A handler may replace the value about to be stored, not only cancel the change.
			set
			{
				m_NewValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the item ID.
		/// </summary>
		public string Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
	}

	#endregion

	#region ItemChangedEventArgs

	/// <summary>
	/// Class containing data for the ItemChanged event.
	/// </summary>
	public class ItemChangedEventArgs
	{
		/// <summary>
		/// This type carries no cancel flag, because it is raised after the value has already
		/// changed.
		/// </summary>
		private object m_CurrentValue;
		private object m_OldValue;
		private string m_Id;

		/// <summary>
		/// Constructor of the ItemChangedEventArgs class.
		/// </summary>
		/// <param name="currentValue">The item's current value.</param>
		/// <param name="oldValue">The item's old value.</param>
		/// <param name="id">The item ID.</param>
		public ItemChangedEventArgs(object currentValue, object oldValue, string id)
		{
			// The current value is read-only here; OldValue keeps the value from before the change
			// for comparison.
			m_CurrentValue = currentValue;
			m_OldValue = oldValue;
			m_Id = id;
		}

		/// <summary>
		/// Gets the item's current value.
		/// </summary>
		public object CurrentValue
		{
			get
			{
				return m_CurrentValue;
			}
		}

		/// <summary>
		/// Gets the item's old value.
		/// </summary>
		public object OldValue
		{
			get
			{
				return m_OldValue;
			}
		}

		/// <summary>
		/// Gets or sets the item ID.
		/// </summary>
		public string Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
	}

	#endregion

	#endregion
}
