/*
 * Holds a control's shadow settings, a visibility flag and a color, and reports changes through
 * two internal events. InvalidateStyle fires on every change, and ShadowSet fires only when
 * Visible is set to true. ShadowConverter lets the designer recreate a Shadow through the
 * parameterless constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	[Serializable, TypeConverter(typeof(ShadowConverter))]
	[DesignTimeVisible(false), ToolboxItem(false)]
	public class Shadow:IDisposable
	{
		private bool m_Visible = false;
		private Color m_Color = Color.Black;

		private VisualExtender m_Extender = null;
		private System.Windows.Forms.Control m_Control = null;
		internal bool DesignMode = false;

		internal VisualExtender Extender
		{
			get{return this.m_Extender;}
			set{this.m_Extender=value;}
		}
		internal System.Windows.Forms.Control Control
		{
			get{return this.m_Control;}
			set{this.m_Control=value;}
		}


		public Shadow()
		{
		}
		~Shadow()
		{
			Dispose();
			System.GC.SuppressFinalize(this);
		}


		internal event EventHandler InvalidateStyle;
		/// <summary>
		/// Forwards to InvalidateStyle subscribers, if any, passing EventArgs.Empty instead of the
		/// given e.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			if(this.InvalidateStyle!=null)
				this.InvalidateStyle(sender, EventArgs.Empty);
		}

		internal event EventHandler ShadowSet;

		private void OnShadowSet(object sender, EventArgs e)
		{
			if(this.ShadowSet!=null)
				this.ShadowSet(sender, EventArgs.Empty);
		}
		/// <summary>
		/// Returns an empty string in design mode and the default type name otherwise.
		/// </summary>
		public override string ToString()
		{
			if(!this.DesignMode)
				return base.ToString();
			else
				return String.Empty;
		}
		/// <summary>
		/// Takes only the color from the given shadow; Visible keeps its value and ShadowSet is not
		/// raised.
		/// </summary>
		public void Copy(Shadow shadow)
		{
			this.m_Color = shadow.Color;
			OnInvalidateStyle(this, EventArgs.Empty);
		}

		
		[Description("Gets/Sets shadow visibility.")]
		public bool Visible
		{
			get{return this.m_Visible;}
			set
			{
				this.m_Visible=value;
				OnInvalidateStyle(this, EventArgs.Empty);
				if(this.m_Visible)
					OnShadowSet(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Returning true makes the designer write Visible every time, even when it is false.
		/// </summary>
		private bool ShouldSerializeVisible()
		{
			return true;
		}


		[Description("Gets/Sets shadow color."),Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color Color
		{
			get{return this.m_Color;}
			set
			{
				this.m_Color=value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Color is written only when it differs from the Black default.
		/// </summary>
		private bool ShouldSerializeColor()
		{
			return this.m_Color!=Color.Black;
		}
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
