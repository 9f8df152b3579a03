using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;



namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	///  The control's progress style.
	/// </summary>
	[TypeConverter(typeof(ObriRex.EntrySet.Controls.ControlProgressStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Serializable()]	
	public class ControlProgressStyle :System.IDisposable
	{
		#region Private Data Members

		/// <summary>
		/// Plain fields with no change events; the only redraw path is Invalidate on the parent.
		/// </summary>
		private System.Drawing.Color m_BackColor;
		private System.Drawing.Color m_FadeColor;
		private FillStyle m_FillStyle;
		/// <summary>
		/// Set only through SetParent and cleared by Dispose; while it is null, property changes
		/// store the value but trigger no repaint.
		/// </summary>
		private Control m_Parent;

		#endregion
			
		#region Constructors
		/// <summary>
		/// Default initialization constructor.
		/// </summary>
		public ControlProgressStyle()
		{
			// Defaults give a light green to white vertical fade; FillStyle carries a matching
			// DefaultValue attribute, but the colours have none.
			m_BackColor = Color.FromArgb(187,220,187);
			m_FadeColor = Color.White;
			m_FillStyle = FillStyle.VerticalFading2;		
		}
		/// <summary>
		/// Initialization using parameters constructor.
		/// </summary>
		public ControlProgressStyle(System.Drawing.Color backColor, System.Drawing.Color fadeColor,FillStyle fillStyle)
		{
			m_BackColor = backColor;
			m_FadeColor = fadeColor;
			m_FillStyle = fillStyle;	
		}
		/// <summary>
		/// Finalize's the object and release resources.
		/// </summary>
		~ControlProgressStyle()
		{
			// Dispose only drops the parent reference and releases no unmanaged resource.
			Dispose();
			System.GC.SuppressFinalize(this);
		}
		#endregion

		#region Private Methods
		private void Invalidate()
		{
			// The style can exist without a parent, for example while the designer edits a copy,
			// so the call is guarded.
			if(m_Parent!=null)
				m_Parent.Invalidate();
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Takes an EditBox, so only that control can attach itself to receive repaints.
		/// </summary>
		internal void SetParent(EditBox parent)
		{
			m_Parent = parent;
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			// Returns an empty string so the property grid shows no text for the collapsed style
			// object.
			return string.Empty;
		}
		#endregion


		#region Public Properties

		/// <summary>
		/// Gets or sets the back color of the style.
		/// </summary>
		[Description("Gets or sets the back color of the control's progress.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BackColor
		{
			get{return m_BackColor;}
			// Every setter stores the value and then repaints the parent, so changes show at once
			// at design time.
			set{m_BackColor = value;Invalidate();}
		}
		/// <summary>
		/// Gets or sets the fade color of the style.
		/// </summary>
		[Description("Gets or sets the fade color of the control's progress.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color FadeColor
		{
			get{return m_FadeColor;}
			set{m_FadeColor = value;Invalidate();}
		}
		/// <summary>
		/// Gets or sets the fill style of the style.
		/// </summary>
		[Description("Gets or sets the fill style of the control's progress.")]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(FillStyle.VerticalFading2)]
		public FillStyle FillStyle
		{
			get{return m_FillStyle;}
			set{m_FillStyle = value;Invalidate();}
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			this.m_Parent = null;
		}

		#endregion
	}
}
