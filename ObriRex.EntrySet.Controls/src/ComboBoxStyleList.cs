/*
 * Groups the drop-down list's appearance settings (back color, fade color, fill style and a nested
 * item style) and tells listeners through the internal Invalidate event whenever any of them
 * changes. Each setter raises Invalidate itself. Edits inside the item style reach the same event
 * because the list subscribes to the item's Invalidate and re-raises it with the list as sender.
 * The ShouldSerialize methods and DefaultValue attributes keep values that still equal their
 * defaults out of designer-generated code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(ComboBoxStyleListConverter)), Serializable]
	public class ComboBoxStyleList
	{
		#region Events
		internal event EventHandler Invalidate = null;
		#endregion

		#region Members
		/// <summary>
		/// The field initializer creates this before the constructor body runs, so the
		/// constructor's null check always passes for a new instance.
		/// </summary>
		private ComboBoxStyleListItem m_ItemStyle = new ComboBoxStyleListItem();
		private Color m_BackColor = Color.White;
		private Color m_FadeColor = Color.White;
		private FillStyle m_FillStyle = FillStyle.Solid;
		#endregion

		#region Constructors
		public ComboBoxStyleList()
		{
			if (m_ItemStyle != null)
			{
				m_ItemStyle.Invalidate+=new EventHandler(m_ItemStyle_Invalidate);
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// An empty string leaves the collapsed property-grid row for this object without summary
		/// text.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Re-raises an item change as a change of this list, so a listener attached only here also
		/// hears edits to ItemStyle.
		/// </summary>
		private void m_ItemStyle_Invalidate(object sender, EventArgs e)
		{
			if (Invalidate != null)
				Invalidate(this, EventArgs.Empty);
		}

		#endregion

		#region Public Properties

		[DescriptionAttribute("Gets or sets the back color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get { return this.m_BackColor; }
			set 
			{ 
				this.m_BackColor = value; 
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The designer finds this method by name; it returns false while the color is still White,
		/// the field's starting value.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return (m_BackColor != Color.White);
		}

		[DescriptionAttribute("Gets or sets the back fade color."), 
		Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color FadeColor
		{
			get { return this.m_FadeColor; }
			set 
			{ 
				this.m_FadeColor = value; 
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeFadeColor()
		{
			return (m_FadeColor != Color.White);
		}

		[DescriptionAttribute("Gets or sets the fill style."), 
		Editor(typeof(FillStyleEditor),typeof(UITypeEditor)), DefaultValue(FillStyle.Solid)]
		public FillStyle FillStyle
		{
			get { return this.m_FillStyle; }
			set 
			{ 
				this.m_FillStyle = value; 
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		[DescriptionAttribute("Gets or sets the style of list items")]
		public ComboBoxStyleListItem ItemStyle
		{
			get{return this.m_ItemStyle;}
			// Moves the forwarding subscription from the old item to the new one, so edits to a
			// discarded item no longer raise Invalidate here. Null is accepted on either side, and
			// replacing the item raises no Invalidate itself.
			set
			{
				if (m_ItemStyle != null)
				{
					m_ItemStyle.Invalidate -= new EventHandler(m_ItemStyle_Invalidate);
				}

				m_ItemStyle = value;

				if (m_ItemStyle != null)
				{
					m_ItemStyle.Invalidate += new EventHandler(m_ItemStyle_Invalidate);
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Neither style nor either ItemStyle may be null. Item values are copied into the existing
		/// ItemStyle instead of replacing it, which keeps the subscription. With a listener
		/// attached, this raises Invalidate ten times: three from the list setters and seven
		/// forwarded from the item.
		/// </summary>
		public void ApplyStyle(ComboBoxStyleList style)
		{
			BackColor = style.BackColor;
			FadeColor = style.FadeColor;
			FillStyle = style.FillStyle;
			ItemStyle.ForeColor = style.ItemStyle.ForeColor;
			ItemStyle.SelectionBackColor = style.ItemStyle.SelectionBackColor;
			ItemStyle.SelectionBorderColor = style.ItemStyle.SelectionBorderColor;
			ItemStyle.SelectionFadeColor = style.ItemStyle.SelectionFadeColor;
			ItemStyle.SelectionFillStyle = style.ItemStyle.SelectionFillStyle;
			ItemStyle.SelectionForeColor = style.ItemStyle.SelectionForeColor;
			ItemStyle.SelectionShape = style.ItemStyle.SelectionShape;

		}
		#endregion
	}
}
