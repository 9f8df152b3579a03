/*
 * Keeps one lazily created, shared registry that maps label controls to their holder controls and
 * keeps a list of event handlers per control. AddLabel and AddHandler fill it. ReInitLabelHolder
 * then walks every registered holder, detaches that holder's handlers from its EditBox events and
 * calls EndInit on it.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls 
{
	/// <summary>
	/// Summary description for StickyLabelManager.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class StickyLabelManager 
	{
		private static StickyLabelManager m_Instance;
		/// <summary>
		/// Maps label to holder. Each label has at most one holder, because AddLabel replaces any
		/// existing entry.
		/// </summary>
		private Hashtable m_MapLabel2Control = null;
        /// <summary>
        /// Maps a control to an ArrayList of EventHandler in registration order. The same handler
        /// may appear more than once.
        /// </summary>
        private Hashtable m_Handlers = new Hashtable();
		 
		private StickyLabelManager()
		{
			m_MapLabel2Control = new Hashtable();
		}

		public void AddHandler(Control ctrl, EventHandler handler)
		{
			if (ctrl == null || handler == null)
			{
				return;
			}
			ArrayList list;
			if (!m_Handlers.Contains(ctrl))
			{
				list = new ArrayList();
				m_Handlers.Add(ctrl, list);
			}
			else
			{
				list = m_Handlers[ctrl] as ArrayList;
			}
			list.Add(handler);
		}

		/// <summary>
		/// Returns the stored list itself, so a caller's changes alter the registry. A null or
		/// unknown control gets a new empty list that is not stored.
		/// </summary>
		public ArrayList GetHandlers(Control ctrl)
		{
			if (ctrl == null)
			{
				return new ArrayList();
			}
			ArrayList list = m_Handlers[ctrl] as ArrayList;
			if (list == null)
			{
				return new ArrayList();
			}
			return list;
		}

		public void ReInitLabelHolder(Control control)
		{
			if (control == null)
			{
				return;
			}
			// Iterates a snapshot of the keys. Handlers are looked up by holder, so they must have
			// been added under the holder, not the label.
			ArrayList list = new ArrayList(m_MapLabel2Control.Keys);
			object[] keys = list.ToArray();
			foreach (object index in keys)
			{
				if (index != null)
				{
					Control ctrl = m_MapLabel2Control[index] as Control;
					if (ctrl is EditBox)
					{
						EditBox edit = ctrl as EditBox;
						foreach (EventHandler handler in GetHandlers(ctrl))
						{
							edit.LocationChanged -= handler;
							edit.ParentChanged -= handler;
							edit.SizeChanged -= handler;
							edit.TextChanged -= handler;
						}
						edit.EndInit();
					}
				}
			}
		}

		public void AddLabel(Control label, Control holder)
		{
			if (label == null || holder == null)
			{
				return;
			}
			if (m_MapLabel2Control.Contains(label))
			{
				m_MapLabel2Control.Remove(label);
			}
			m_MapLabel2Control.Add(label, holder);
		}

		public void RemoveLabel(Control label)
		{
			if (label == null)
			{
				return;
			}
			m_MapLabel2Control.Remove(label);
		}

		public Control GetHolder(Control label)
		{
			if (label == null)
			{
				return null;
			}
			return m_MapLabel2Control[label] as Control;
		}

		public static StickyLabelManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new StickyLabelManager();
				}
				return m_Instance;
			}
		}
	}
}
