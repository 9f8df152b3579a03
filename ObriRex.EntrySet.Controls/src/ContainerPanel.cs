/*
 * A transparent, owner-drawn container control that paints a filled background and optional edge
 * lines around its children. Fill and border colors come from an attached FormManagerStyle when
 * one is set, otherwise from the panel's own ContainerPanelStyle. The panel subscribes to that
 * style's Invalidate event, so edits to the style repaint the control. Painting runs OnPaint, then
 * PaintBackground, then PaintBorder, and each step returns early while RuntimeEngine.EvalEnd is
 * true. The preset methods swap in a fresh style through the Style setter, which moves the repaint
 * handler to the new object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls
{
	[System.ComponentModel.LicenseProvider(typeof(ObriRex.EntrySet.Controls.Design.EncryptedLicenseProvider))]
	[Designer(typeof(ObriRex.EntrySet.Controls.Design.ContainerPanelDesigner))]
	[ToolboxItem(true)]
	[DefaultMember("")]
	[DefaultEvent("Click")]
	[DefaultProperty("Style")]
	[Serializable()]
	[ToolboxBitmapAttribute(typeof(ContainerPanel), "Container.bmp")]
	public class ContainerPanel : Control, IFormManagerControl
	{
		#region Private Fields

		/// <summary>
		/// When null, the panel draws from m_Style. When set, it supplies the fill colors and
		/// border color, but the border's presence and line style still come from m_Style.
		/// </summary>
		private FormManagerStyle m_FormManagerStyle;
		/// <summary>
		/// The constructor hooks this initial instance's Invalidate event. Later replacements must
		/// go through the Style setter so the hook follows them.
		/// </summary>
		private ContainerPanelStyle m_Style = new ContainerPanelStyle();
		/// <summary>
		/// A flag combination. PaintBorder tests each side on its own, so any subset of edges can
		/// be drawn.
		/// </summary>
		private ContainerPanelBorder m_Border = ContainerPanelBorder.Right | ContainerPanelBorder.Left | ContainerPanelBorder.Bottom | ContainerPanelBorder.Top;
		/// <summary>
		/// Read at design time by ContainerPanelDesigner.SelectionRules to lock ContainerPanels
		/// nested anywhere inside this one.
		/// </summary>
		private bool m_LockSubcontrols = false;

		#endregion

		#region Constructor

		public ContainerPanel()
		{
			RuntimeEngine.Run(this.GetType(), this);
			// UserPaint with AllPaintingInWmPaint puts all drawing in OnPaint. ResizeRedraw keeps
			// the edge lines on the new bounds after a resize. SupportsTransparentBackColor must
			// be set before BackColor can be Color.Transparent, which the last constructor line
			// assigns.
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.ContainerControl, true);
			// The panel itself never takes focus. Only its child controls do.
			this.SetStyle(ControlStyles.Selectable, false);
			// Without this hook, changing a property on the Style object would not repaint the
			// panel until something else invalidated it.
			m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
			this.Size = new Size(200, 96);
			this.BackColor = Color.Transparent;
		}

		#endregion
		
		#region Overridden Methods

		/// <summary>
		/// OnPaint Event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// While RuntimeEngine.EvalEnd is true, only the base painting runs and none of the
			// custom background or border is drawn.
			if (RuntimeEngine.EvalEnd) return;
		
			PaintBackground(e.Graphics);
		}
		
		/// <summary>
		/// PaintBackground
		/// </summary>
		/// <param name="graphics"></param>
		private void PaintBackground(Graphics graphics)
		{
			if (RuntimeEngine.EvalEnd) return;
			// BorderStyle.None is passed to AreaPainter in both branches, so the painter only
			// fills and PaintBorder draws the edges separately afterwards.
			if (this.FormManagerStyle != null)
			{
				AreaPainter.PaintRectangle(graphics, 0, 0, this.Width, this.Height,
					Shape.Rectangle, FormManagerStyle.FillStyle, FormManagerStyle.BackColor,
					FormManagerStyle.FadeColor, BorderStyle.None, Color.Black);
			}
			else
			{
				AreaPainter.PaintRectangle(graphics, 0, 0, this.Width, this.Height,
					Shape.Rectangle, m_Style.FillStyle, m_Style.BackColor,
					m_Style.FadeColor, BorderStyle.None, Color.Black);
			}
			PaintBorder(graphics);
		}
		
		/// <summary>
		/// PaintBorder
		/// </summary>
		/// <param name="graphics"></param>
		private void PaintBorder(Graphics graphics)
		{
			if (RuntimeEngine.EvalEnd) return;
			// No pen is created when there is nothing to draw, either because no sides are
			// selected or because the line style is None.
			if (m_Border == ContainerPanelBorder.None) return;
			if (m_Style.BorderStyle == BorderStyle.None) return;

			Color penColor = m_Style.BorderColor;
			// Only the color is taken from the shared FormManagerStyle. Whether a border appears,
			// and whether it is dotted or double, is still decided by m_Style.
			if (FormManagerStyle != null) penColor = FormManagerStyle.BorderColor;
			Pen borderPen = new Pen(penColor);
			if (m_Style.BorderStyle == BorderStyle.Dotted)
				borderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			
			// Lines sit on the outermost pixels. For a 200×96 panel: top from (0,0) to (200,0),
			// right at x=199, bottom at y=95, left at x=0. The right and bottom edges use Width-1
			// and Height-1 because pixel coordinates end one short of the size.
			if ((m_Border & ContainerPanelBorder.Top)==ContainerPanelBorder.Top)
				graphics.DrawLine(borderPen, 0, 0, Width, 0);
			if ((m_Border & ContainerPanelBorder.Right)==ContainerPanelBorder.Right)
				graphics.DrawLine(borderPen, Width - 1, 0, Width - 1, Height-1);
			if ((m_Border & ContainerPanelBorder.Bottom)==ContainerPanelBorder.Bottom)
				graphics.DrawLine(borderPen, Width - 1, Height - 1, 0, Height - 1);
			if ((m_Border & ContainerPanelBorder.Left)==ContainerPanelBorder.Left)
				graphics.DrawLine(borderPen, 0, Height - 1, 0, 0);
			// Double adds a second line one pixel inward on each selected side. For 200×96 these
			// are y=1, x=198, y=94 and x=1. The pen is not dotted here, so both lines are solid.
			if(m_Style.BorderStyle == BorderStyle.Double)
			{
				if ((m_Border & ContainerPanelBorder.Top)==ContainerPanelBorder.Top)
					graphics.DrawLine(borderPen, 0, 1, Width, 1);
				if ((m_Border & ContainerPanelBorder.Right)==ContainerPanelBorder.Right)
					graphics.DrawLine(borderPen, Width - 2, 0, Width - 2, Height-1);
				if ((m_Border & ContainerPanelBorder.Bottom)==ContainerPanelBorder.Bottom)
					graphics.DrawLine(borderPen, Width - 1, Height - 2, 0, Height - 2);
				if ((m_Border & ContainerPanelBorder.Left)==ContainerPanelBorder.Left)
					graphics.DrawLine(borderPen, 1, Height - 1, 1, 0);
			}
			borderPen.Dispose();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Event Handler for OnInvalidateStyle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			this.Invalidate();
		}		
		
		#endregion

		#region Protected Methods

		/// <summary>
		/// MOnBackColorChanged
		/// </summary>
		/// <param name="e"></param>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);
			// Any non-transparent assignment is reverted at once. The revert raises this method
			// again with Transparent, which ends the recursion. The visible color always comes
			// from the style objects instead.
			if (this.BackColor != Color.Transparent)
				this.BackColor = Color.Transparent;
		}
		
		#endregion

		#region Public Properties

		[Category("Design")]
		[Description("Locks or unlocks (EntrySet) subcontrols.")]
		[DefaultValue(false)]
		public bool LockSubcontrols
		{
			get { return m_LockSubcontrols; }
			set { m_LockSubcontrols = value; }
		}
		
		/// <summary>
		/// style
		/// </summary>
		[Category("Appearance"),
		Description("Gets or sets the style of the control.")]
		public ContainerPanelStyle Style
		{
			get { return m_Style; }
			set
			{
				// Detaching from the old object stops it from repainting this panel. The null
				// checks let a null style be assigned without throwing here.
				if (m_Style != null) m_Style.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_Style = value;
				if (m_Style != null) m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Border
		/// </summary>
		[Category("Appearance"),
		Description("Gets or sets the Border of the control."),
		Editor(typeof(ObriRex.EntrySet.Controls.Design.ContainerPanelBorderUIEditor), typeof(UITypeEditor))
		]
		public ContainerPanelBorder Border
		{
			get { return m_Border; }
			set
			{
				m_Border = value;
				// Routed through the style handler so a border change repaints the same way a
				// style edit does.
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Hide Properties from Visual Studio

		/// <summary>
		/// These inherited properties are hidden from the property grid and kept out of generated
		/// designer code. None of them is read by this class's painting code, and BackColor is
		/// forced to Transparent anyway.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Color BackColor
		{
			get{return base.BackColor;}
			set{base.BackColor = value;}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Image BackgroundImage
		{
			get{return base.BackgroundImage;}
			set{base.BackgroundImage = value;}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Color ForeColor
		{
			get{return base.ForeColor;}
			set{base.ForeColor = value;}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			get{return base.RightToLeft;}
			set{base.RightToLeft = value;}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Font Font
		{
			get{return base.Font;}
			set{base.Font=value;}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get{return base.Text;}
			set{base.Text=value;}
		}
		#endregion

		#region ApplicationManager	
		/// <summary>
		/// Gets or sets the name of the FormManager style.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the name of the FormManager style.")]
		[Editor(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(null)]
		public FormManagerStyle FormManagerStyle
		{
			get
			{
				return m_FormManagerStyle;
			}
			set
			{
				// Unregisters from the old style's manager before switching, so a manager is not
				// left holding a panel that no longer uses its style.
				if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager!=null)
				{
					m_FormManagerStyle.FormManager.RemoveControl(this);
				}

				m_FormManagerStyle = value;

				if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager!=null)
				{
					m_FormManagerStyle.FormManager.AddControl(this);
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Found by name through the Reset&lt;Property&gt; design-time convention, giving the
		/// property grid a Reset command that clears the shared style.
		/// </summary>
		private void ResetFormManagerStyle()
		{
			this.FormManagerStyle = null;
		}

		#endregion ApplicationManager

		#region Pre-Defined Styles
		public void SetDefaultStyle()
		{
			// Going through the setter moves the Invalidate handler to the new object and
			// repaints.
			Style = new ContainerPanelStyle();
		}

		public void SetOutlookWhiteStyle()
		{
			// Each preset starts from a fresh default style, so values set by an earlier preset,
			// such as FadeColor or FillStyle, do not carry over.
			SetDefaultStyle();
			Style.BackColor = Color.White;
			Style.BorderColor = Color.FromArgb(0, 45, 150);
			Style.BorderStyle = BorderStyle.Solid;
		}

		public void SetOutlookBlueStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.FromArgb(147, 183, 245);
			Style.BorderColor = Color.CornflowerBlue;
			Style.BorderStyle = BorderStyle.Solid;
			Style.FadeColor = Color.FromArgb(183, 208, 248);
			Style.FillStyle = FillStyle.Horizontal;
		}

		public void SetMoneyBlueStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.FromArgb(232, 240, 246);
			Style.BorderColor = Color.CornflowerBlue;
			Style.BorderStyle = BorderStyle.Solid;
		}

		public void SetRoyalBlueStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.CornflowerBlue;
			Style.BorderColor = Color.FromArgb(57, 94, 199);
			Style.BorderStyle = BorderStyle.Solid;
			Style.FadeColor = Color.RoyalBlue;
			Style.FillStyle = FillStyle.Vertical;
		}

		public void SetLightSkyStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.LightBlue;
			Style.BorderColor = Color.SteelBlue;
			Style.BorderStyle = BorderStyle.Solid;
			Style.FadeColor = Color.LightSkyBlue;
			Style.FillStyle = FillStyle.Vertical;
		}
		#endregion
	}
}

namespace ObriRex.EntrySet.Controls.Design
{
	#region ContainerPanelBorderUIEditor

	#endregion

}
