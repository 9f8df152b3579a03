using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using ObriRex.EntrySet.Design;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Summary description for OutlookListItem.
	/// </summary>
	/// 
	#region class OutlookListItem
	[TypeConverter(typeof(OutlookListItemConverter)), 
	DesignTimeVisible(false), 
	ToolboxItem(false)]	
	public class OutlookListItem
	{
		#region Member variables
		private OutlookListItemStyle m_Style;
		private bool m_UseLocalStyle;
		private OutlookList m_Parent;


		// Message
		private Importance m_Importance = Importance.Normal;
		private IconState m_IconState;
		private Image m_CustomIcon;
		private OutlookListFlagItem m_Flag = new OutlookListFlagItem();
		private bool m_Attachment;
		private string m_From = string.Empty;
		private string m_To = string.Empty;
		private string m_Subject = string.Empty;
		private System.DateTime m_Received;
		private System.DateTime m_Sent;
		private string m_Size = "0";
		private string m_Text = string.Empty;
		private string m_Cc = string.Empty;
		private string m_EmailAccount = string.Empty;
		private object m_Value;

		//State
		private System.Guid m_RowGuid;
		private OutlookListRow m_Row;
		private object m_DataItem;
		private object m_PrimaryKey;

		#endregion
		#region Constructors

		/// <summary>
		/// Placeholder subject, text and addresses fill a new item so it shows something in the
		/// designer. Each setter calls Invalidate, which does nothing until a parent is set.
		/// </summary>
		public OutlookListItem()
		{
			Subject = "OutlookListItem";
			Text = "Some description text, should be something longer so it can be checked fior alignment and so on.";
			From = "sender@mail.example";
			To = "aaa@test.com";
			Style = new OutlookListItemStyle();
		}
		public OutlookListItem(string subject):this()
		{
			// This writes the field directly, so the subject set here raises no change event.
			m_Subject = subject;
		}
		#endregion
		internal void Close()
		{
			// The custom icon is disposed only while the parent list is still alive, and Parent
			// must not be null. Setting Style to null also unhooks the style's invalidate handler.
			if(Parent.m_Disposed == false)
			{
				if(m_CustomIcon != null)
				{
					m_CustomIcon.Dispose();
					m_CustomIcon = null;
				}
			}

			Style = null;
			Parent=null;
			Row = null;
		}
		#region Methods
		public void DataBind(object dataObject)
		{
			// A new binding manager is created on every call; it is given the current parent,
			// which may be null.
			OutlookListBindingManager bindingManager = new OutlookListBindingManager(Parent);
			bindingManager.UpdateItem(this, dataObject);
		}
		public void DataBind()
		{
			if(DataItem != null)
			{
				this.DataBind(DataItem);
			}
		}
		public override string ToString()
		{
			return Subject;
		}
		/// <summary>
		/// Rebinds the row at this item's index so the display matches the item, then raises
		/// ItemChange. The event fires even when the item has no parent.
		/// </summary>
		private void Invalidate()
		{
			//--------------------------------------------------
			// Check that this item is not disposing.
			//--------------------------------------------------
			if(Parent != null && Parent.m_Disposed == false)
			{
				int itemIndex = Parent.Items.IndexOf(this);
				if(itemIndex != -1)
				{
					// This assumes Rows is indexed the same way as Items.
					Parent.BindRow(itemIndex, Parent.Rows[itemIndex]);
				}
			}
			if(ChangedEvent != null)
				ChangedEvent(this, new ObriRex.EntrySet.Lists.OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemChange, this));
		}
		private void InvalidateStyle(object sender, System.EventArgs e)
		{
			Invalidate();
		}
		#endregion

		public event OutlookList.ChangeEventHandler ChangedEvent;

		#region Primary Key
		/// <summary>
		/// Gets the primary key for the row in datastore.
		/// </summary>
		[Browsable(false),
		Description("Gets the primary key."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object PrimaryKey
		{
			get{return m_PrimaryKey;}
		}
		internal void SetPrimaryKey(object primaryKey)
		{
			m_PrimaryKey = primaryKey;
		}

		/// <summary>
		/// Gets or sets the object that is bound to the cell.
		/// </summary>
		[
		Browsable(false),
		DefaultValue((string)null),
		Category("Data"),
		Description("Gets or sets the data item.")
		]
		public object DataItem
		{
			get{return m_DataItem;}
			set
			{
				m_DataItem = value;
				// The whole parent list is redrawn when there is a parent.
				if(Parent != null)
					Parent.Invalidate();
			}
		}
		private void ResetDataItem()
		{
			m_DataItem = null;
			if(Parent != null)
				Parent.Invalidate();
		}
		#endregion
		#region State
		public int Index
		{
			get
			{
				if(m_Parent != null)
					return m_Parent.Items.IndexOf(this);
				return -1;
			}
		}
		/// <summary>
		/// Selection is held by the row; an item with no row always reads as unselected, and
		/// setting Selected on it does nothing.
		/// </summary>
		public bool Selected
		{
			get
			{
				if(m_Row != null)
					return m_Row.Selected; 
				return false;
			}
			set
			{
				if(m_Row != null)
					m_Row.Selected = value;
			}
		}
		internal OutlookListRow Row
		{
			get{return m_Row;}
			set{m_Row = value;}
		}
		internal System.Guid RowGuid
		{
			get{return m_RowGuid;}
			set{m_RowGuid = value;}
		}
		/// <summary>
		/// Gets or sets the parent of the OutlookListItem
		/// </summary>
		[Browsable(false),
		Description("Gets or sets the parent.")]
		public OutlookList Parent
		{
			get{return m_Parent;}
			set
			{
				m_Parent = value;
			}
		}
		#endregion

		#region Appearance
		/// <summary>
		/// Gets or sets the local aappearance for the instance of the OutlookListItem
		/// </summary>
		[Category("Appearance"),
		Description("Gets or sets whether the local style is being used."),
		DefaultValue(false)]
		public bool UseLocalStyle
		{
			get{return m_UseLocalStyle;}
			set
			{
				m_UseLocalStyle = value;
				Invalidate();
			}
		}
		private void ResetUseLocalStyle()
		{
			m_UseLocalStyle = false;
			Invalidate();
		}


		#endregion
		#region Appearance
		/// <summary>
		/// Gets or sets the style of OutlootListItem
		/// </summary>
		[Category("Appearance"),
		Description("Gets or sets the style of the cell.")]
		public OutlookListItemStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				// The handler is moved from the old style to the new one, so edits to the style
				// redraw this item and a replaced style no longer does.
				if(m_Style!=null)
					m_Style.OnInvalidate-=new EventHandler(InvalidateStyle);
				m_Style=value;
				if(m_Style!=null)
					m_Style.OnInvalidate+=new EventHandler(InvalidateStyle);
				Invalidate();
			}
		}

		#endregion
		#region Message
		/// <summary>
		/// Gets or sets the datatime for a sent message.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the text \"Sent\" of the message."),
		DefaultValue("")]
		public System.DateTime Sent
		{
			get{return m_Sent;}
			set
			{
				m_Sent = value;
				Invalidate();
			}
		}
		private void ResetSent()
		{
			// Resetting Sent or Received uses the current time, not the DateTime default, so the
			// designer's reset gives a value that changes each time.
			m_Sent = System.DateTime.Now;
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the text for EmailAccount property.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the text \"Email Account\" of the message."),
		Localizable(true),
		DefaultValue("")]
		public string EmailAccount
		{
			get{return m_EmailAccount;}
			set
			{
				m_EmailAccount = value;
				Invalidate();
			}
		}
		private void ResetEmailAccount()
		{
			m_EmailAccount = "";
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the object that contains the value to associate with the current <see cref="OutlookListItem"/>.
		/// </summary>
		/// <value>The object that contains the value to associate with the current <see cref="OutlookListItem"/>. The default value is null.</value>
		/// <remarks>Gets or sets the value of <see cref="OutlookListItem"/></remarks>
		[Category("Data"),
		Description("Gets or sets the Value of the message."),
		TypeConverter(typeof(StringConverter)),
		DefaultValue((string)null)]
		public object Value
		{
			get{return m_Value;}
			set
			{
				m_Value = value;
				Invalidate();
			}
		}
		private void ResetValue()
		{
			m_Value = null;
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the text for Cc property.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the text \"Cc\" of the message."),
		Localizable(true),
		DefaultValue("")]
		public string Cc
		{
			get{return m_Cc;}
			set
			{
				m_Cc = value;
				Invalidate();
			}
		}
		private void ResetCc()
		{
			m_Cc = "";
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the text for Size property.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the text \"size\" of the message."),
		Localizable(true),
		DefaultValue("")]
		public string Size
		{
			get{return m_Size;}
			set
			{
				m_Size = value;
				Invalidate();
			}
		}
		private void ResetSize()
		{
			// The field starts as "0" but resets to "", which matches DefaultValue("").
			m_Size = "";
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the datetime for a received message.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the \"Received\" of the message."),
		DefaultValue("")]
		public System.DateTime Received
		{
			get{return m_Received;}
			set
			{
				m_Received = value;
				Invalidate();
			}
		}
		private void ResetReceived()
		{
			m_Received = System.DateTime.Now;
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the text for Subject.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the text \"Subject\" of the message."),
		Localizable(true),
		DefaultValue("")]
		public string Subject
		{
			get{return m_Subject;}
			set
			{
				m_Subject = value;
				Invalidate();
			}
		}
		private void ResetSubject()
		{
			m_Subject = "";
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the text for To.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the text \"To\" of the message."),
		Localizable(true),
		DefaultValue("")]
		public string To
		{
			get{return m_To;}
			set
			{
				m_To = value;
				Invalidate();
			}
		}
		private void ResetTo()
		{
			m_To = "";
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the text for From.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the text \"From\" of the message."),
		Localizable(true),
		DefaultValue("")]
		public string From
		{
			get{return m_From;}
			set
			{
				m_From = value;
				Invalidate();
			}
		}
		private void ResetFrom()
		{
			m_From = "";
			Invalidate();
		}
		/// <summary>
		/// Gets or sets the value for icon of an OutlookListItem.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the state of the icon."),
		DefaultValue(IconState.None)]
		public IconState IconState
		{
			get{return m_IconState;}
			set
			{
				m_IconState = value;
				Invalidate();
			}
		}
		private void ResetIconState()
		{
			m_IconState = IconState.None;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the value for icon of an OutlookListItem.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the image of the custom icon."),
		DefaultValue((string)null)]
		public Image CustomIcon
		{
			get{return m_CustomIcon;}
			set
			{
				// Replacing the icon does not dispose the old image; only Close disposes the
				// current one.
				m_CustomIcon = value;
				Invalidate();
			}
		}
		private void ResetCustomIcon()
		{
			m_CustomIcon = null;
			this.Invalidate();
		}		/// <summary>
		/// Gets or sets whether the message has attachment.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets whether the message has attachment."),
		DefaultValue(false)]
		public bool Attachment
		{
			get{return m_Attachment;}
			set
			{
				m_Attachment = value;
				Invalidate();
			}
		}
		private void ResetAttachment()
		{
			m_Attachment = false;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the value for Importance of an OutlookListItem.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets importance of the message."),
		DefaultValue(Importance.Normal)]
		public Importance Importance
		{
			get{return m_Importance;}
			set
			{
				m_Importance = value;
				Invalidate();
			}
		}
		private void ResetImportance()
		{
			m_Importance = Importance.Normal;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the text for Text.
		/// </summary>
		[Category("Data"),
		DefaultValue(""),
		Localizable(true),
		Editor(typeof(ObriRex.EntrySet.Design.MultilineStringUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Gets or sets the text associated with the item.")]
		public string Text
		{
			get{return m_Text;}
			set
			{
				m_Text = value;
				Invalidate();
			}
		}
		private void ResetText()
		{
			m_Text = "";
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the flag for an OutlookListItem.
		/// </summary>
		[Category("Data"),
		Description("Gets or sets the flat of the cell.")]
		public OutlookListFlagItem Flag
		{
			get{return m_Flag;}
			set
			{
				m_Flag = value;
				Invalidate();
			}
		}
		#endregion
	}
	#endregion
	#region class OutlookListItemConverter
	internal sealed class OutlookListItemConverter : System.ComponentModel.ExpandableObjectConverter
	{
		#region OutlookListItemConverter Methods
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{	
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListItem")
			{
				return new InstanceDescriptor(typeof(OutlookListItem).GetConstructor(System.Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context,culture,value,destinationType);
		}
		#endregion
	}
	#endregion
	#region class OutlookListItemComparerText
	/// <summary>
	/// Orders items by Text using the current culture; both arguments must be OutlookListItem
	/// instances, or a null reference is thrown.
	/// </summary>
	internal class OutlookListItemComparerText : System.Collections.IComparer  
	{
		#region Implementation of IComparer
		public int Compare( object x, object y )  
		{
			OutlookListItem tx = x as OutlookListItem;
			OutlookListItem ty = y as OutlookListItem;

			return string.Compare(tx.Text, ty.Text);

		}
		#endregion
	}
	#endregion		
}
