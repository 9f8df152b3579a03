/*
 * A set of colors and a fill style that a FormManager applies to its controls. Each appearance
 * setter stores its value. Once the style belongs to a manager, the setter also asks that manager
 * to invalidate every registered control so the new look is painted. Before SetFormManager is
 * called, changes are only stored. FormManager assigns the owning manager and the reference
 * service whenever its style collection changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Controls.Design;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls
{
	[	Serializable,
		Designer(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleDesigner)), 
		TypeConverter(typeof(ObriRex.EntrySet.Controls.FormManagerStyleConverter)),
		DesignTimeVisible(false), 
		ToolboxItem(false)
	]
	public class FormManagerStyle : System.ComponentModel.Component
	{
		#region Member Variables
		private string m_Name;
		private Color m_BackColor;
		private Color m_ForeColor;
		private Color m_FadeColor;
		private Color m_BorderColor;
		private FillStyle m_FillStyle;
		internal IReferenceService ReferenceService = null;
		private FormManager m_FormManager;
		#endregion

		#region Constructors and Destructors
		/// <summary>
		/// Defaults are a light blue back, white fade, black fore, blue border and dotted fill. The
		/// Dots default matches the DefaultValue on FillStyle, so an unchanged fill style is not
		/// written out by the serializer.
		/// </summary>
		public FormManagerStyle()
		{
			m_BackColor = Color.LightBlue;
			m_FadeColor = Color.White;
			m_ForeColor = Color.Black;
			m_BorderColor = Color.Blue;
			m_FillStyle = FillStyle.Dots;
		}

		/// <summary>
		/// Leaves Name and the owning manager unset, so a style made this way repaints nothing
		/// until it is added to a manager's collection.
		/// </summary>
		public FormManagerStyle(Color backColor, Color foreColor, Color fadeColor, Color borderColor, FillStyle fillStyle) 
		{
			m_BackColor = backColor;
			m_ForeColor = foreColor;
			m_FadeColor = fadeColor;
			m_BorderColor = borderColor;
			m_FillStyle = fillStyle;
		}
		#endregion

		#region ToString and lookup name and style refs for designer
		public override string ToString()
		{
			if (base.DesignMode)
			{
				// Design-time text is the manager's name, a dot and this style's reference name,
				// for example "formManager1.formManagerStyle1". Both m_FormManager and
				// ReferenceService must already be assigned, which happens when the style is added
				// to a manager's Styles.
				return m_FormManager.ToString () + "." + ReferenceService.GetName((object)this);
			}

			return base.ToString ();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Name for this style item. Just a reference
		/// </summary>
		[Browsable(false)]
		public string Name
		{
			get
			{
				// Matched by the collection's string indexer; it is hidden from the property grid
				// and set by neither constructor.
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		/// <summary>
		/// Gets or sets the backcolor.
		/// </summary>
		[Description("Gets or sets the back color of the control."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
				// Null until SetFormManager runs, so a style outside any manager only stores the
				// value; the other appearance setters follow the same rule.
				if (m_FormManager != null)
				{
					m_FormManager.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the forecolor.
		/// </summary>
		[Description("Gets or sets the fore color of the control."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				m_ForeColor = value;
				if (m_FormManager != null)
				{
					m_FormManager.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the fade color.
		/// </summary>
		[Description("Gets or sets the fade color of the control."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		public Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;
				if (m_FormManager != null)
				{
					m_FormManager.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border color.
		/// </summary>
		[Description("Gets or sets the border color of the control."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
				if (m_FormManager != null)
				{
					m_FormManager.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the fill style
		/// </summary>
		[Description("Gets or sets the fill style of the control."), DefaultValue(FillStyle.Dots), Editor(typeof(FillStyleEditor),typeof(UITypeEditor))] 
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
				if (m_FormManager != null)
				{
					m_FormManager.Invalidate();
				}
			}
		}

		/// <summary>
		/// Read-only; only SetFormManager changes it.
		/// </summary>
		[Browsable(false)]
		public FormManager FormManager
		{
			get { return m_FormManager;}
		}
		#endregion

		/// <summary>
		/// Called by FormManager for every style each time its collection changes.
		/// </summary>
		internal void SetFormManager(FormManager formManager)
		{
			m_FormManager = formManager;
		}
	}
}
