/*
 * Holds the replaceable captions for a total row's function choices and a per-cell record of paint
 * data. Each caption setter and its matching private Reset method store a value and then raise
 * OnInvalidate, so a subscriber can repaint with the new text. The attached converter lets the
 * property grid expand the caption object. For designer code, it emits a parameterless-constructor
 * call, and the individual captions are written out separately. OutlookListCellInfo is a plain
 * holder of text, bounds, alignment, color, selection, wrap, flag and highlight, read while
 * drawing one cell.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	#region OutlookListLocalizationTotalRow class

	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(OutlookListLocalizationTotalRowConverter))]
	internal class OutlookListLocalizationTotalRow
	{
		/// <summary>
		/// Backing delegate for OnInvalidate; stays null until a handler is attached.
		/// </summary>
		private System.EventHandler m_OnInvalidate;
		private string m_SelectColumn = "Select Column";
		private string m_None = "None";
		private string m_Average = "Average";
		private string m_Count = "Count";
		private string m_Max = "Max";
		private string m_Min = "Min";
		private string m_Sum = "Sum";

		public OutlookListLocalizationTotalRow()
		{
		}

		public override string ToString()
		{
			// An empty string keeps the property grid from showing a type name beside the
			// expandable node.
			return string.Empty;
		}

		internal event System.EventHandler OnInvalidate
		{
			add
			{
				// Combine with a null field yields just the new handler, so the first subscription
				// needs no special case.
				m_OnInvalidate = (System.EventHandler)System.Delegate.Combine(m_OnInvalidate, value); ;
			}
			remove
			{
				// Remove returns null once the last handler is gone, which is why Invalidate tests
				// for null.
				m_OnInvalidate = (System.EventHandler)System.Delegate.Remove(m_OnInvalidate, value); ;
			}
		}

		private void Invalidate()
		{
			// Nothing is raised when no handler is attached.
			if (m_OnInvalidate != null)
				m_OnInvalidate(this, System.EventArgs.Empty);
}

#region Properties
        
        [Description("Gets or sets the text of the \"Select Column\" in total row.")]
        [Category("Appearance")]
        [DefaultValue("Select Column")]
		public string SelectColumn
		{
			get { return m_SelectColumn; }
			set
			{
                m_SelectColumn = value;
				// No comparison with the old value is made, so assigning the same text still
				// raises OnInvalidate.
				Invalidate();
			}
		}
		/// <summary>
		/// The property grid finds Reset plus the property name by reflection. The literal here
		/// must match the field initializer and the DefaultValue attribute, or a reset value would
		/// be seen as changed and serialized.
		/// </summary>
		private void ResetSelectColumn()
		{
			m_SelectColumn = "Select Column";
			Invalidate();
		}

		[Description("Gets or sets the text of the function \"Average\" in total row.")]
		[Category("Appearance")]
		[DefaultValue("Average")]
		public string Average
		{
			get { return m_Average; }
			set
			{
				m_Average = value;
				Invalidate();
			}
		}
		private void ResetAverage()
		{
			m_Average = "Average";
			Invalidate();
		}

		[Description("Gets or sets the text of the function \"None\" in total row.")]
		[Category("Appearance")]
		[DefaultValue("None")]
		public string None
		{
			get { return m_None; }
			set
			{
				m_None = value;
				Invalidate();
			}
		}
		private void ResetNone()
		{
			m_None = "None";
			Invalidate();
		}

		[Description("Gets or sets the text of the function \"Count\" in total row.")]
		[Category("Appearance")]
		[DefaultValue("Count")]
		public string Count
		{
			get { return m_Count; }
			set
			{
				m_Count = value;
				Invalidate();
			}
		}
		private void ResetCount()
		{
			m_Count = "Count";
			Invalidate();
		}
		[Description("Gets or sets the text of the function \"Max\" in total row.")]
		[Category("Appearance")]
		[DefaultValue("Max")]
		public string Max
		{
			get { return m_Max; }
			set
			{
				m_Max = value;
				Invalidate();
			}
		}
		private void ResetMax()
		{
			m_Max = "Max";
			Invalidate();
		}
		[Description("Gets or sets the text of the function \"Min\" in total row.")]
		[Category("Appearance")]
		[DefaultValue("Min")]
		public string Min
		{
			get { return m_Min; }
			set
			{
				m_Min = value;
				Invalidate();
			}
		}
		private void ResetMin()
		{
			m_Min = "Min";
			Invalidate();
		}
		[Description("Gets or sets the text of the function \"Sum\" in total row.")]
		[Category("Appearance")]
		[DefaultValue("Sum")]
		public string Sum
		{
			get { return m_Sum; }
			set
			{
				m_Sum = value;
				Invalidate();
			}
		}
		private void ResetSum()
		{
			m_Sum = "Sum";
			Invalidate();
		}
		#endregion 

	}
	#endregion
	#region OutlookListLocalizationTotalRowConverter
	/// <summary>
	/// Makes the caption object expandable in the property grid and describes how designer code
	/// recreates it.
	/// </summary>
	internal sealed class OutlookListLocalizationTotalRowConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
		{
			// Advertising InstanceDescriptor support is what lets designer serialization ask
			// ConvertTo for a constructor call.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			// The check compares the exact full type name, so other types fall through to the base
			// converter.
			if ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListLocalizationTotalRow"))
			{
				System.Reflection.ConstructorInfo constructorInfo = typeof(OutlookListLocalizationTotalRow).GetConstructor(System.Type.EmptyTypes);
				// No constructor arguments are passed and isComplete is false, so the serializer
				// also writes each changed caption property after constructing the object.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructorInfo, null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion
	#region OutlookListCellInfo class
	/// <summary>
	/// Class that describes a Cell during painting
	/// </summary>
	internal class OutlookListCellInfo
	{
		// Private members
		private bool m_RowSelected;
		private bool m_CellWordWrap;
		private string m_Text = string.Empty;
		/// <summary>
		/// Starts as the empty rectangle at 0,0 with zero size until the painter assigns bounds.
		/// </summary>
		private Rectangle m_Rectangle = new Rectangle();
		private ContentAlignment m_Alignment = ContentAlignment.MiddleCenter;
		private Color m_TextColor = Color.Black;
		/// <summary>
		/// Each cell info gets its own Flag and Highlight instance, so two cells share one only if
		/// a setter assigns the same object.
		/// </summary>
		private OutlookListFlag m_Flag = new OutlookListFlag();
		private OutlookListHighlight m_Highlight = new OutlookListHighlight();

		/// <summary>
		/// Constructor to create a new cell info object
		/// </summary>
		internal OutlookListCellInfo()
		{
			// Default constructor
		}
		#region Properties
		/// <summary>
		/// Text of the Cell
		/// </summary>
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		/// <summary>
		/// Rectangle that defines Cell Size
		/// </summary>
		public Rectangle Rectangle
		{
			get { return m_Rectangle; }
			set { m_Rectangle = value; }
		}
		/// <summary>
		/// Cell Alignment
		/// </summary>
		public ContentAlignment Alignment
		{
			get { return m_Alignment; }
			set { m_Alignment = value; }
		}
		/// <summary>
		/// Cell Text Color
		/// </summary>
		public Color TextColor
		{
			get { return m_TextColor; }
			set { m_TextColor = value; }
		}
		/// <summary>
		/// Indicates whether the parent row is currently selected
		/// </summary>
		public bool RowSelected
		{
			get { return m_RowSelected; }
			set { m_RowSelected = value; }
		}
		/// <summary>
		/// indicates whether the cell uses word wrap
		/// </summary>
		public bool CellWordWrap
		{
			get { return m_CellWordWrap; }
			set { m_CellWordWrap = value; }
		}
		/// <summary>
		/// Cell Flag
		/// </summary>
		public OutlookListFlag Flag
		{
			get { return m_Flag; }
			set { m_Flag = value; }
		}
		/// <summary>
		/// Cell Highlight
		/// </summary>
		public OutlookListHighlight Highlight
		{
			get { return m_Highlight; }
			set { m_Highlight = value; }
		}
		#endregion
	}
	#endregion
}
