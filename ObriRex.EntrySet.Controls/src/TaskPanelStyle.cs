using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;


namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents the the style of the TaskPanel.
	/// </summary>
	[DesignTimeVisible(false), TypeConverter(typeof (TaskPanelStyleConverter)), ToolboxItem(false), Serializable()]
	public class TaskPanelStyle 
	{
		#region Private Members

		private TaskPanelHeaderStyle m_HeaderStyle;
		private TaskPanelPanelStyle m_PanelStyle;
		private bool m_AntiAlias = true;

		#endregion


		#region Constructor

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public TaskPanelStyle()
		{
			// Both parts are created eagerly so HeaderStyle and PanelStyle are never null after
			// construction unless set to null.
			m_HeaderStyle = new TaskPanelHeaderStyle();
			m_PanelStyle = new TaskPanelPanelStyle();

			// Subscribing here funnels every part change into this style's single Invalidate
			// event.
			m_HeaderStyle.OnInvalidate += new EventHandler(this.OnInvalidate);
			m_PanelStyle.OnInvalidate += new EventHandler(this.OnInvalidate);
		}

		#endregion


		#region Public overriden methods

		/// <summary>
		/// Gets a string that represent this TaskPanelStyle.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Empty so the property grid shows no summary text next to the expandable style node.
			return string.Empty;
		}

		#endregion


		#region Public Events

		/// <summary>
		/// The owning control listens here; part changes arrive with this style as sender, not the
		/// part.
		/// </summary>
		internal event EventHandler Invalidate;

		/// <summary>
		/// Called when a style part has been updated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnInvalidate(object sender, EventArgs e)
		{
			if (Invalidate != null)
			{
				Invalidate(this, e);
			}
		}

		#endregion


		#region Public properties

		/// <summary>
		/// Gets or sets the task panel header style.
		/// </summary>
		[DescriptionAttribute("Gets or sets the task panel header style.")]
		public TaskPanelHeaderStyle HeaderStyle
		{
			get{return m_HeaderStyle;}
			set
			{
				// The handler comes off the old part before the swap so a replaced part can no
				// longer trigger redraws; removal works because delegates to the same method
				// compare equal.
				if (m_HeaderStyle != null)
				{
					m_HeaderStyle.OnInvalidate -= new EventHandler(this.OnInvalidate);
				}
				// Swapping a part does not itself raise Invalidate; the control repaints only on
				// the next property change.
				m_HeaderStyle = value;
				if (m_HeaderStyle != null)
				{
					m_HeaderStyle.OnInvalidate += new EventHandler(this.OnInvalidate);
				}
			}
		}

		/// <summary>
		/// Gets or sets the task panel main style.
		/// </summary>
		[DescriptionAttribute("Gets or sets the task panel main style.")]
		public TaskPanelPanelStyle PanelStyle
		{
			get{return m_PanelStyle;}
			set
			{
				if (m_PanelStyle != null)
				{
					m_PanelStyle.OnInvalidate -= new EventHandler(this.OnInvalidate);
				}
				m_PanelStyle = value;
				if (m_PanelStyle != null)
				{
					m_PanelStyle.OnInvalidate += new EventHandler(this.OnInvalidate);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether antialiasing is used to paint the control.
		/// </summary>
		[DefaultValue(true), DescriptionAttribute("Defines whether antialiasing is used to paint the control."), CategoryAttribute("Appearance")]
		public bool AntiAlias
		{
			get
			{
				return m_AntiAlias;
			}
			set
			{
				m_AntiAlias = value;
                    
				// AntiAlias has no part object, so it raises the event directly rather than
				// through OnInvalidate.
				if (Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		#endregion
	}
}
