namespace ObriRex.EntrySet.Controls
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Reflection;
	using System.Windows.Forms;
	using ObriRex.EntrySet.Controls.Design;

	/// <summary>
	/// Implements functionality of a label.
	/// </summary>
	[Serializable]
	[DefaultEvent("Click")]
	[DefaultProperty("Style")]
	[ToolboxBitmap(typeof(RichLabel),"RichLabel.bmp")]
	[ToolboxItem(true),DesignTimeVisible(true),Designer(typeof(RichLabelDesigner))]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	public class RichLabel : Control, IFormManagerControl
	{

		#region Private member variables

		/// <summary>
		/// When this is set, painting takes the fill, colours and fore colour from it instead of
		/// m_Style, draws no border, and keeps only the shape from m_Style.
		/// </summary>
		private FormManagerStyle m_FormManagerStyle;
		/// <summary>
		/// Created here so the constructor can subscribe to its Invalidate event. The Style setter
		/// moves that subscription when the instance is replaced.
		/// </summary>
		private RichLabelStyle m_Style = new RichLabelStyle();
		#endregion

		#region Constructor for the RichLabel class

		/// <summary>
		/// Initializes a new instance of the RichLabel class.
		/// </summary>
		public RichLabel()
		{
			// Check license.
			RuntimeEngine.Run(this.GetType(), this);
			// Set the control styles.
			SetStyle(ControlStyles.ResizeRedraw, true);
			// Double buffering plus AllPaintingInWmPaint keeps the background and the text from
			// flickering as separate passes.
			SetStyle(ControlStyles.DoubleBuffer, true);
			// This must be enabled before BackColor is set to Transparent below, or Windows Forms
			// rejects the transparent colour.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// The label never takes focus. CanSelect below also always reports false.
			SetStyle(ControlStyles.Selectable, false);
			BackColor = Color.Transparent;
			ForeColor = Color.Black;
			// Add the event handler.
			this.m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
		}
		#endregion

		#region OnInvalidateStyle

		/// <summary>
		/// Handles the event for invalidating the style.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		void OnInvalidateStyle(object sender, EventArgs e)
		{
			// Invalidate the control.
			Invalidate();
			// Get the holder, if it exists.
			Control oHolder = StickyLabelManager.Instance.GetHolder(this);
			// Check if the holder exists.
			if (oHolder != null)
			{
				// Check what is the holder.
				if (oHolder is EditBox)
					((EditBox)oHolder).UpdateLabelControl();
				else if (oHolder is ComboBox)
					((ComboBox)oHolder).UpdateLabelControl();
				else if (oHolder is RichEditBox)
					((RichEditBox)oHolder).UpdateLabelControl();
				else if (oHolder is RichComboBox)
					((RichComboBox)oHolder).UpdateLabelControl();
				else if (oHolder is DatePicker)
					((DatePicker)oHolder).UpdateLabelControl();
			}
		}

		/// <summary>
		/// Raises the TextChanged event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnTextChanged(EventArgs e)
		{
			// Call the base method OnTextChanged.
			base.OnTextChanged (e);
			// Invalidate the control.
			Invalidate();
			// Get the holder, if it exists.
			Control oHolder = StickyLabelManager.Instance.GetHolder(this);
			// Check if the holder exists.
			if (oHolder != null)
			{
				// Check what is the holder.
				if (oHolder is EditBox)
					((EditBox)oHolder).UpdateLabelControl();
				else if (oHolder is ComboBox)
					((ComboBox)oHolder).UpdateLabelControl();
				else if (oHolder is RichEditBox)
					((RichEditBox)oHolder).UpdateLabelControl();
				else if (oHolder is RichComboBox)
					((RichComboBox)oHolder).UpdateLabelControl();
			}
		}
		#endregion

		#region OnPaint

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Call the base method OnPaint.
			base.OnPaint(e);
			// Check if evalution period ended.
			if (RuntimeEngine.EvalEnd) return;
			// Declare the brush.
			Brush oBrush;
			// Get the brush.
			oBrush = new SolidBrush(this.m_Style.ForeColor);
			// Check if there is a FormManagerStyle.
			if (this.FormManagerStyle != null)
			{
				// Get the brush.
				oBrush = new SolidBrush(this.FormManagerStyle.ForeColor);
			}
			// Declare the PenOffset.
			int nPenOffset = 0;
			// Check what is type of the control.
			if (this.m_Style.Shape == Shape.Cutoff && this.m_Style.BorderStyle == BorderStyle.None)
			{
				// Set PenOffset.
				nPenOffset = -1;
			}
			else if (this.m_Style.Shape == Shape.Smooth && this.m_Style.BorderStyle == BorderStyle.None)
			{
				// Set PenOffset.
				nPenOffset = -1;
			}
			else if (this.m_Style.Shape == Shape.Rounded && this.m_Style.BorderStyle != BorderStyle.None)
			{
				// Set PenOffset.
				nPenOffset = 1;
			}
			// Check if there is a FormManagerStyle.
			if (this.FormManagerStyle != null)
			{
				// Width - nPenOffset widens the area by one pixel for borderless Cutoff and Smooth
				// shapes and shrinks it by one for a bordered Rounded shape. With Width 100 that
				// gives 101 or 99.
				AreaPainter.PaintRectangle(e.Graphics, 
					0, 0, 
					Width - nPenOffset, 
					Height - nPenOffset,
					this.m_Style.Shape, 
					this.FormManagerStyle.FillStyle,
					this.FormManagerStyle.BackColor,
					this.FormManagerStyle.FadeColor,
					BorderStyle.None,
					this.FormManagerStyle.BorderColor);
			}
			else
			{
				// Only this path draws a border, using the style's own BorderStyle.
				AreaPainter.PaintRectangle(e.Graphics, 
					0, 0, 
					Width - nPenOffset, 
					Height - nPenOffset,
					this.m_Style.Shape, 
					this.m_Style.FillStyle,
					this.m_Style.BackColor,
					this.m_Style.FadeColor,
					this.m_Style.BorderStyle,
					this.m_Style.BorderColor);
			}
			// Initialize a new CharacterFormat.
			CharacterFormat oCharatcterFormat = new CharacterFormat(m_Style.Font, oBrush, m_Style.Angle, m_Style.HotkeyPrefix, m_Style.FormatedText);
			// Initialize a new ParagraphFormat.
			ParagraphFormat oParagraphFormat = new ParagraphFormat(m_Style.ParagraphAlignment, m_Style.ParagraphVerticalAlignment, m_Style.WrapText, m_Style.ShowIncompleteLines, m_Style.Trimming, Brushes.Transparent);
			// Create the text image.
			Image oImageText = StringDrawUtils.GetInstance().DrawStringInRectangle(this.Text, new SizeF(Width - 2, Height - 1),oCharatcterFormat, oParagraphFormat);
			// The text image is sized Width - 2 by Height - 1 and placed at (1,1), which leaves a
			// one-pixel margin at the left, right and top.
			e.Graphics.DrawImage(oImageText, 1, 1);
			oImageText.Dispose();
			oBrush.Dispose();
			oBrush = null;
			// Set region.
			OnSetRegion();
		}
		#endregion

		#region OnSetRegion

		/// <summary>
		/// Called at the end of every paint, so the clip region follows size changes because
		/// ResizeRedraw triggers a repaint. Nothing is clipped once the evaluation has ended.
		/// </summary>
		internal virtual void OnSetRegion()
		{
			// Check if evalution period ended.
			if (RuntimeEngine.EvalEnd) return;

			// Check if the control's shape is cutoff.
			if (this.Style.Shape == Shape.Cutoff)
			{
				// Intialize a new GraphicsPath.
				GraphicsPath oGraphics = new GraphicsPath();
				// Add lines.
				oGraphics.StartFigure();
				// Each top corner is cut by a 4-pixel diagonal and each bottom corner by a 3-pixel
				// one. With Width 100, the top edge runs from x 4 to x 96.
				oGraphics.AddLine(0, 4, 4, 0);
				oGraphics.AddLine(Width - 4, 0, Width, 4);
				oGraphics.AddLine(Width - 1, Height - 3, Width - 4, Height);
				oGraphics.AddLine(4, Height, 0, Height - 3);
				oGraphics.CloseFigure();
				// Initialize a new Region.
				Region oRegion = new Region(oGraphics);
				// Exclude one point.
				oRegion.Exclude(new Rectangle(0, Height - 3, 1, 1));
				// Set the region.
				Region = oRegion;
			}
				// Check if the control is rectangle.
			else if (this.Style.Shape == Shape.Rectangular)
			{
				// Intialize a new Region.
				Region oRegion = new Region(new Rectangle(0, 0, Width, Height));
				// Set the region.
				Region = oRegion;
			}
				// The control type is rounded.
			else if (this.Style.Shape == Shape.Rounded)
			{
				// Intialize a new GraphicsPath.
				GraphicsPath oGraphics = new GraphicsPath();
				// Add lines.
				oGraphics.StartFigure();
				// The corners are trimmed by 2 pixels at the top and left and by 3 pixels at the
				// bottom and right.
				int nX = 0;
				int nY = 0;
				int nHeight = Height;
				int nWidth = Width;
				oGraphics.AddLine(nX + 2, nY, nX + nWidth - 2, nY);
				oGraphics.AddLine(nX + nWidth, nY + 2, nX + nWidth, nY + nHeight - 3);
				oGraphics.AddLine(nX + nWidth - 3, nY + nHeight, nX + 2, nY + nHeight);
				oGraphics.AddLine(nX, nY + nHeight - 3, nX, nY + 2);
				oGraphics.CloseFigure();
				// Set the region.
				Region = new Region(oGraphics);
			}
			else
			{
				// Create the region.
				Region oRegion = new Region(new Rectangle
					(0, 0, Width, Height));

				// Exclude the upper left corner
				oRegion.Exclude(new Rectangle(0, 0, 4, 1));
				// Every shape not handled above is clipped by removing a small staircase of pixels
				// at each corner. Together the three rectangles take about four pixels off each
				// edge of the corner.
				oRegion.Exclude(new Rectangle(0, 1, 2, 1));
				oRegion.Exclude(new Rectangle(0, 0, 1, 4));

				// Exclude the upper right corner
				oRegion.Exclude(new Rectangle(Width - 4, 0,5,1));
				// Parts of these rectangles lie beyond Width. Excluding area outside the region
				// has no effect.
				oRegion.Exclude(new Rectangle(Width - 2, 1, 4, 1));
				oRegion.Exclude(new Rectangle(Width - 1, 0, 1, 4));

				// Exclude the lower left corner
				oRegion.Exclude(new Rectangle(0, Height - 4, 1, 4));
				oRegion.Exclude(new Rectangle(1, Height - 2, 1, 2));
				oRegion.Exclude(new Rectangle(0, Height - 1, 4, 1));

				// Exclude the lower right corner
				oRegion.Exclude(new Rectangle(Width - 1, Height - 4, 1, 4));
				oRegion.Exclude(new Rectangle(Width - 2, Height - 2, 1, 2));
				oRegion.Exclude(new Rectangle(Width - 4, Height - 1, 4, 1));

				// Set the region to the form
				Region = oRegion;
			}
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the text displayed by the control.
		/// </summary>
		[EditorAttribute(typeof(FormattedStringUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public string Text
		{
			// Redeclared only to attach the formatted-string editor. Storage and TextChanged
			// remain in the base class.
			get{return base.Text;}
			set{base.Text = value;}
		}

		/// <summary>
		/// Gets the unformatted text.
		/// </summary>
		[Browsable(false)]
		public string TextUnformatted
		{
			get 
			{
				// Removes the formatting markup and returns the plain text.
				return StringDrawUtils.GetInstance().GetTextFromFormattedString(this.Text);
			}
		}
		#region Style
		/// <summary>
		/// Gets or sets the style of the control.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the style of the control.")]
		public RichLabelStyle Style
		{
			get{return this.m_Style;}
			// Detaching from the old style first means a discarded style can no longer repaint
			// this label. The setter itself does not invalidate.
			set
			{
				// Check if the m_Style is not null.
				if (this.m_Style != null)
				{
					// Remove the event handler.
					this.m_Style.Invalidate -= new EventHandler(this.OnInvalidateStyle);
				}
				// Set the value.
				this.m_Style = value;
				// Check if the m_Style is not null.
				if (this.m_Style != null)
				{
					// Add the the event handler.
					this.m_Style.Invalidate += new EventHandler(this.OnInvalidateStyle);
				}
			}
		}
		#endregion
		#region BackColor
		/// <summary>
		/// Gets or sets the background color of the control.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			// Hidden and not serialized because the drawn colours come from Style or
			// FormManagerStyle.
			get{return base.BackColor;}
			set{base.BackColor = value;}
		}
		#endregion
		#region BackgroundImage
		/// <summary>
		/// Gets or sets the background image of the control.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get {return base.BackgroundImage;}
			set {base.BackgroundImage = value;}
		}
		#endregion
		#region ForeColor
		/// <summary>
		/// Gets or sets the fore color of the control.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get {return base.ForeColor;}
			set	{base.ForeColor = value;}
		}
		#endregion
		#region RightToLeft
		/// <summary>
		/// Gets or sets a value indicating whether control's elements are aligned to support locales using right-to-left fonts.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets a value indicating whether control's elements are aligned to support locales using right-to-left fonts.")]
		public override RightToLeft RightToLeft
		{
			get {return base.RightToLeft;}
			set {base.RightToLeft = value;}
		}
		#endregion
		#region  CanSelect
		/// <summary>
		/// Hides the base member and always returns false, matching ControlStyles.Selectable being
		/// off.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false)]
		public bool CanSelect
		{
			get
			{
				return false;
			}
		}
		#endregion
		#region Font
		/// <summary>
		/// Gets or sets the font of the text displayed by the control.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets the font of the text displayed by the control.")]
		public override Font Font
		{
			get {return base.Font;}
			set {base.Font = value;}
		}
		#endregion

		#endregion

		#region Public functions

		/// <summary>
		/// Sets default style.
		/// </summary>
		public void SetDefaultStyle()
		{
			// Replaces the style object entirely, so the presets below change a fresh instance.
			// Each of their assignments raises its own repaint.
			Style = new RichLabelStyle();
		}

		/// <summary>
		/// Sets gray style.
		/// </summary>
		public void SetGrayStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.Silver;
			Style.BorderColor = Color.DimGray;
			Style.FadeColor = Color.DimGray;
			Style.ForeColor = Color.White;
		}

		/// <summary>
		/// Sets royal blue style.
		/// </summary>
		public void SetRoyalBlueStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.RoyalBlue;
			Style.BorderColor = Color.FromArgb(0,45,150);
			Style.FadeColor = Color.FromArgb(0,45,150);
			Style.ForeColor = Color.White;
		}

		/// <summary>
		/// Sets to outlook blue style.
		/// </summary>
		public void SetOutlookBlueStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.CornflowerBlue;
			Style.ForeColor = Color.White;
		}

		/// <summary>
		/// Sets to money blue style.
		/// </summary>
		public void SetMoneyBlueStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.FromArgb(108,163,255);
			Style.BorderColor = Color.CornflowerBlue;
			Style.FadeColor = Color.CornflowerBlue;
			Style.ForeColor = Color.White;
		}

		/// <summary>
		/// Sets to light sky style.
		/// </summary>
		public void SetLightSkyStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.FromArgb(64,171,255);
			Style.BorderColor = Color.SteelBlue;
			Style.FadeColor = Color.SteelBlue;
			// This is the only preset that changes the font.
			Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			Style.ForeColor = Color.White;
		}
		#endregion

		#region IFormManagerControl

		#region FormManagerStyle

		/// <summary>
		/// Gets or sets the name of the FormManager style.
		/// </summary>
		[Description("Gets or sets the name of the FormManager style.")]
		[Editor(typeof(FormManagerStyleUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("Appearance")]
		[DefaultValue(null)]
		public FormManagerStyle FormManagerStyle
		{
			get {return this.m_FormManagerStyle;}
			// The control is removed from the old manager before being added to the new one, so it
			// is never listed by two managers. Assigning the same style again removes it and then
			// adds it back.
			set
			{
				// Check if the m_FormManagerStyle is not null,
				// and the style manager is not null.
				if (m_FormManagerStyle != null && 
					m_FormManagerStyle.FormManager != null)
					// Remove the control.
					m_FormManagerStyle.FormManager.RemoveControl(this);
				// Set the value.
				m_FormManagerStyle = value;
				// Check if the m_FormManagerStyle is not null,
				// and te style manager is not null.
				if (m_FormManagerStyle != null && 
					m_FormManagerStyle.FormManager != null)
					// Add the control.
					m_FormManagerStyle.FormManager.AddControl(this);
				// Invalidate the control.
				Invalidate();
			}
		}
		
		/// <summary>
		/// Found by the designer through the Reset&lt;Property&gt; naming pattern and run by the
		/// property grid's Reset command.
		/// </summary>
		private void ResetFormManagerStyle()
		{
			FormManagerStyle = null;
		}
			
		#endregion

		#endregion
	}

}
