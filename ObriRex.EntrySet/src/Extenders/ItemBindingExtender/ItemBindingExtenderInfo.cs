/*
 * Holds the binding settings for one Control given at construction: an id, a format string,
 * default text, null text and a flag for using the default. The control cannot be replaced
 * afterwards. The strings start empty and UseDefault starts false; no value is checked or acted on
 * here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.ItemBindingExtender
{
	[
Serializable, 
	ToolboxItem(false) , 
	DesignTimeVisible(false)
	]
	internal class ItemBindingExtenderInfo 
	{
		private bool m_UseDefault = false;

		private Control m_Ctrl = null;
		private string m_Id = string.Empty;
		private string m_Format = string.Empty;
		private string m_Default = string.Empty;
		private string m_NullText = string.Empty;

		/// <summary>
		/// Only this assembly can create an instance. The control is stored as passed, without a
		/// null check.
		/// </summary>
		internal ItemBindingExtenderInfo(Control ctrl)
		{
			this.m_Ctrl = ctrl;
		}

		public Control Control 
		{
			get 
			{
				return this.m_Ctrl;
			}
		}

		public string Id 
		{
			get 
			{
				return this.m_Id;
			}
			set 
			{
				this.m_Id = value;
			}
		}

		public string Format
		{
			get 
			{
				return this.m_Format;
			}
			set 
			{
				this.m_Format = value;
			}
		}

		public string Default
		{
			get 
			{
				return this.m_Default;
			}
			set 
			{
				this.m_Default = value;
			}
		}

		public string NullText
		{
			get 
			{
				return this.m_NullText;
			}
			set 
			{
				this.m_NullText = value;
			}
		}

		public bool UseDefault
		{
			get 
			{
				return this.m_UseDefault;
			}
			set 
			{
				this.m_UseDefault = value;
			}
		}
	}
}
