/*
 * Defines a tab page that a TabControl hosts. It paints its background from either its own style
 * or its owner's style. Changes to text, visibility, image or style are passed to the owning
 * TabControl through OnInvalidate, and nothing is forwarded while the page has no owner. Code in
 * the same assembly raises the Selecting and Selected events through the internal Invoke methods,
 * and the preset methods replace the owner's style rather than the page's own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls
{
	[Serializable,
    ToolboxItem(false),
    Designer(typeof(TabPageDesigner)),
    DesignTimeVisible(false)]
	public class TabPage : Control
	{
		/// <summary>
		/// Starts at -1, a value no list position can have, until the page is given a place.
		/// </summary>
		internal int  Index = -1;
		/// <summary>
		/// Back-reference to the owning control; it is null while the page is detached, and each
		/// path that uses it checks for null first.
		/// </summary>
		internal TabControl TabControl;
		internal bool IsSelected;
		
		private bool m_UseLocalStyle;
		private TabControlStyle m_Style;
		private Image m_Image;

		public TabPage()
		{
			// Double buffering and ResizeRedraw make the page repaint its whole surface on resize
			// without flicker, since the background fill covers the full client area.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);        
			SetStyle(ControlStyles.ContainerControl, true);
			
			// This default matches ShouldSerializeBackColor, so the designer writes BackColor only
			// when it differs from this value.
			BackColor = SystemColors.Control;

			// The page owns this style and listens to it, so edits to the style's properties reach
			// the owner through OnInvalidate.
			m_Style = new TabControlStyle();
			m_Style.Invalidate += new EventHandler(OnInvalidate);
		}

		public TabPage(String text) : this()
		{
			Text = text;		
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_Style != null)
				{
					// Removing a freshly created delegate still detaches the handler, because
					// delegates compare equal by target and method.
					m_Style.Invalidate -= new EventHandler(OnInvalidate);
					m_Style.Dispose();
					m_Style = null;
				}
				TabControl = null;
			}

			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (new PerformanceCounter("TabPage"))
			{
				try
				{
					base.OnPaint(e);
				}
				catch
				{

				}
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// Base painting is used only when there is no local style and either no owner or a
			// local style was asked for; with no local style but an owner and UseLocalStyle false,
			// the else branch paints with the owner's style.
			if (this.Style == null && (TabControl == null || UseLocalStyle))
			{
				base.OnPaintBackground(pevent);
				return;
			}

			// With no owner the local style is used even when UseLocalStyle is false, since there
			// is no other style to take.
			if (TabControl == null)
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
									Shape.Classic, Style.FillStyle, Style.BackColor, Style.FadeColor,
									BorderStyle.None, Color.Transparent);
			}
			else
			{
				// This local shadows the Style property, so the local style has to be reached as
				// this.Style.
				TabControlStyle Style;

				Style = TabControl.Style;
				if (UseLocalStyle)
					Style = this.Style;

				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height,
				 	Shape.Classic, Style.FillStyle, Style.BackColor, Style.FadeColor,
					BorderStyle.None, Color.Transparent);
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			OnInvalidate(this, EventArgs.Empty);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			OnInvalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Does nothing while the page is detached, so changes made before the page is attached
		/// produce no owner refresh.
		/// </summary>
		private void OnInvalidate(object sender, EventArgs e)
		{
			if (TabControl != null)
				TabControl.OnInvalidate(sender, e);
		} 

		/// <summary>
		/// Notification that the TabPage is to be selected
		/// </summary>
		public event CancelEventHandler Selecting;

		/// <summary>
		/// Notification that the TabPage was selected
		/// </summary>
		public event EventHandler Selected;

		/// <summary>
		/// Notification that the TabPage is to be selected
		/// </summary>
		protected virtual void OnSelecting(object sender, CancelEventArgs args)
		{
			// Handlers may set args.Cancel; this method only passes args through and does not read
			// it.
			if (Selecting != null)
				Selecting(sender,args);
		}

		/// <summary>
		/// Lets code elsewhere in the assembly raise the event while OnSelecting stays protected
		/// and can be overridden by subclasses.
		/// </summary>
		internal void InvokeSelecting(object sender, CancelEventArgs args)
		{
			OnSelecting(sender,args);
		}

		/// <summary>
		/// Notification that the TabPage was selected
		/// </summary>
		protected virtual void OnSelected(object sender, EventArgs args)
		{
			if (Selected != null)
				Selected(sender,args);
		}

		internal void InvokeSelected(object sender, EventArgs args)
		{
			OnSelected(sender,args);
		}

		/// <summary>
		/// Gets or sets the image of the TabPage object.
		/// </summary>
		[DefaultValue(null)]
		[Category("Appearance")]
		[Description("Gets or sets the image of the TabPage object.")]
		public Image Image
		{
			get 
			{
				return m_Image;
			}
			set 
			{
				// The parent is invalidated as well as the owner, so anything the parent draws for
				// this page, such as its image, is repainted.
				m_Image = value;

				if (Parent != null)
					Parent.Invalidate();

				OnInvalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Follows the Reset naming pattern that the Windows Forms designer uses to restore a
		/// property to its default.
		/// </summary>
		private void ResetImage()
		{
			Image = null;
		}

		/// <summary>
		/// Gets or sets if the TabPage uses local style
		/// </summary>
		[DefaultValue(false)]
		[Category("Appearance")]
		[Description("Gets or sets whether the TabPage uses local style.")]
		public bool UseLocalStyle
		{
			get 
			{
				return m_UseLocalStyle;
			}
			set 
			{
				m_UseLocalStyle = value;
				OnInvalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The style for the TabPage, set UseLocalStyle to true
		/// to use it.
		/// </summary>
		[Category("Appearance")]
		[Description("Locally assigned style for the TabPage, use " +
			"UseLocalStyle=True to use this style.")]
		public TabControlStyle Style
		{
			get 
			{
				return m_Style;
			}
			set 
			{
				// The old style is detached first so its later changes stop refreshing this page;
				// the new value may be null, which makes painting fall back as described in
				// OnPaintBackground.
				if (m_Style != null)
				{
					m_Style.Invalidate -= new EventHandler(OnInvalidate);
				}
				m_Style = value;

				if (m_Style != null)
				{
					m_Style.Invalidate += new EventHandler(OnInvalidate);
				}
			
				// Notifies the owner even when the page is not using its local style, because
				// UseLocalStyle may be switched on later.
				OnInvalidate(this, EventArgs.Empty);
			}
		}

		#region Hide Base properties

		/// <summary>
		/// Not Applicable
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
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

		private bool ShouldSerializeAnchor()
		{
			// Serialized only when it differs from anchoring to all four sides; for example,
			// Top|Left returns true and is written out.
			return Anchor != (AnchorStyles.Top| AnchorStyles.Bottom| AnchorStyles.Left| AnchorStyles.Right);
		}

		/// <summary>
		/// See MSDN documentation for Control.BackColor
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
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
		
		/// <summary>
		/// Not Applicable
		/// </summary>
		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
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

		private bool ShouldSerializeLocation()
		{
			// Always true, so Location is written by the designer even though it is hidden from
			// the property grid.
			return true;
		}

		/// <summary>
		/// Not Applicable
		/// </summary>
		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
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
			// Always true, so Size is always written out as well.
			return true;
		}
		
		/// <summary>
		/// See MSDN documentation for Control.ForeColor
		/// </summary>
		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		
		/// <summary>
		/// See MSDN documentation for Control.Font
		/// </summary>
		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility 
        (DesignerSerializationVisibility.Hidden)]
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
	
		/// <summary>
		/// See MSDN documentation for Control.BackgroundImage
		/// </summary>
		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		/// <summary>
		/// See MSDN documentation for Control.BackgroundImageLayout
		/// </summary>
		[Browsable(false),
           EditorBrowsable(EditorBrowsableState.Never)]
		public override ImageLayout BackgroundImageLayout
		{
			get
			{
				return base.BackgroundImageLayout;
			}
			set
			{
				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// Not Applicable
		/// </summary>
		[Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		/// <summary>
		/// Not Applicable
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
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

		#endregion Hide Base properties

		/// <summary>
		/// Replaces the owner's shared style, which affects every page that uses it, and does
		/// nothing when the page has no owner.
		/// </summary>
		public void SetDefaultStyle()
		{
			if (TabControl == null)
				return;

			TabControl.Style = new TabControlStyle();
		}

		public void SetRoyalBlueStyle()
		{
			// Resetting to defaults first means the properties this preset does not set keep
			// default values instead of values left by an earlier preset.
			SetDefaultStyle();
			// Checked again because SetDefaultStyle returns quietly when there is no owner, and
			// the lines below would then dereference null.
			if (TabControl == null)
				return;
			TabControl.Style.BackColor = Color.FromArgb(147, 183, 245);
			TabControl.Style.BorderColor = Color.CornflowerBlue;
			TabControl.Style.FillStyle = FillStyle.Flat;
			TabControl.Style.HeaderBackColor = Color.FromArgb(148, 179, 236);
			TabControl.Style.HeaderFadeColor = Color.CornflowerBlue;
			TabControl.Style.SelectedHeaderBackColor = Color.CornflowerBlue;
			TabControl.Style.SelectedHeaderFadeColor = Color.RoyalBlue;
			TabControl.Style.SelectedHeaderForeColor = Color.White;
		}

		public void SetMoneyMoccasinStyle()
		{
			// Starts from the default style for the same reason as in SetRoyalBlueStyle, so only
			// the properties set below differ from the defaults.
			SetDefaultStyle();
			if (TabControl == null)
				return;
			TabControl.Style.BackColor = Color.FromArgb(255, 240, 194);
			TabControl.Style.BorderColor = Color.SteelBlue;
			TabControl.Style.FillStyle = FillStyle.Flat;
			TabControl.Style.HeaderBackColor = Color.LightBlue;
			TabControl.Style.HeaderFadeColor = Color.SkyBlue;
			TabControl.Style.SelectedBorderColor = Color.Goldenrod;
			TabControl.Style.SelectedHeaderBackColor = Color.FromArgb(255, 240, 194);
			TabControl.Style.SelectedHeaderFadeColor = Color.Moccasin;
		}

		public void SetLightSkyStyle()
		{
			// Also starts from a fresh default style, so a SelectedHeaderForeColor left by an
			// earlier preset is overwritten here as well.
			SetDefaultStyle();
			if (TabControl == null)
				return;
			TabControl.Style.BackColor = Color.LightBlue;
			TabControl.Style.BorderColor = Color.SteelBlue;
			TabControl.Style.FillStyle = FillStyle.Flat;
			TabControl.Style.HeaderBackColor = Color.LightBlue;
			TabControl.Style.HeaderFadeColor = Color.FromArgb(122, 188, 213);
			TabControl.Style.SelectedBorderColor = Color.SteelBlue;
			TabControl.Style.SelectedHeaderBackColor = Color.FromArgb(64, 171, 255);
			TabControl.Style.SelectedHeaderFadeColor = Color.SteelBlue;
			TabControl.Style.SelectedHeaderForeColor = Color.White;
		}
	}
}
