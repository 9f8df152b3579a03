using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// RichListBoxItem
	/// Represents an item in the RichListBox control
	/// </summary>
	[Serializable()]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class RichListBoxItem
	{
		/// <summary>
		/// Text and Tag are set only through their fields or setters; setting Text also resets the
		/// cached formatting test and image.
		/// </summary>
		private string m_Text;
		private object m_Tag;
		
		/// <summary>
		/// Img is dropped whenever Text or CanSelect changes, so any image kept here must be
		/// rebuilt from the current values.
		/// </summary>
		internal Rectangle Rectangle = Rectangle.Empty;
		internal Image Img = null;
		internal int Origin = 0;
		
		private bool m_FormattingTested = false;
		private bool m_UseFormatting = false;
		private bool m_CanSelect = true;

		/// <summary>
		/// Initializes a RichListBox item
		/// </summary>
		public RichListBoxItem()
		{
			this.Text = "RichListBoxItem";
		}
		
		/// <summary>
		/// Initializes a RichListBox item for a given text
		/// </summary>
		/// <param name="text">Text of item</param>
		public RichListBoxItem(string text)
		{
			this.m_Text = text;
		}

		/// <summary>
		/// Initializes a RichListBox item for a given text
		/// </summary>
		/// <param name="text">Text of item</param>
		/// <param name="canSelect">Indicates whether item can be selected in the control</param>
		public RichListBoxItem(string text, bool canSelect)
		{
			this.m_Text = text;
			this.m_CanSelect = canSelect;
		}

		/// <summary>
		/// Gets or sets the text of the item
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the text associated with the item."), EditorAttribute(typeof(ObriRex.EntrySet.Controls.Design.FormattedStringUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Text 
		{
			get {return m_Text;}
			set
			{
				m_Text = value;
				// Clearing the flag makes UseFormatting scan the new text again on its next read.
				m_FormattingTested = false;
				Img = null;
			}
		}

		internal string TextUnformatted
		{
			get
			{
				// Each read builds a new RichEditBox to strip the markup, so callers should not
				// read this repeatedly in a loop.
				RichEditBox richEdit = new RichEditBox();
				richEdit.TextFormatted = this.Text;
				return richEdit.Text;
			}
		}

		/// <summary>
		/// Gets or sets if item can be selected in the control
		/// </summary>
		[Category("Appearance"), Description("Gets or sets whether the item can be selected.")]
		public bool CanSelect 
		{
			get {return m_CanSelect;}
			set
			{
				m_CanSelect = value;
				Img = null;
			}
		}

		/// <summary>
		/// The result is computed once per text and then cached. Example: "Hi #Bthere" gives true,
		/// "Hi" gives false.
		/// </summary>
		internal bool UseFormatting
		{
			get
			{
				if (m_FormattingTested)
					return m_UseFormatting;
				else
				{
					m_FormattingTested = true;
					// Null and empty text never use formatting, and this check must come before
					// IndexOf, which would throw on null.
					if (this.Text == string.Empty || this.Text == null)
						return m_UseFormatting = false;

					if (this.Text.IndexOf("#C") != -1 || this.Text.IndexOf("#B") != -1 || this.Text.IndexOf("#U") != -1 || this.Text.IndexOf("#I") != -1 || this.Text.IndexOf("#S") != -1)
						return m_UseFormatting = true;
					
					return m_UseFormatting = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the tag of this item
		/// </summary>
		[Description("Gets or sets the tag for the object."), TypeConverter(typeof(StringConverter)), DefaultValue((string)null)]
		public object Tag 
		{
			get {return m_Tag;}
			set {m_Tag = value;}
		}
	}
}
