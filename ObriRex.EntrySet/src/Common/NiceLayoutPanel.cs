using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Basse class for panels with nice layouting features
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	class NiceLayoutPanel : ContainerWithBackground, ISupportInitialize
	{
		/// <summary>
		/// FitControlSizes and FillLayout both default as set in the constructor and match their
		/// DefaultValue attributes.
		/// </summary>
		private bool m_fitControlSizes;
		/// <summary>
		/// Re-entrancy guards: setting a child's Location or size raises child events that would
		/// otherwise call back into layout and size refresh.
		/// </summary>
		private bool m_refreshingLayout;
		private bool m_refreshingSize;
		/// <summary>
		/// While true, layout and size refresh are skipped; EndInit runs both once.
		/// </summary>
		private bool m_initializing;
		private bool m_fillLayout;
		protected NiceLayoutType m_Layout;
		/// <summary>
		/// Extra gap in pixels between children in horizontal layout only; it starts at zero and
		/// vertical layout ignores it.
		/// </summary>
		protected int m_ControlHorizontalStep;

		/// <summary>
		/// Initializes a new NiceLayoutPanel
		/// </summary>
		public NiceLayoutPanel() : base()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
			m_fitControlSizes = true;
			m_fillLayout = false;
			m_refreshingLayout = false;
			m_refreshingSize = false;
			m_initializing = false;
			m_Layout = NiceLayoutType.Vertical;
		}

		/// <summary>
		/// Can be overriden to tell whether a child should not be restricted to the current layout. Defaults to always returning false.
		/// </summary>
		/// <param name="c">The child in question.</param>
		/// <returns>True if the child should not be restricted to the layout style, false otherwise.</returns>
		protected virtual bool ShouldSkipControl(Control c)
		{
			return false;
		}

		/// <summary>
		/// Rearranges the children to fit the current layout.
		/// </summary>
		protected virtual void RefreshLayout()
		{
			// Both guards make calls during designer initialization or from a nested child event
			// return without moving anything.
			if (this.Initializing)
				return;
			if (this.RefreshingLayout)
				return;
			m_refreshingLayout = true;
			try
			{
				// Free layout leaves children wherever they are.
				if (LayoutType != NiceLayoutType.Free)
				{
					// Children are stacked in child-index order from the inner top-left corner;
					// hidden or skipped children take no room.
					Point pos = this.InnerRect.Location;
					for (int i = 0; i < this.Controls.Count; i++)
					{
						if (ShouldSkipControl(this.Controls[i]))
							continue;
						if (!this.Controls[i].Visible)
							continue;
						if (LayoutType == NiceLayoutType.Vertical)
						{
							// Location is set through the property descriptor, so the change goes
							// through the component model as a designer edit would, not only
							// through the field.
							TypeDescriptor.GetProperties(typeof(Control))["Location"].SetValue(this.Controls[i], pos);
							pos.Y += this.Controls[i].Height;
						}
						else
						{
							TypeDescriptor.GetProperties(typeof(Control))["Location"].SetValue(this.Controls[i], pos);
							pos.X += this.Controls[i].Width + m_ControlHorizontalStep;
						}
					}
				}
			}
			finally
			{
				m_refreshingLayout = false;
			}
		}

		/// <summary>
		/// Fits the sizes of the children according to the current layout and FitControlSize property.
		/// </summary>
		protected virtual void RefreshControlSizes()
		{
			if (this.Initializing)
				return;
			if (this.RefreshingSize)
				return;
			m_refreshingSize = true;
			try
			{
				if (LayoutType != NiceLayoutType.Free)
				{
					// Counts the visible children that take part, so fill sizing divides space
					// among them only.
					int sc = 0;
					for (int i = 0; i < this.Controls.Count; i++)
					{
						if (ShouldSkipControl(this.Controls[i]))
							continue;
						if (this.FitControlSizes)
						{
							if (LayoutType == NiceLayoutType.Vertical)
								TypeDescriptor.GetProperties(typeof(Control))["Width"].SetValue(this.Controls[i], this.InnerRect.Width);
							else
								TypeDescriptor.GetProperties(typeof(Control))["Height"].SetValue(this.Controls[i], this.InnerRect.Height);
						}
						if (this.Controls[i].Visible)
							sc++;
					}

					// With no participating children there is nothing to divide, which also avoids
					// dividing by zero.
					if (this.FillLayout && sc > 0)
					{
						int totlength;
						if (LayoutType == NiceLayoutType.Vertical)
							totlength = this.InnerRect.Height;
						else
							totlength = this.InnerRect.Width;
						int unit = totlength / sc;
						// The last child takes the remainder. Example: 100 pixels over 3 children
						// gives unit 33 and last 100 - 99 + 33 = 34, so the lengths are 33, 33,
						// 34.
						int last = totlength - unit * sc + unit;
						for (int i = 0; i < this.Controls.Count; i++)
						{
							if (ShouldSkipControl(this.Controls[i]))
								continue;
							if (!this.Controls[i].Visible)
								continue;
							// Counting down makes sc reach zero exactly at the last participating
							// child.
							sc--;
							int len = sc == 0 ? last : unit;
							if (LayoutType == NiceLayoutType.Vertical)
								TypeDescriptor.GetProperties(typeof(Control))["Height"].SetValue(this.Controls[i], len);
							else
								TypeDescriptor.GetProperties(typeof(Control))["Width"].SetValue(this.Controls[i], len);
						}
					}
				}
			}
			finally
			{
				m_refreshingSize = false;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded (e);
			// Sizes are fitted before positions, because vertical stacking reads each child's
			// final height.
			RefreshControlSizes();
			RefreshLayout();
			// Hooked after the initial layout, so the first positioning of the new child does not
			// re-enter through these handlers.
			e.Control.Move +=new EventHandler(ChildControl_Move);
			e.Control.Resize += new EventHandler(ChildControl_Resize);
			e.Control.LocationChanged += new EventHandler(ChildControl_LocationChanged);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved (e);
			e.Control.Move -= new EventHandler(ChildControl_Move);
			e.Control.Resize -= new EventHandler(ChildControl_Resize);
			e.Control.LocationChanged -= new EventHandler(ChildControl_LocationChanged);
			RefreshControlSizes();
			RefreshLayout();
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize (eventargs);
			RefreshControlSizes();
			RefreshLayout();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			RefreshControlSizes();
			RefreshLayout();
		}

		private void ChildControl_LocationChanged(object sender, EventArgs e)
		{
			// Moves made by RefreshLayout itself are ignored; only user or code moves reorder
			// children.
			if (this.RefreshingLayout)
				return;
			ChildControl_Move(sender, e);
		}

		private void ChildControl_Move(object sender, EventArgs e)
		{
			Debug.Assert(sender is Control && this.Controls.Contains((Control)sender));
			if (this.RefreshingLayout)
				return;
			Control caller = (Control)sender;
			if (ShouldSkipControl(caller))
				return;
			if (!caller.Visible)
				return;
			// A moved child is reordered by its new top (vertical) or left (horizontal) edge.
			int curpos = (LayoutType == NiceLayoutType.Vertical) ? caller.Top : caller.Left;
			int curindex = this.Controls.GetChildIndex(caller);
			bool hassetindex = false;
			for (int i = 0; i < this.Controls.Count; i++)
			{
				// Skipped or hidden siblings take no part in the comparison.
				if (ShouldSkipControl(this.Controls[i]))
					continue;
				if (!this.Controls[i].Visible)
					continue;
				if (caller != this.Controls[i])
				{
					int itempos = (LayoutType == NiceLayoutType.Vertical) ? this.Controls[i].Top : this.Controls[i].Left;
					// The child is placed before the first other child whose edge is at or beyond
					// its own; the index is lowered by one past its old slot because removing it
					// shifts later children down.
					if (curpos <= itempos)
					{
						if (i < curindex)
							this.Controls.SetChildIndex(caller, i);
						else
							this.Controls.SetChildIndex(caller, i - 1);
						hassetindex = true;
						break;
					}
				}
			}
			// When no other child lies at or beyond it, the moved child goes to the end.
			if (!hassetindex)
				this.Controls.SetChildIndex(caller, this.Controls.Count - 1);
			RefreshLayout();
		}

		private void ChildControl_Resize(object sender, EventArgs e)
		{
			// Resizes made by the panel's own fitting are ignored to avoid a loop.
			if (this.RefreshingLayout || this.RefreshingSize)
				return;
			ChildControl_Move(sender, e);
			RefreshControlSizes();
			RefreshLayout();
		}

		#region Properties

		/// <summary>
		/// Gets a rectangle with the non clientrectangle area excluded.
		/// </summary>
		[Browsable(false)]
		public virtual Rectangle InnerRect
		{
			get
			{
				// One pixel is kept free on each side for the border, so a 100 by 50 client area
				// gives a 98 by 48 inner rectangle at (1, 1).
				Rectangle r = this.ClientRectangle;
				++r.X;
				++r.Y;
				r.Width -= 2;
				r.Height -= 2;
				return r;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the NiceLayoutPanel is currently initializing.
		/// </summary>
		protected bool Initializing
		{
			get{ return m_initializing;}
		}

		/// <summary>
		/// Gets a value indicating whether the NiceLayoutPanel is currently arranging its children.
		/// </summary>
		protected bool RefreshingLayout
		{
			get{ return m_refreshingLayout;}
		}

		/// <summary>
		/// Gets a value indicating whether the NiceLayoutPanel is currently adjusting the children's sizes.
		/// </summary>
		protected bool RefreshingSize
		{
			get{ return m_refreshingSize;}
		}

		/// <summary>
		/// Layout panels never animate state changes.
		/// </summary>
		protected override bool AllowAnimation
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the layout of the panel.
		/// </summary>
		[Description("Gets or sets the layout of the panel.")]
		[DefaultValue(NiceLayoutType.Vertical)]
		[Category("Behavior")]
		public NiceLayoutType LayoutType
		{
			get{ return m_Layout;}
			set
			{
				// Each of these setters applies the change at once unless the panel is
				// initializing.
				m_Layout = value;
				RefreshControlSizes();
				RefreshLayout();
			}
		}

		/// <summary>
		/// Gets or sets whether child controls are being fitted according to the layout style.
		/// </summary>
		[Category("Behavior")]
		[Description("Gets or sets whether child controls are being fitted according to the layout style.")]
		[DefaultValue(true)]
		public bool FitControlSizes
		{
			get{ return m_fitControlSizes;}
			set
			{
				m_fitControlSizes = value;
				RefreshControlSizes();
				RefreshLayout();
			}
		}

		/// <summary>
		/// Gets or sets whether the child area is being filled with aligned controls.
		/// </summary>
		[DefaultValue(false)]
		[Description("Gets or sets whether the child area is being filled with aligned controls.")]
		[Category("Behavior")]
		public bool FillLayout
		{
			get{ return m_fillLayout;}
			set
			{
				m_fillLayout = value;
				RefreshControlSizes();
				RefreshLayout();
			}
		}

		#endregion

		#region ISupportInitialize Members

		/// <summary>
		/// Called before the control is being initialized.
		/// </summary>
		public virtual void BeginInit()
		{
			// Designer-generated code calls BeginInit before setting properties, so the many
			// property changes cause no layout until EndInit.
			m_initializing = true;
		}

		/// <summary>
		/// Called when the control has initialized.
		/// </summary>
		public virtual void EndInit()
		{
			m_initializing = false;
			RefreshControlSizes();
			RefreshLayout();
		}

		#endregion
	}
}
