using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LicenseKit;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A panel that arranges its controls one under another (Vertical) or side by side
	/// (Horizontal) inside its inner rectangle, or leaves them where they are (Free). FillLayout
	/// shares the inner length out equally among the controls and stretches them across;
	/// FitControlSizes only stretches them across.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonLayoutPanel), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonLayoutPanelDesigner))]
	public class RibbonLayoutPanel : ContainerWithBackground, ISupportInitialize
	{
		private RibbonLayoutType m_LayoutType = RibbonLayoutType.Vertical;
		private bool m_FillLayout;
		private bool m_FitControlSizes;
		private bool m_Initializing;
		private bool m_InLayout;

		public RibbonLayoutPanel()
		{
			SetStyle(ControlStyles.ContainerControl, true);
		}

		[Category("Layout"), DefaultValue(RibbonLayoutType.Vertical)]
		[Description("Gets or sets how the controls are arranged.")]
		public RibbonLayoutType LayoutType
		{
			get { return m_LayoutType; }
			set
			{
				m_LayoutType = value;
				RefreshLayout();
			}
		}

		[Category("Layout"), DefaultValue(false)]
		[Description("Gets or sets whether the controls share the whole inner area.")]
		public bool FillLayout
		{
			get { return m_FillLayout; }
			set
			{
				m_FillLayout = value;
				RefreshLayout();
			}
		}

		[Category("Layout"), DefaultValue(false)]
		[Description("Gets or sets whether the controls are stretched across the inner area.")]
		public bool FitControlSizes
		{
			get { return m_FitControlSizes; }
			set
			{
				m_FitControlSizes = value;
				RefreshLayout();
			}
		}

		/// <summary>
		/// The area the controls are arranged in.
		/// </summary>
		[Browsable(false)]
		public virtual Rectangle InnerRect
		{
			get { return Background.Border.SubtractFromRect(ClientRectangle); }
		}

		/// <summary>
		/// Arranges the controls as LayoutType, FillLayout and FitControlSizes say.
		/// </summary>
		protected virtual void RefreshLayout()
		{
			if (m_Initializing || m_InLayout || m_LayoutType == RibbonLayoutType.Free)
				return;
			m_InLayout = true;
			try
			{
				Rectangle inner = InnerRect;
				ArrayList controls = new ArrayList();
				foreach (Control c in Controls)
					if (IsLaidOut(c))
						controls.Add(c);
				bool horizontal = m_LayoutType == RibbonLayoutType.Horizontal;
				int length = horizontal ? inner.Width : inner.Height;
				int pos = horizontal ? inner.Left : inner.Top;
				for (int i = 0; i < controls.Count; i++)
				{
					Control c = (Control)controls[i];
					int size;
					if (m_FillLayout)
					{
						// Equal shares; the last control takes what the division leaves over.
						size = length / controls.Count;
						if (i == controls.Count - 1)
							size = length - size * (controls.Count - 1);
					}
					else
						size = horizontal ? c.Width : c.Height;
					bool stretch = m_FillLayout || m_FitControlSizes;
					if (horizontal)
						c.SetBounds(pos, inner.Top, size, stretch ? inner.Height : c.Height);
					else
						c.SetBounds(inner.Left, pos, stretch ? inner.Width : c.Width, size);
					pos += size;
				}
			}
			finally
			{
				m_InLayout = false;
			}
		}

		/// <summary>
		/// Whether the control takes part in the layout; controls that are not stay where they
		/// are put.
		/// </summary>
		internal virtual bool IsLaidOut(Control c)
		{
			return true;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			RefreshLayout();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			RefreshLayout();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			RefreshLayout();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RefreshLayout();
		}

		#region ISupportInitialize Members

		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			RefreshLayout();
		}

		#endregion
	}
}
