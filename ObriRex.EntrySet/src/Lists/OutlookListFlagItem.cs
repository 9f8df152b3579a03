/*
 * Holds the design-time settings for a flag entry of an Outlook-style list: flag color, shape and
 * visibility, text, and an optional divider line. Most properties pair with Reset and
 * ShouldSerialize methods that the component model finds by name, so the designer can restore a
 * default or skip writing it to code. The internal Item property turns these settings into a
 * MultiListItem for use elsewhere in the assembly.
 */
#region Using
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel; 
using System.Windows.Forms.Design;
using System.Design;
using System.Drawing.Design;
#endregion

namespace ObriRex.EntrySet.Lists
{
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(OutlookListFlagItemConverter))]
	[ToolboxItem(false)]
	public class OutlookListFlagItem
	{

		#region Properites
		[Category("Appearance")]
		[Description("Gets or sets whether to draw the divider line.")]
		[DefaultValue(false)]
		public bool DividerVisible
		{
			get
			{
				return m_DividerVisible;
			}
			set
			{
				m_DividerVisible = value;
			}
		}
		void ResetDividerVisible()
		{
			m_DividerVisible = false;
		}
		[Category("Appearance")]
		[Description("Gets or sets color for the divider line.")]
		public Color DividerColor
		{
			get
			{
				return m_DividerColor;
			}
			set
			{
				m_DividerColor = value;
			}
		}
		/// <summary>
		/// The designer writes DividerColor to code only when it differs from Gray, the same value
		/// that ResetDividerColor and the field initializer use.
		/// </summary>
		bool ShouldSerializeDividerColor()
		{
			return m_DividerColor != Color.Gray;
		}
		void ResetDividerColor()
		{
			m_DividerColor = Color.Gray;
		}
		[Description("Gets or sets line style for the divider line.")]
		[Category("Appearance")]
		[DefaultValue(DividerStyle.Solid)]
		public DividerStyle DividerStyle
		{
			get
			{
				return m_DividerStyle;
			}
			set
			{
				m_DividerStyle = value;
			}
		}
		void ResetDividerStyle()
		{
			m_DividerStyle = DividerStyle.Solid;
		}
		/// <summary>
		/// Creates the MultiListItem on the first read and reuses it afterwards, but copies every
		/// setting onto it on each read, so a change made here shows up the next time Item is read;
		/// Description is cleared to an empty string every time. Example: set FlagColor to Blue
		/// after a first read, and the next read returns the same object with Flag.Color now Blue.
		/// </summary>
		internal MultiListItem Item
		{
			get
			{
				if (m_Item == null)
					m_Item = new MultiListItem();
				m_Item.Flag.Visible = m_FlagVisible;
				m_Item.Flag.Color = m_FlagColor;
				m_Item.Flag.Shape = m_FlagStyle;
				m_Item.Text = m_Text;
				m_Item.Description = "";
				m_Item.ShowDivider = m_DividerVisible;
				m_Item.DividerColor = m_DividerColor;
				m_Item.DividerStyle = m_DividerStyle;
				return m_Item;
			}
		}
		[Description("Gets or sets the color of the flag.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color FlagColor
		{
			get
			{
				return m_FlagColor;
			}
			set
			{
				m_FlagColor = value;
			}
		}
		/// <summary>
		/// Red is treated as the default, so the designer writes FlagColor only for other colors.
		/// </summary>
		bool ShouldSerializeFlagColor()
		{
			return m_FlagColor != Color.Red;
		}
		void ResetFlagColor()
		{
			m_FlagColor = Color.Red;
		}
		[Description("Gets or sets the flag shape.")]
		[DefaultValue(FlagShape.Flag)]
		public FlagShape FlagShape
		{
			get
			{
				return m_FlagStyle;
			}
			set
			{
				m_FlagStyle = value;
			}
		}
		void ResetFlagStyle()
		{
			m_FlagStyle = FlagShape.Flag;
		}
		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("Gets or sets a value indicating whether flag is shown.")]
		public bool FlagVisible
		{
			get
			{
				return m_FlagVisible;
			}
			set
			{
				m_FlagVisible = value;
			}
		}
		void ResetFlagVisible()
		{
			m_FlagVisible = true;
		}
		[Category("Appearance")]
		[Description("The flag menu item visibility.")]
		[DefaultValue(true)]
		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}
		void ResetVisible()
		{
			m_Visible = true;
		}
		[DefaultValue("")]
		[Category("Appearance")]
		[Description("Gets or sets the text associated with the item.")]
		public string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
			}
		}
		void ResetText()
		{
			m_Text = "";
		}

		#endregion

		#region Private Variables
		private FlagShape m_FlagStyle;
		private bool m_DividerVisible;
		/// <summary>
		/// Built lazily by the Item getter; stays null until Item is first read.
		/// </summary>
		private MultiListItem m_Item;
		private string m_Text = "Flag";
		private Color m_FlagColor = Color.Red;
		private bool m_FlagVisible = true;
		private bool m_Visible = true;
		private Color m_DividerColor = Color.Gray;
		private DividerStyle m_DividerStyle = DividerStyle.Solid;
		#endregion

		#region Constructor
		public OutlookListFlagItem()
		{
		}
		#endregion
		#region Public Overridden Functions
		/// <summary>
		/// Shows the item by its Text in editors and lists; a null Text gives null.
		/// </summary>
		public override string ToString()
		{
			return Text;
		}
		#endregion

	}
}
