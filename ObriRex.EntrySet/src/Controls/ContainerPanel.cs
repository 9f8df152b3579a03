/*
 * Draws a container panel whose background, border and shadow are all painted by hand from a
 * ContainerPanelStyle object, or from a FormManagerStyle when one is assigned. Painting runs
 * OnPaint, then PaintBackground (which also draws the border), then the shadow. Style changes
 * raise the style's Invalidate event, which this control handles by repainting. Setting
 * FormManagerStyle moves the panel from the old style's FormManager to the new one. Animate runs a
 * repeating back-and-forth change of the style's background saturation through TimingManager,
 * repainting after each step.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;
using ObriRex.EntrySet.Lists;
using TimingManager = ObriRex.EntrySet.Common.TimingManager;
using DrawUtils = ObriRex.EntrySet.Common.DrawUtils;

#endregion

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents a container panel control.
	/// </summary>
	[System.Serializable]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[DesignerAttribute(typeof(ContainerPanelDesigner))]
	[ToolboxBitmap(typeof(ContainerPanel), "EntrySet_Controls.bmp")]
	[DefaultEvent("Click")]
	[DefaultProperty("Style")]
	[DefaultMember("")]
	public class ContainerPanel: Control,
								 IFormManagerControl
	{
        /// <summary>
        /// Holds the appearance settings that the painting code reads; the constructor subscribes
        /// to its Invalidate event, and the Style setter moves that subscription when the object is
        /// replaced.
        /// </summary>
        private ContainerPanelStyle m_Style = new ContainerPanelStyle();
		/// <summary>
		/// A flags value naming which sides get a border line; the default draws all four sides,
		/// and None turns border painting off.
		/// </summary>
		private ContainerPanelBorder m_Border = 	ContainerPanelBorder.Left |
													ContainerPanelBorder.Right |
													ContainerPanelBorder.Top |
													ContainerPanelBorder.Bottom;

		/// <summary>
		/// Null means the panel uses its own Style; when set, its fill and border colour take
		/// precedence over Style in PaintBackground and PaintBorder.
		/// </summary>
		private FormManagerStyle m_FormManagerStyle = null;
		
		/// <summary>
		/// Only stored and returned by LockSubcontrols in this class.
		/// </summary>
		private bool m_LockSubcontrols = false;


	
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
        public ContainerPanel()
		{
			// Integrated license test
            RuntimeEngine.Run(this.GetType(), this);
			
			// ResizeRedraw repaints the whole control on resize, because the right and bottom
			// border lines are placed from Width and Height and would otherwise stay at their old
			// positions.
			SetStyle(ControlStyles.ResizeRedraw, true);
			// With UserPaint and DoubleBuffer below, all drawing happens in OnPaint into an
			// off-screen buffer, so the fill and lines do not flicker.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Marks the control as able to host child controls.
			SetStyle(ControlStyles.ContainerControl, true);
			// Keeps the panel from taking focus itself, so focus goes to its children.
			SetStyle(ControlStyles.Selectable, false);

            // Sets the events
            m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
            // Initializes private variables
            Size = new Size(200, 96);
		}

		/// <summary>
		/// Starts one pass of the saturation animation, choosing its direction from the current
		/// value: at 0 it goes from 0 to 100, and at any other value (for example 37) it goes from
		/// 100 down to 0; both calls pass 400 and 1 as the remaining timing arguments.
		/// </summary>
		public void Animate()
		{
            // PanelBackgroundSaturationInt is a non-public instance property, so it is looked up
            // by reflection with NonPublic binding flags and handed to TimingManager together with
            // the Style object that owns it.
            if (Style.PanelBackgroundSaturationInt == 0)
            {
                TimingManager.Instance.GraduallyChangeIntProperty(
                typeof(ContainerPanelStyle).GetProperty("PanelBackgroundSaturationInt", BindingFlags.Instance | BindingFlags.NonPublic),
                Style,
                0, 100, 400, 1, new EventHandler(PanelBackgroundSaturationIntFinished), new EventHandler(PanelBackgroundSaturationIntChanged));
            }
            else
            {
                TimingManager.Instance.GraduallyChangeIntProperty(
                typeof(ContainerPanelStyle).GetProperty("PanelBackgroundSaturationInt", BindingFlags.Instance | BindingFlags.NonPublic),
                Style,
                100, 0, 400, 1, new EventHandler(PanelBackgroundSaturationIntFinished), new EventHandler(PanelBackgroundSaturationIntChanged));
            }
		}

        /// <summary>
        /// Runs when a pass finishes; calling Animate again starts the opposite pass, because the
        /// value is now 0 or 100, so the animation keeps reversing with no stop in this class.
        /// </summary>
        private void PanelBackgroundSaturationIntFinished(object sender, EventArgs e)
        {
            Animate();
        }

        /// <summary>
        /// Called on each step of the animated value; it requests a repaint and then pumps pending
        /// window messages so the new saturation appears while the animation runs.
        /// </summary>
        private void PanelBackgroundSaturationIntChanged(object sender, EventArgs e)
        {
            Invalidate();
            Application.DoEvents();
        }

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
            // The using block disposes the counter when painting ends, including on the early
            // return below.
            using (PerformanceCounter p = new PerformanceCounter("ContainerPanel"))
            {
                base.OnPaint(e);

                // When RuntimeEngine.EvalEnd is true, only the base paint runs and none of the
                // panel's own drawing happens.
                if (RuntimeEngine.EvalEnd)
                    return;

                // Background and border come first so the shadow lines are drawn over them.
                PaintBackground(e.Graphics);

                OnPaintShadow(e);
            }
		}

        /// <summary>
        /// Each shadow side is checked separately: TopLeft draws the top and left sides,
        /// BottomRight the right and bottom, and Full all four, each one pixel inside the edges in
        /// black.
        /// </summary>
        private void OnPaintShadow(PaintEventArgs e)
        {
            if (Style.Shadow == Shadow.None)
                return;
            if (Style.Shadow == Shadow.Top || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowTop(e.Graphics, 1, 1, Width - 2, Color.Black);
            if (Style.Shadow == Shadow.Left || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowLeft(e.Graphics, 1, 1, Height - 2, Color.Black);
            if (Style.Shadow == Shadow.Right || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowRight(e.Graphics, Width - 2, 1, Height - 2, Color.Black);
            if (Style.Shadow == Shadow.Bottom || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
                DrawUtils.DrawShadowBottom(e.Graphics, 1, Height - 2, Width - 2, Color.Black);
        }

		/// <summary>
		/// Picks one of three fills in priority order: the FormManagerStyle colours if one is set,
		/// else a skin-based fill if Style.PanelBackground is not None, else Style's own FillStyle,
		/// BackColor and FadeColor.
		/// </summary>
		private void PaintBackground(Graphics graphics)
		{
			if (RuntimeEngine.EvalEnd)
				return;
			
			// The current smoothing mode is saved and restored at the end, so the anti-aliasing
			// used for the fill and border does not carry over into later drawing on the same
			// Graphics.
			SmoothingMode mode = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;	
			if (this.FormManagerStyle != null)
            {
				AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Classic, 
					this.FormManagerStyle.FillStyle, this.FormManagerStyle.BackColor, 
					this.FormManagerStyle.FadeColor, BorderStyle.None, System.Drawing.Color.Black);
            }
            else if (Style.PanelBackground != ContainerPanelBackground.None)
            {
                // The hue and saturation from Style are passed to the fill lookup, which is how
                // the animated saturation changes what is drawn here.
                DrawUtils.DrawFillObject(graphics, GetFillBackground(Style.PanelBackgroundHue, Style.PanelBackgroundSaturation), this.ClientRectangle);
            }
			else
            {
				AreaPainter.PaintRectangle(graphics, 0, 0, Width, Height, Shape.Classic, 
					m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, 
					BorderStyle.None, System.Drawing.Color.Black);
            }

			// The border is drawn after the fill so the fill cannot cover it.
			PaintBorder(graphics);
			graphics.SmoothingMode = mode;
		}

        /// <summary>
        /// Maps each ContainerPanelBackground value to a FillTarget and asks VisualManager for that
        /// fill, using a new BlueNicePanelSkin on each call; a value not listed in the chain gives
        /// null.
        /// </summary>
        private object GetFillBackground(double hue, double saturation)
        {
            NicePanelSkin skin = new BlueNicePanelSkin();
            
            if (Style.PanelBackground == ContainerPanelBackground.None)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground0, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.SkyLine1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground1a, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.SkyLine2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground1b, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Curvature1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground2a, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Curvature2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground2b, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Cloud1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground3a, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Cloud2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground3b, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Sphere1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground4a, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Sphere2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground4b, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Spotlights1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground5a, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Spotlights2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground5b, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Square1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground6a, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Square2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground6b, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Office1)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground7a, skin, hue, saturation);
            else if (Style.PanelBackground == ContainerPanelBackground.Office2)
                return VisualManager.Instance.GetFill(FillTarget.FormBackground7b, skin, hue, saturation);
            // Reached only when PanelBackground matches none of the values checked above.
            return null;
        }
        
		/// <summary>
		/// Draws one line for each side flagged in Border, in the colour from FormManagerStyle if
		/// set, else from Style, and returns without drawing when Border is None or
		/// Style.BorderStyle is None.
		/// </summary>
		private void PaintBorder(Graphics graphics)
		{
			if (RuntimeEngine.EvalEnd)
				return;
			
			if (m_Border == ContainerPanelBorder.None)
				return;
			
			if (m_Style.BorderStyle == BorderStyle.None)
				return;

			Color borderColor = m_Style.BorderColor;
			if (this.FormManagerStyle != null)
				borderColor = this.FormManagerStyle.BorderColor;
				
			// The pen is solid by default; only the Dot border style changes its dash pattern, so
			// Double and Solid both draw solid lines.
			Pen p = new Pen(borderColor);
			if (m_Style.BorderStyle == BorderStyle.Dot)
				p.DashStyle = DashStyle.Dot;

			// The right and bottom lines use Width - 1 and Height - 1, the last visible pixel
			// column and row; for a 200 by 96 panel the right line is at x = 199 and the bottom at
			// y = 95.
			if ((m_Border & ContainerPanelBorder.Top) == ContainerPanelBorder.Top)
				graphics.DrawLine(p, 0, 0, Width, 0);
			if ((m_Border & ContainerPanelBorder.Right) == ContainerPanelBorder.Right)
				graphics.DrawLine(p, Width - 1, 0, Width - 1, Height - 1);
			if ((m_Border & ContainerPanelBorder.Bottom) == ContainerPanelBorder.Bottom)
				graphics.DrawLine(p, Width - 1, Height - 1, 0, Height - 1);
			if ((m_Border & ContainerPanelBorder.Left) == ContainerPanelBorder.Left)
				graphics.DrawLine(p, 0, Height - 1, 0, 0);
			
			// Checks if we need a double border.
			if (m_Style.BorderStyle == BorderStyle.Double)
			{
				// Each second line sits one pixel inside the first, for example the right one at x
				// = 198 on a 200-pixel-wide panel, giving a two-pixel border on each flagged side.
				if ((m_Border & ContainerPanelBorder.Top) == ContainerPanelBorder.Top)
					graphics.DrawLine(p, 0, 1, Width, 1);
				if ((m_Border & ContainerPanelBorder.Right) == ContainerPanelBorder.Right)
					graphics.DrawLine(p, Width - 2, 0, Width - 2, Height - 1);
				if ((m_Border & ContainerPanelBorder.Bottom) == ContainerPanelBorder.Bottom)
					graphics.DrawLine(p, Width - 1, Height - 2, 0, Height - 2);
				if ((m_Border & ContainerPanelBorder.Left) == ContainerPanelBorder.Left)
					graphics.DrawLine(p, 1, Height - 1, 1, 0);
			}
			p.Dispose();
		}
		
		/// <summary>
		/// Handles the invalidate style event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			// Both Style's Invalidate event and the Border setter route through here, so any
			// appearance change causes a full repaint.
			Invalidate();
		}
		
		/// <summary>
		/// Raises the BackColorChanged event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
		}

		/// <summary>
		/// Gets or sets the LockSubcontrols status of the EntrySet control.
		/// </summary>
		[DefaultValue(false)]
		[Category("Design")]
		[Description("Locks or unlocks (EntrySet) subcontrols.")]
		public bool LockSubcontrols
		{
			get {
				return m_LockSubcontrols;
			}
			set {
				m_LockSubcontrols = value;
			}
		}
		
		#region IStylable implementation

		/// <summary>
		/// Gets or sets the Style of the control.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the style of the control.")]
		public ContainerPanelStyle Style
		{
			get {
				return m_Style;
			}
			// The old style's handler is removed before the field changes, so a replaced style
			// that is changed later no longer repaints this panel; removal matches the earlier
			// subscription because delegates compare equal by target and method.
			set {
				if (m_Style != null)
					m_Style.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_Style = value;
				// A null style is stored without subscribing, but OnPaint and the other drawing
				// methods read Style without a null check.
				if (m_Style != null)
					m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}
		
		#endregion
		
		#region IControlBorderStylable implementation

		/// <summary>
		/// Gets or sets the Border of the control.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ObriRex.EntrySet.Controls.Design.ContainerPanelBorderUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the Border of the control.")]
		public ContainerPanelBorder Border
		{
			get {
				return m_Border;
			}
			set {
				// Changing the sides only needs a repaint, which OnInvalidateStyle requests.
				m_Border = value;
				this.OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		#endregion
        
        #region Hidden properties

		/// <summary>
		/// Gets or sets the background color of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			// This and the following overridden properties only pass through to the base control;
			// they are hidden from the property grid and left out of designer serialization, and
			// the painting code reads its colours from Style rather than from BackColor or
			// ForeColor.
			get {
				return base.BackColor;
			}
			set {
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the background image of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get {
				return base.BackgroundImage;
			}
			set {
				base.BackgroundImage = value;
			}
		}

		/// <summary>
		/// Gets or sets the background image layout of the control.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override ImageLayout BackgroundImageLayout
		{
			get {
				return base.BackgroundImageLayout;
			}
			set {
				base.BackgroundImageLayout = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the foreground color of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get {
				return base.ForeColor;
			}
			set {
				base.ForeColor = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the right-to-left localization property of the control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			get {
				return base.RightToLeft;
			}
			set {
				base.RightToLeft = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the font of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get {
				return base.Font;
			}
			set {
				base.Font = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the text of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get {
				return base.Text;
			}
			set {
				base.Text = value;
			}
		}
        
		#endregion

        #region Style properties

		/// <summary>
		/// Gets or sets the name of the FormManager.
		/// </summary>
        [DefaultValue(null)]
		[Editor(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor), typeof(UITypeEditor))]
        [Category("Appearance")]
        [Description("Gets or sets the name of the FormManager style.")]
        public FormManagerStyle FormManagerStyle
        {
            get
            {
                return this.m_FormManagerStyle;
            }
            set
            {
                // Unregisters from the old style's FormManager before switching, so the panel is
                // never left in a manager it no longer uses; a null style or a style with no
                // FormManager skips registration.
                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.RemoveControl(this);

                this.m_FormManagerStyle = value;
                
                // Registers with the new style's FormManager, if there is one, then repaints
                // because the fill and border colours now come from this style.
                if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
                    m_FormManagerStyle.FormManager.AddControl(this);

                Invalidate();
            }
        }

        /// <summary>
        /// Resets the FormManagerStyle.
        /// </summary>
        private void ResetFormManagerStyle()
        {
            // Going through the property setter instead of the field also unregisters the panel
            // from its FormManager; the Reset prefix lets the Windows Forms designer call this to
            // restore the null default.
            this.FormManagerStyle = null;
        }

        #endregion
				
		#region Style methods

		/// <summary>
		/// Sets the style of the control to the default.
		/// </summary>
		public void SetDefaultStyle()
		{
			// Replacing the whole style object, rather than changing its fields, moves the
			// Invalidate subscription through the Style setter and clears every value an earlier
			// preset set.
			Style = new ContainerPanelStyle();
		}
		
		/// <summary>
		/// Sets the style of the control to 'Outlook White'.
		/// </summary>
		public void SetOutlookWhiteStyle()
		{
            // Starting from the default matters because this preset sets no FadeColor or
            // FillStyle; after SetOutlookBlueStyle, the HorizontalFading fill would otherwise stay
            // in place.
            this.SetDefaultStyle();

			Style.BackColor = Color.White;
			Style.BorderColor = Color.FromArgb(0, 45, 150);
			Style.BorderStyle = BorderStyle.Solid;
		}
		
		/// <summary>
		/// Sets the style of the control to 'Outlook Blue'.
		/// </summary>
		public void SetOutlookBlueStyle()
		{
            // Each assignment below changes the new style object, which raises its Invalidate
            // event and repaints the panel.
            this.SetDefaultStyle();

			Style.BackColor = Color.FromArgb(147, 183, 245);
			Style.BorderColor = Color.CornflowerBlue;
			Style.BorderStyle = BorderStyle.Solid;
			Style.FadeColor = Color.FromArgb(183, 208, 248);
			Style.FillStyle = FillStyle.HorizontalFading;
		}
		
		/// <summary>
		/// Sets the style of the control to 'Money Blue'.
		/// </summary>
		public void SetMoneyBlueStyle()
		{
            // MoneyBlue sets no fill style or fade colour, so those come from a fresh default
            // style.
            this.SetDefaultStyle();

			Style.BackColor = Color.FromArgb(232, 240, 246);
			Style.BorderColor = Color.CornflowerBlue;
			Style.BorderStyle = BorderStyle.Solid;
		}

		/// <summary>
		/// Sets the style of the control to 'Royal Blue'.
		/// </summary>
		public void SetRoyalBlueStyle()
		{
            // RoyalBlue uses a diagonal fill from CornflowerBlue to RoyalBlue, drawn by the last
            // branch of PaintBackground when no FormManagerStyle is set.
            this.SetDefaultStyle();

			Style.BackColor = Color.CornflowerBlue;
			Style.BorderColor = Color.FromArgb(57, 94, 199);
			Style.BorderStyle = BorderStyle.Solid;
			Style.FadeColor = Color.RoyalBlue;
			Style.FillStyle = FillStyle.DiagonalForward;
		}
		
		/// <summary>
		/// Sets the style of the control to 'Light Sky'.
		/// </summary>
		public void SetLightSkyStyle()
		{
            // LightSky uses the same diagonal fill as RoyalBlue, with lighter blues and a
            // SteelBlue solid border.
            this.SetDefaultStyle();
			
			Style.BackColor = Color.LightBlue;
			Style.BorderColor =  Color.SteelBlue;
			Style.BorderStyle = BorderStyle.Solid;
			Style.FadeColor = Color.LightSkyBlue;
			Style.FillStyle = FillStyle.DiagonalForward;
		}
		#endregion
	}
}
