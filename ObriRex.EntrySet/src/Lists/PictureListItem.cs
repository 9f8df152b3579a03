/*
 * Holds the data and display settings for one item of a PictureList: text, category, image, value,
 * tag, selection flag and a style. Most public setters, and the style's OnInvalidate event, ask
 * the owning list to repaint, but only while Parent is set. The private Reset methods restore
 * defaults from a property grid. A type converter lets the designer write each item as a
 * parameterless constructor call followed by its property values. A comparer orders items by their
 * text, and Close detaches an item from its style and its parent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
namespace ObriRex.EntrySet.Lists
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(PictureListItemConverter))]
	public class PictureListItem
	{
		#region Private variables
		/// <summary>
		/// Each constructor creates a fresh style and subscribes InvalidateStyle to it, so every
		/// item starts with its own style object rather than a shared one.
		/// </summary>
		private PictureListItemStyle m_Style;
		private bool m_UseLocalStyle;
		private string m_Text;
		private string m_Category;
		private Image m_Image;
		/// <summary>
		/// Defaults to true; only the two constructors that take allowSelect change it.
		/// </summary>
		private bool m_AllowSelect = true;
		internal int OriginY;
		/// <summary>
		/// -1 means no image is chosen; DefaultValue(-1) and ResetImageIndex both use it.
		/// </summary>
		private int m_ImageIndex = -1;
		private object m_Tag;
		internal Rectangle Rectangle = Rectangle.Empty;
		private object m_Value;
		private PictureList m_Parent;
		#endregion

		#region Constructors / destructor
		/// <summary>
		/// Unlike the other constructors, this one sets Text through the property and sets Category
		/// to an empty string; the others leave Category null. Parent is still null here, so no
		/// repaint is requested.
		/// </summary>
		public PictureListItem()
		{
			m_Style = new PictureListItemStyle();
			m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
			Text = "PictureListItem";
			Category = String.Empty;
			m_Value = null;
		}
		public PictureListItem(string text, Image image, bool allowSelect, object tag)
		{
			m_Style = new PictureListItemStyle();
			m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
			m_Text = text;
			m_Image = image;
			m_AllowSelect = allowSelect;
			m_Tag = tag;
			m_Value = null;
		}
		public PictureListItem(string text)
		{
			m_Style = new PictureListItemStyle();
			m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
			m_Text = text;
			m_Value = null;
		}

		public PictureListItem(string text, bool allowSelect)
		{
			m_Style = new PictureListItemStyle();
			m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
			m_Text = text;
			m_AllowSelect = allowSelect;
			m_Value = null;
		}
		#endregion

		#region Methods
		/// <summary>
		/// The image is disposed and cleared unless the item has a parent whose m_Disposed flag is
		/// set; in that case the reference is kept. Style is cleared before Parent, so the Style
		/// setter unsubscribes the handler while it can still reach the old parent.
		/// </summary>
		internal void Close()
		{
			if ((Parent == null) || (Parent.m_Disposed == false))
			{
				if (m_Image != null)
				{
					m_Image.Dispose();
					m_Image = null;
				}
			}
			Style = null;
			Parent = null;
		}
		/// <summary>
		/// Each call builds a new binding manager over the current Parent and passes it this item
		/// and the given object.
		/// </summary>
		public void DataBind(object dataObject)
		{
			PictureListBindingManager bindingManager = new PictureListBindingManager(Parent);
			bindingManager.UpdateItem(this, dataObject);
		}
		/// <summary>
		/// Rebinds from DataItem and does nothing when DataItem is null.
		/// </summary>
		public void DataBind()
		{
			if (DataItem != null)
				DataBind(DataItem);
		}
		public override string ToString()
		{
			return this.Text;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Handler for the style's OnInvalidate event; it repaints the owning list only while the
		/// item is attached to one.
		/// </summary>
		void InvalidateStyle(object sender, EventArgs e)
		{
			if (Parent != null)
				Parent.Invalidate();
		}
		private object m_DataItem;
		/// <summary>Gets or sets the data item.</summary>
		[DefaultValue(null), Description("Gets or sets the data item."), Category("Data"), Browsable(false)]
		public object DataItem
		{
			get { return m_DataItem; }
			set { m_DataItem = value; if (Parent != null) Parent.Invalidate(); }
		}
		/// <summary>
		/// Reset methods follow the ComponentModel naming pattern that lets a property grid restore
		/// a property to its default. Like their setters, most of them also invalidate the parent.
		/// </summary>
		private void ResetDataItem()
		{
			m_DataItem = null;
			if (Parent != null)
				Parent.Invalidate();
		}

		/// <summary>Gets or sets the value for the object.</summary>
		[DefaultValue(null), Description("Gets or sets the value for the object."), Category("Data"), TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; if (Parent != null) Parent.Invalidate(); }
		}
		private void ResetValue()
		{
			m_Value = null;
			if (Parent != null)
				Parent.Invalidate();
		}

		/// <summary>
		/// Always false for this item type.
		/// </summary>
		internal bool IsAlternating
		{
			get
			{
				return false;
			}
		}

		/// <summary>Gets or sets the style of the cell.</summary>
		[Description("Gets or sets the style of the cell."), Category("Appearance")]
		public PictureListItemStyle Style
		{
			get {
				return m_Style; }
			// The old style is unsubscribed first, so invalidation from a replaced style no longer
			// repaints this item's list. A new delegate removes the handler because delegate
			// equality compares target and method. Null is accepted and leaves no subscription.
			set
			{
				if (m_Style != null)
					m_Style.OnInvalidate -= new EventHandler(InvalidateStyle);
				m_Style = value;
				if (m_Style != null)
					m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
				if (Parent != null)
					Parent.Invalidate();
			}
		}

		/// <summary>Gets or sets whether the local style is being used.</summary>
		[Category("Appearance"), DefaultValue(false), Description("Gets or sets whether the local style is being used.")]
		public bool UseLocalStyle { get { return m_UseLocalStyle; } set { m_UseLocalStyle = value; if (Parent != null) Parent.Invalidate(); } }
		private void ResetUseLocalStyle()
		{
			m_UseLocalStyle = false;
			if (Parent != null)
				Parent.Invalidate();
		}
		/// <summary>When ImageList in LightGrid is set, you can choose the image from the List here.</summary>
		[Category("Appearance"), DefaultValue(-1), Editor(typeof(Design.PictureListImageIndexEditor), typeof(System.Drawing.Design.UITypeEditor)), Description("When ImageList in LightGrid is set, you can choose the image from the List here."), TypeConverter(typeof(Design.PictureListImageIndexConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int ImageIndex { get { return m_ImageIndex; } set { m_ImageIndex = value; } }
		private void ResetImageIndex()
		{
			m_ImageIndex = -1;
		}
		/// <summary>Gets or sets the parent.</summary>
		[Browsable(false), Description("Gets or sets the parent."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PictureList Parent { get { return m_Parent; } set { m_Parent = value; } }
		/// <summary>Gets or sets the text associated with the item.</summary>
		[Category("Data"), DefaultValue(""), Description("Gets or sets the text associated with the item."), Localizable(true)]
		public string Text { get { return m_Text; } set { m_Text = value; if (Parent != null) Parent.Invalidate(); } }
		private void ResetText()
		{
			m_Text = "";
			if (Parent != null)
				Parent.Invalidate();
		}
		/// <summary>Gets or sets the category the item belongs to.</summary>
		[Category("Data"), DefaultValue(""), Description("Gets or sets the category the item belongs to."), Localizable(true)]
		public string Category { get { return m_Category; } set { m_Category = value; if (Parent != null) Parent.Invalidate(); } }
		private void ResetCategory()
		{
			m_Category = "";
			if (Parent != null)
				Parent.Invalidate();
		}
		/// <summary>Gets or sets the image associated with the item.</summary>
		[Category("Appearance"), DefaultValue(null), Description("Gets or sets the image associated with the item.")]
		public Image Image { get { return m_Image; } set { m_Image = value; if (Parent != null) Parent.Invalidate(); } }
		private void ResetImage()
		{
			m_Image = null;
			if (Parent != null)
				Parent.Invalidate();
		}
		/// <summary>Gets or sets whether the item can be selected.</summary>
		[Category("Behavior"), Description("Gets or sets whether the item can be selected."), DefaultValue(true)]
		public bool AllowSelect { get { return m_AllowSelect; } set { m_AllowSelect = value; if (Parent != null) Parent.Invalidate(); } }
		private void ResetAllowSelect()
		{
			m_AllowSelect = true;
			if (Parent != null)
				Parent.Invalidate();
		}
		/// <summary>Gets or sets the tag for the object.</summary>
		[Category("Data"), DefaultValue(null), Description("Gets or sets the tag for the object."), TypeConverter(typeof(StringConverter))]
		public object Tag { get { return m_Tag; } set { m_Tag = value; if (Parent != null) Parent.Invalidate(); } }
		private void ResetTag()
		{
			m_Tag = null;
			if (Parent != null)
				Parent.Invalidate();
		}
		#endregion
	}
	/// <summary>
	/// Lets the Windows Forms designer serialize an item as a call to the parameterless
	/// constructor. Passing false as isComplete makes the serializer then write the item's
	/// properties one by one. The check compares the exact full type name, so a subclass falls back
	/// to the base conversion.
	/// </summary>
	internal sealed class PictureListItemConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if ((destinationType != typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) || (value.GetType().FullName != "ObriRex.EntrySet.Lists.PictureListItem"))
				return base.ConvertTo(context, culture, value, destinationType);
			return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(PictureListItem).GetConstructor(Type.EmptyTypes), null, false);
		}
	}
	/// <summary>
	/// Orders items by Text with culture-sensitive string.Compare; a null Text sorts before any
	/// non-null text.
	/// </summary>
	internal class PictureListItemComparerText : IComparer
	{
		public int Compare(object x, object y)
		{
			PictureListItem xlvi = x as PictureListItem;
			PictureListItem ylvi = y as PictureListItem;
			return string.Compare(xlvi.Text, ylvi.Text);
		}
	}
}
