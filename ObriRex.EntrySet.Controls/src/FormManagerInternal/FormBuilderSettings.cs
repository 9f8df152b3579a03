/*
 * Holds the options CreateControl applies to caption text and sticky labels. They are exposed as
 * XML elements so XmlSerializer can save and restore them.
 */
using System.Data.SqlClient;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	[System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[System.ComponentModel.ToolboxItemAttribute(false)]
	internal class FormBuilderSettings
	{
		public FormBuilderSettings()
		{
		}
		
		/// <summary>
		/// Defaults turn on underscore replacement, lowercasing, first-letter capitals and label
		/// autosizing, and leave the colon and border off. Under these defaults a column ORDER_ID
		/// gets the caption "Order id".
		/// </summary>
		bool m_ChkFirstLetterCapital=true;
		bool m_ChkLowercase=true;
		bool m_ChkAppend=false;
		bool m_ChkReplace=true;
		bool m_ChkBorder=false; 
		bool m_ChkAutosize=true;
		/// <summary>
		/// CreateControl uses this only for the labels of edit boxes and combo boxes.
		/// </summary>
		System.Drawing.ContentAlignment m_Alignment=System.Drawing.ContentAlignment.MiddleLeft;

		[XmlElement()]
		public bool ChkFirstLetterCapital 
		{
			get 
			{
				return m_ChkFirstLetterCapital;
			}
			set 
			{
				m_ChkFirstLetterCapital=value;
			}
		}

		[XmlElement()]
		public bool ChkLowercase 
		{
			get 
			{
				return m_ChkLowercase;
			}
			set 
			{
				m_ChkLowercase=value;
			}
		}
		
		[XmlElement()]
		public bool ChkAppend 
		{
			get 
			{
				return m_ChkAppend;
			}
			set 
			{
				m_ChkAppend=value;
			}
		}

		[XmlElement()]
		public bool ChkReplace 
		{
			get 
			{
				return m_ChkReplace;
			}
			set 
			{
				m_ChkReplace=value;
			}
		}

		[XmlElement()]
		public bool ChkBorder 
		{
			get 
			{
				return m_ChkBorder;
			}
			set 
			{
				m_ChkBorder=value;
			}
		}
		[XmlElement()]
		public bool ChkAutosize 
		{
			get 
			{
				return m_ChkAutosize;
			}
			set 
			{
				m_ChkAutosize=value;
			}
		}
		[XmlElement()]
		public System.Drawing.ContentAlignment Alignment 
		{
			get 
			{
				return m_Alignment;
			}
			set 
			{
				m_Alignment=value;
			}
		}


	}


}
