/*
 * Keeps process-wide records for sticky labels: the holder control each label belongs to, and the
 * event handlers registered for each control. A single lazily created instance is shared through
 * Instance. StickyLabel uses GetHolder and RemoveLabel when a label is cleared. ReInitLabelHolder
 * uses the handler lists to detach handlers from EditBox holders before ending their
 * initialization.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{

	// Summary:
	//	define the StickyLabelManager class

    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class StickyLabelManager
	{
		static StickyLabelManager m_Instance;

		Hashtable m_MapLabel2Control;
		/// <summary>
		/// Keyed by control; each value is an ArrayList of handlers in the order they were added,
		/// duplicates included.
		/// </summary>
		Hashtable m_Handlers = new Hashtable();

		private StickyLabelManager()
		{
			m_MapLabel2Control = new Hashtable();
		}

		/// <summary>
		/// Null arguments are ignored, and the list is created when the first handler for a control
		/// is added.
		/// </summary>
		public void AddHandler(Control ctrl, EventHandler handler)
		{
			if(ctrl == null || handler == null)
			{
				return;
			}
			ArrayList arHandlers;
			if(!m_Handlers.Contains(ctrl))
			{
				arHandlers = new ArrayList();
				m_Handlers.Add(ctrl, arHandlers);
			}
			else
			{
				arHandlers = m_Handlers[ctrl] as ArrayList;
			}
			arHandlers.Add(handler);
		}

		/// <summary>
		/// Null or unknown controls get a fresh empty list that is not stored; a known control gets
		/// the stored list itself.
		/// </summary>
		public ArrayList GetHandlers(Control ctrl)
		{
			if(ctrl == null)
			{
				return new ArrayList();
			}
			ArrayList arHandlers = m_Handlers[ctrl] as ArrayList;
			if(arHandlers == null)
			{
				return new ArrayList();
			}
			return arHandlers;
		}

		public void ReInitLabelHolder(Control control)
		{
			if(control == null)
			{
				return ;
			}
			// The keys are copied into an array, so the loop does not enumerate the Hashtable
			// directly.
			ArrayList list = new ArrayList(m_MapLabel2Control.Keys);
			object[] keys = list.ToArray();
			foreach(Control key in keys)
			{
				if(key != null)
				{
					Control ctrl = m_MapLabel2Control[key] as Control;
					if(ctrl is EditBox)
					{
						EditBox tb = ctrl as EditBox;
						// Each handler registered for the holder is detached from four events
						// before EndInit is called on it.
						foreach(EventHandler handler in GetHandlers(ctrl))
						{
							tb.LocationChanged -= handler;
							tb.ParentChanged -= handler;
							tb.SizeChanged -= handler;
							tb.TextChanged -= handler;
						}
						tb.EndInit();
					}
				}
			}

		}

		public void AddLabel(Control label, Control holder)
		{
			if(label == null || holder == null)
			{
				return ;
			}

			// Hashtable.Add throws on an existing key, so the old mapping is removed first and the
			// latest holder wins.
			if(m_MapLabel2Control.Contains(label))
			{
				m_MapLabel2Control.Remove(label);
			}

			m_MapLabel2Control.Add(label, holder);
		}

		public void RemoveLabel(Control label)
		{
			if(label == null)
			{
				return ;
			}
			m_MapLabel2Control.Remove(label);
		}

		public Control GetHolder(Control label)
		{
			if(label == null)
				return null;

			// An unknown label returns null, because the Hashtable indexer gives null for a
			// missing key.
			return m_MapLabel2Control[label] as Control;
		}
        
		/// <summary>
		/// The instance is created on first access and reused afterwards.
		/// </summary>
		public static StickyLabelManager Instance
		{
			get
			{
				if(m_Instance == null)
				{
					m_Instance = new StickyLabelManager();
				}
				return m_Instance;
			}
		}
	}
}
