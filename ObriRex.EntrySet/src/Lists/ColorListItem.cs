/*
 * Holds one entry's appearance and data for a ColorList and keeps that list repainted: nearly
 * every appearance setter stores the new value and then calls Parent.Invalidate, which is skipped
 * while Parent is null. The item owns a ColorListItemStyle whose OnInvalidate event is wired to
 * InvalidateStyle, so a change inside the style also repaints the list, and the Style setter moves
 * that subscription when the style is swapped. ColorListItemConverter lets the designer write an
 * item as a call to the parameterless constructor, and ColorListItemComparerText orders items by
 * Text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// One entry of a ColorList: a color box with a text and a description below it, an optional
	/// divider line, and the sizes ColorList measured at the last paint.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(ColorListItemConverter))]
	public class ColorListItem
	{
		#region Private variables
		private ColorListItemStyle m_Style;
		private bool m_UseLocalStyle;
		private string m_Text;
		private string m_Description = string.Empty;
		private Color m_Color = Color.Black;
		private bool m_AllowSelect = true;
		private bool m_ShowDivider;
		private DividerStyle m_DividerStyle = DividerStyle.Solid;
		private Color m_DividerColor = Color.Gray;
		private object m_Tag;
		private object m_Value;
		private object m_DataItem;
		/// <summary>
		/// The owning list. It is null until a collection or caller assigns it, and while it is
		/// null the setters below only store their values.
		/// </summary>
		private ColorList m_Parent;
		#endregion

		#region Layout kept by ColorList
		internal int Origin;
		internal Rectangle Rectangle = Rectangle.Empty;
		internal bool IsAlternating;
		// The text and description sizes of the last paint, reused while text, font and width stay.
		internal string LastText;
		internal Font LastFont;
		internal int LastTextWidth;
		internal int LastTextHeight;
		internal string LastDescription;
		internal Font LastDescriptionFont;
		internal int LastDescriptionWidth;
		internal float LastDescriptionHeight;
		#endregion

		#region Constructors
		/// <summary>
		/// Starts with its own style already subscribed, so style changes reach the list without a
		/// style ever being assigned. The placeholder text is what ToString and the text comparer
		/// see until Text is set.
		/// </summary>
		public ColorListItem()
		{
			m_Style = new ColorListItemStyle();
			m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
			m_Text = "ColorListItem";
		}

		public ColorListItem(string text, Color color)
			: this()
		{
			m_Text = text;
			m_Color = color;
		}

		public ColorListItem(string text, string description, Color color)
			: this(text, color)
		{
			m_Description = description;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Style is cleared before Parent on purpose: the Style setter unsubscribes from the old
		/// style and still finds Parent set, so the list is invalidated once before the link to it
		/// is dropped. Swapping the two lines would skip that repaint.
		/// </summary>
		internal void Close()
		{
			Style = null;
			Parent = null;
		}

		/// <summary>
		/// Builds a fresh binding manager for the current Parent on every call and lets it fill
		/// this item from dataObject. DataItem itself is left unchanged.
		/// </summary>
		public void DataBind(object dataObject)
		{
			ColorListBindingManager bindingManager = new ColorListBindingManager(Parent);
			bindingManager.UpdateItem(this, dataObject);
		}

		public void DataBind()
		{
			if (DataItem != null)
				DataBind(DataItem);
		}

		public override string ToString()
		{
			return this.Text;
		}

		void InvalidateStyle(object sender, EventArgs e)
		{
			if (Parent != null)
				Parent.Invalidate();
		}
		#endregion

		#region Properties
		[DefaultValue(null), Description("Gets or sets the data item."), Category("Data"), Browsable(false)]
		public object DataItem
		{
			get { return m_DataItem; }
			// Setting DataItem only stores it and repaints; no field is copied into the item until
			// DataBind is called.
			set { m_DataItem = value; if (Parent != null) Parent.Invalidate(); }
		}

		[DefaultValue(null), Description("Gets or sets the value for the object."), Category("Data"), TypeConverter(typeof(StringConverter))]
		public object Value
		{
			// Value and Tag are plain storage: unlike the appearance properties they never
			// invalidate the list.
			get { return m_Value; }
			set { m_Value = value; }
		}

		[DefaultValue(null), Description("Gets or sets the tag for the object."), Category("Data"), TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		[Description("Gets or sets the local style of the item."), Category("Appearance")]
		public ColorListItemStyle Style
		{
			get { return m_Style; }
			set
			{
				// Unsubscribing with a new delegate works because delegates compare equal when
				// they name the same method on the same target. Null is accepted and leaves the
				// item with no style subscription.
				if (m_Style != null)
					m_Style.OnInvalidate -= new EventHandler(InvalidateStyle);
				m_Style = value;
				if (m_Style != null)
					m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
				if (Parent != null)
					Parent.Invalidate();
			}
		}

		[DefaultValue(false), Description("Gets or sets whether the item is painted with its own style."), Category("Appearance")]
		public bool UseLocalStyle { get { return m_UseLocalStyle; } set { m_UseLocalStyle = value; if (Parent != null) Parent.Invalidate(); } }

		[Browsable(false)]
		public ColorList Parent { get { return m_Parent; } set { m_Parent = value; } }

		[Description("Gets or sets the text of the item."), Category("Appearance"), Localizable(true)]
		public string Text { get { return m_Text; } set { m_Text = value; if (Parent != null) Parent.Invalidate(); } }

		[DefaultValue(""), Description("Gets or sets the description shown below the text."), Category("Appearance"), Localizable(true)]
		public string Description { get { return m_Description; } set { m_Description = value; if (Parent != null) Parent.Invalidate(); } }

		[Description("Gets or sets the color of the item's box."), Category("Appearance")]
		public Color Color { get { return m_Color; } set { m_Color = value; if (Parent != null) Parent.Invalidate(); } }

		[DefaultValue(true), Description("Gets or sets whether the item can be selected."), Category("Behavior")]
		public bool AllowSelect { get { return m_AllowSelect; } set { m_AllowSelect = value; if (Parent != null) Parent.Invalidate(); } }

		[DefaultValue(false), Description("Gets or sets whether a divider line is drawn below the item."), Category("Appearance")]
		public bool ShowDivider { get { return m_ShowDivider; } set { m_ShowDivider = value; if (Parent != null) Parent.Invalidate(); } }

		[DefaultValue(DividerStyle.Solid), Description("Gets or sets the line style of the divider."), Category("Appearance")]
		public DividerStyle DividerStyle { get { return m_DividerStyle; } set { m_DividerStyle = value; if (Parent != null) Parent.Invalidate(); } }

		[Description("Gets or sets the color of the divider."), Category("Appearance")]
		public Color DividerColor { get { return m_DividerColor; } set { m_DividerColor = value; if (Parent != null) Parent.Invalidate(); } }
		#endregion
	}

	internal sealed class ColorListItemConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Passing null arguments with isComplete false tells the serializer that new
			// ColorListItem() alone does not rebuild the item, so its remaining properties are
			// written as separate assignments.
			if (destinationType != typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) || !(value is ColorListItem))
				return base.ConvertTo(context, culture, value, destinationType);
			return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(ColorListItem).GetConstructor(Type.EmptyTypes), null, false);
		}
	}

	/// <summary>
	/// Compares by Text with culture-sensitive string.Compare, where a null Text sorts before any
	/// string. The object overload casts, so a non-item argument throws InvalidCastException, and a
	/// null item throws when its Text is read.
	/// </summary>
	internal class ColorListItemComparerText : IComparer, System.Collections.Generic.IComparer<ColorListItem>
	{
		public int Compare(object x, object y)
		{
			return Compare((ColorListItem)x, (ColorListItem)y);
		}

		public int Compare(ColorListItem x, ColorListItem y)
		{
			return string.Compare(x.Text, y.Text);
		}
	}
}
