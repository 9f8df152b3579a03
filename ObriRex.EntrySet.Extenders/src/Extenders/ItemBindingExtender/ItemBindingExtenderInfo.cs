/*
 * Holds one control's binding settings: a control fixed at construction, plus editable Id, Format,
 * Default and NullText strings and a UseDefault flag. The strings start empty and the flag false.
 * Setters store values without checks, so null can be assigned.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.ItemBindingExtender
{
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal class ItemBindingExtenderInfo
	{
		internal ItemBindingExtenderInfo(Control ctrl)
		{
			m_Ctrl = ctrl;
		}

		/// <summary>
		/// Read-only, so the control given to the constructor stays the one described for this
		/// object's whole life.
		/// </summary>
		public Control Control
		{
			get { return m_Ctrl; }
		}

	
		public string Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}
		public string Format
		{
			get { return m_Format; }
			set { m_Format = value; }
		}
		public string Default
		{
			get { return m_Default; }
			set { m_Default = value; }
		}
		public string NullText
		{
			get { return m_NullText; }
			set { m_NullText = value; }
		}
		public bool UseDefault
		{
			get { return m_UseDefault; }
			set { m_UseDefault = value; }
		}

		bool m_UseDefault=false;
		Control m_Ctrl;
		string m_Id=string.Empty;
		string m_Format=string.Empty;
		string m_Default=string.Empty;
		string m_NullText=string.Empty;

	}

}
