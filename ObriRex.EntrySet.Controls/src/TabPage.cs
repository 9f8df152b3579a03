/*
 * Acts as one page of a tab control and paints its background from a TabControlStyle taken from
 * either its owning TabControl or its own Style. Changes that affect appearance (text, visibility,
 * image, the local-style flag, edits to its own style) are forwarded to the owner's OnInvalidate.
 * The Selecting and Selected events are raised through internal Invoke methods. Layout and
 * appearance members inherited from Control are hidden from the designer. The preset methods
 * rebuild and recolour the owner's shared style.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Design;

using ObriRex.EntrySet.Controls.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	[ 
		Designer(typeof(TabPageDesigner)), 
		ToolboxItem(false), 
		DesignTimeVisible(false), 
		Serializable
	]
	public class TabPage : Control
	{
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // With no usable style, the standard Control background is painted. That happens when
            // Style is null and there is either no owner or the page is set to use its local
            // style.
            if(Style == null && (TabControl == null || UseLocalStyle))
            {
                base.OnPaintBackground(pevent);
                return;
            }

            // A page without an owner always paints with its own Style, whatever UseLocalStyle
            // says.
            if(TabControl == null)
            {
				AreaPainter.PaintRectangle(
					// graphics
					pevent.Graphics, 

					// area
					0, 0, Width, Height, 

					// style
					Shape.Rectangle, Style.FillStyle, Style.BackColor, Style.FadeColor, BorderStyle.None, Color.Transparent);

                
                return;
            }

            // An owned page uses the owner's style unless UseLocalStyle is set. For example, an
            // owned page with its own Style but UseLocalStyle false still paints with
            // TabControl.Style.
            TabControlStyle tStyle = TabControl.Style;
            if(UseLocalStyle)
            {
                tStyle = Style;
            }
			AreaPainter.PaintRectangle(
				// graphics
				pevent.Graphics, 

				// area
				0, 0, Width, Height, 

				// style
				Shape.Rectangle, tStyle.FillStyle, tStyle.BackColor, tStyle.FadeColor, BorderStyle.None, Color.Transparent);
		}

		/// <summary>
		/// Null while the page has no owner. In that case OnInvalidate forwards nothing and the
		/// preset methods need the owner.
		/// </summary>
		internal TabControl TabControl = null;
		internal bool IsSelected = false;
        private bool m_UseLocalStyle = false;
		/// <summary>
		/// Starts at -1.
		/// </summary>
		internal int Index = -1;
		
		public TabPage()
		{
			// ResizeRedraw repaints the whole page on resize, which is needed because the
			// background fill spans the full Width and Height.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.ContainerControl, true);
            // This value matches the comparison in ShouldSerializeBackColor, so a new page writes
            // no BackColor.
            BackColor = SystemColors.Control;

			m_Style = new TabControlStyle();
			// Edits to the page's own style reach the owner through OnInvalidate.
			m_Style.Invalidate += new EventHandler(OnInvalidate);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				// Any exception thrown by base painting is caught and discarded.
				base.OnPaint (e);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The page's text changing is reported to the owner like any style change.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			OnInvalidate(this, EventArgs.Empty);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			OnInvalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Passes the original sender on to the owner. With no owner the notification is dropped.
		/// </summary>
		private void OnInvalidate(object sender, EventArgs e)
		{
			if(TabControl != null)
			{
				TabControl.OnInvalidate(sender, e);
			}
		}

		#region Events

		public event CancelEventHandler Selecting;
		public event EventHandler Selected;
	
		protected virtual void OnSelecting(object sender, CancelEventArgs args)
		{
			if(Selecting != null) Selecting(sender, args);
		}

		/// <summary>
		/// The internal wrappers route through the virtual OnSelecting and OnSelected, so
		/// subclasses that override them still run when the assembly raises these events.
		/// </summary>
		internal void InvokeSelecting(object sender, CancelEventArgs args)
		{
			OnSelecting(sender, args);
		}

		protected virtual void OnSelected(object sender, EventArgs args)
		{
			if(Selected != null) Selected(sender, args);
		}	

		internal void InvokeSelected(object sender, EventArgs args)
		{
			OnSelected(sender, args);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the image of the TabPage object.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the image of the TabPage object.")]
		[DefaultValue(null)]
		public Image Image
		{
			get { return m_Image; }
			// The parent is invalidated directly as well as the owner being notified, so a parent
			// that is not a TabControl also repaints.
			set { 
				m_Image = value; 
				if(Parent != null) Parent.Invalidate();
				OnInvalidate(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Pairs with DefaultValue(null) so the designer's Reset command clears the image.
		/// </summary>
		private void ResetImage()
		{
			Image = null;
		}

		/// <summary>
		/// Gets or sets whether the TabPage uses local style.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets whether the TabPage uses local style.")]
		[DefaultValue(false)]
		public bool UseLocalStyle
		{
			get { return m_UseLocalStyle; }
			set { 
				m_UseLocalStyle = value; 
				OnInvalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Locally assigned style for the TabPage, use UseLocalStyle=True to use this style. 
		/// </summary>
		[Category("Appearance")]
		[Description("Locally assigned style for the TabPage, use UseLocalStyle=True to use this style.")]
		public TabControlStyle Style
		{
			// The same handler swap as TabControlStyle.TabButtonStyle. Unlike that setter, this
			// one also notifies the owner after the assignment.
			set 
			{ 
				if(m_Style != null)
				{
					m_Style.Invalidate -= new EventHandler(OnInvalidate);
				}

				m_Style = value; 
				
				if(m_Style != null)
				{
					m_Style.Invalidate += new EventHandler(OnInvalidate);
				}

				OnInvalidate(this, EventArgs.Empty);
			}

			get { return m_Style; }
		}
		
		[
			Browsable(false), 
			EditorBrowsable(EditorBrowsableState.Never), 
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new AnchorStyles Anchor
		{
			get
			{
				return base.Anchor;
			}
			set
			{
				base.Anchor = value;
			}
		}
		/// <summary>
		/// Anchor is written only when it differs from anchoring to all four sides.
		/// </summary>
		private bool ShouldSerializeAnchor()
		{
			return Anchor != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}
		private bool ShouldSerializeBackColor()
		{
			return BackColor != SystemColors.Control;
		}
		
		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public new Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}
		/// <summary>
		/// Location and Size are always reported as changed.
		/// </summary>
		private bool ShouldSerializeLocation()
		{
			return true;
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}
		private bool ShouldSerializeSize()
		{
			return true;
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}
		
		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new ImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}

		[
			Browsable(false), 
			EditorBrowsable(EditorBrowsableState.Never), 
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				base.Dock = value;
			}
		}
		#endregion

		#region Serialization

		private Image m_Image;
		private TabControlStyle m_Style;
		
		#endregion

		#region Style

		/// <summary>
		/// Replaces the owner's style with a fresh default instance. Without an owner it returns
		/// without doing anything.
		/// </summary>
		public void SetDefaultStyle()
		{
			if(TabControl == null)
			{
				return;
			}

			TabControl.Style = new TabControlStyle();
		}

		public void SetRoyalBlueStyle()
		{
			// Resetting first means properties a preset leaves out revert to defaults. For
			// example, SetMoneyMoccasinStyle after SetRoyalBlueStyle leaves
			// SelectedHeaderForeColor Black rather than White. The page must already have an
			// owner, because the following lines dereference TabControl.
			SetDefaultStyle();
			
			TabControl.Style.BackColor = Color.FromArgb(147, 183, 245);
			TabControl.Style.BorderColor = Color.CornflowerBlue;
			TabControl.Style.FillStyle = FillStyle.Shaded;
			TabControl.Style.HeaderBackColor = Color.FromArgb(148, 179, 236);
			TabControl.Style.HeaderFadeColor = Color.CornflowerBlue;
			TabControl.Style.SelectedHeaderBackColor = Color.CornflowerBlue;
			TabControl.Style.SelectedHeaderFadeColor = Color.RoyalBlue;
			TabControl.Style.SelectedHeaderForeColor = Color.White;
		}

		public void SetMoneyMoccasinStyle()
		{
			SetDefaultStyle();

			TabControl.Style.BackColor = Color.FromArgb(255, 240, 194);
			TabControl.Style.BorderColor = Color.SteelBlue;
			TabControl.Style.FillStyle = FillStyle.Shaded;
			TabControl.Style.HeaderBackColor = Color.LightBlue;
			TabControl.Style.HeaderFadeColor = Color.SkyBlue;
			TabControl.Style.SelectedBorderColor = Color.Goldenrod;
			TabControl.Style.SelectedHeaderBackColor = Color.FromArgb(255, 240, 194);
			TabControl.Style.SelectedHeaderFadeColor = Color.Moccasin;
		}

		public void SetLightSkyStyle()
		{
			SetDefaultStyle();

			TabControl.Style.BackColor = Color.LightBlue;
			TabControl.Style.BorderColor = Color.SteelBlue;
			TabControl.Style.FillStyle = FillStyle.Shaded;
			TabControl.Style.HeaderBackColor = Color.LightBlue;
			TabControl.Style.HeaderFadeColor = Color.FromArgb(122, 188, 213);
			TabControl.Style.SelectedBorderColor = Color.SteelBlue;
			TabControl.Style.SelectedHeaderBackColor = Color.FromArgb(64, 171, 255);
			TabControl.Style.SelectedHeaderFadeColor = Color.SteelBlue;
			TabControl.Style.SelectedHeaderForeColor = Color.White;
		}

		#endregion
	}
}
