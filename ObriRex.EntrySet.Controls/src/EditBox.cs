/*
 * Hosts a borderless child text box inside a control that paints its own background, border,
 * corner marks, design-time text and inactive scroll bars around that child. The displayed text
 * and the real text are kept apart: m_Text holds what the user entered, and the child shows either
 * that text or the hint, switching on Text assignment, Enter, Leave and TextChanged. Changes to
 * the style, the marks and the caption funnel into OnStyleChanged, which redoes the geometry in
 * RecalcLayout, picks the text color and lays out the attached caption control in
 * UpdateLabelControl. Caption layout waits until EndInit or Initialized sets m_Initialized, and
 * m_CanUpdateLabelControl stops the box and its caption from moving each other in a loop. Mouse,
 * key, focus and drag events from the child are passed on to this control's own On methods, so
 * code that subscribes to the EditBox receives them.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Diagnostics;
using System.Reflection;
using System.Drawing.Design;

using ObriRex.EntrySet.Controls.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// A composite edit control. The public editing properties pass through to m_TextBox, while
	/// appearance comes from Style and, when one is set and highlighting is off, from
	/// FormManagerStyle.
	/// </summary>
	[Serializable()]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	[DefaultProperty("Style")]
	[DefaultEvent("TextChanged")]
	[DefaultMember("")]
	[Designer(typeof(ObriRex.EntrySet.Controls.Design.EditBoxDesigner))]
	[ToolboxItem(true)]
	public class EditBox :  Control, System.ComponentModel.ISupportInitialize, IFormManagerControl, IControlDescription, IStickyLabelControl, IControlHighlight
  {
    /// <summary>
    /// The child that does the actual editing. CreateTextBox can replace it at any time, so other
    /// code must read this field each time rather than keep its own reference.
    /// </summary>
    private ObriRex.EntrySet.Controls.EditBoxInternal.TextBoxTransparent m_TextBox = null;
		/// <summary>
		/// Disposed together with this control in Dispose when it is not null.
		/// </summary>
		private ContainerPanel components = null;
		/// <summary>
		/// The theme the Region was last shaped for. The parameterless RecalcLayout compares it
		/// with Style.Theme to decide whether the Region has to be rebuilt.
		/// </summary>
		private Theme m_Theme = Theme.FormManager;
    private StickyLabel m_StickyLabel = null;
    /// <summary>
    /// Shown in the child in m_HintColor whenever the real text is empty and the child does not
    /// have focus.
    /// </summary>
    private string m_HintText = String.Empty;
    private Color m_HintColor = Color.DarkGray;
    /// <summary>
    /// The real text returned by Text. It stays empty while the child only shows the hint.
    /// </summary>
    private string m_Text = String.Empty;
    private FormManagerStyle m_FormManagerStyle = null;
    /// <summary>
    /// False until EndInit or Initialized runs. While it is false, UpdateLabelControl leaves the
    /// caption control alone.
    /// </summary>
    private bool m_Initialized = false;
    /// <summary>
    /// Created once in the constructor and reused for every subscribe and unsubscribe on the
    /// caption control, so removing them finds exactly the delegates that were added.
    /// </summary>
    private EventHandler m_EventSizeChanged;
    private EventHandler m_EventLocationChanged;
    private EventHandler m_EventParentChanged;
    private EventHandler m_EventTextChanged;
    /// <summary>
    /// Cleared in OnMouseLeave, which first raises the matching mark leave event when the flag was
    /// set.
    /// </summary>
    private bool m_LeftMarkMouseOver = false;
    /// <summary>
    /// Kept so that a second mark enter does not open a new tooltip window while the previous one
    /// is still visible.
    /// </summary>
    private TooltipWnd m_TooltipWndLeft = null;
    private TooltipWnd m_TooltipWndRight = null;
    private bool m_RightMarkMouseOver = false;
    /// <summary>
    /// The point, in client coordinates, converted to screen coordinates as the vertical anchor for
    /// tooltips of Middle-aligned marks.
    /// </summary>
    private Point m_MousePos;
    /// <summary>
    /// Set by DisableControls. While it is true the child is hidden and OnPaintBackground draws the
    /// text itself.
    /// </summary>
    private bool m_DesignDisabled = false;
    private SystemVScrollBar m_VScrollBar = new SystemVScrollBar();
    private SystemHScrollBar m_HScrollBar = new SystemHScrollBar();
        /// <summary>
        /// Settings for the hover tip. m_ToolTip is created fresh for each hover that completes,
        /// m_MouseHover marks a hover still waiting for its timer, and m_Tooltip serves only as the
        /// key into TimingManager.Instance.Data.
        /// </summary>
        private ScreenTip m_ScreenTip = new ScreenTip();
        private ScreenTipCtrlImpl m_ToolTip = null;
        private bool m_MouseHover = false;
        Control m_Tooltip = new Control();

		public EditBox()
		{
      #region COM Run-Time
      // The delegates must exist before anything subscribes to the caption control. Setting Size
      // below can already reach UpdateLabelControl.
      m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
      m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
      m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
      m_EventTextChanged = new EventHandler(LabelControl_TextChanged);
      #endregion COM Run-Time

      #region COM Run-Time
      RuntimeEngine.Run(this.GetType(), this);
      #endregion COM Run-Time

			// The designer method only suspends and resumes layout. The child and the styles are
			// built by hand below.
			InitializeComponent();

      // Double buffering reduces flicker from the layered painting, and ResizeRedraw repaints the
      // whole client area on resize. Without SupportsTransparentBackColor, WinForms rejects the
      // Color.Transparent assigned further down.
      this.SetStyle(ControlStyles.DoubleBuffer, true);
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

      // The child is created before m_Style, while m_TextBox is still null, so CreateTextBox skips
      // its copy step and builds a fresh child.
      CreateTextBox();

			// Must come after CreateTextBox and before BackColor and Size are set, because those
			// setters reach RecalcLayout, which reads both Style and m_TextBox.
			m_Style = new EditBoxStyle(this);
			m_Style.StyleChanged+=new EventHandler(OnStyleChanged);

      // Created before Size is set so that UpdateLabelControl, reached from OnSizeChanged, finds a
      // caption object. It returns early anyway, because m_Initialized is still false.
      m_StickyLabel = new StickyLabel();
			m_StickyLabel.Invalidate+=new EventHandler(OnStyleChanged);
			m_StickyLabel.LabelControlSet+=new EventHandler(OnLabelControlSet);

			// Visibility or style changes on either mark re-run layout and repaint through
			// OnStyleChanged. The right mark also changes the child's width in multiline mode.
			m_LeftMark.Invalidate+=new EventHandler(OnStyleChanged);
			m_RightMark.Invalidate+=new EventHandler(OnStyleChanged);

			this.BackColor = Color.Transparent;
			// The height set here is replaced once RecalcLayout applies the single-line rule of
			// child height plus 7.
			this.Size = new System.Drawing.Size(100,20);

      // Uses the hiding Cursor property, which sets both the base cursor and the child's. The
      // chained assignment also gives the child the same IBeam cursor.
      m_TextBox.Cursor = this.Cursor = Cursors.IBeam;

      // Passing true forces the first Region to be shaped whatever m_Theme holds.
      RecalcLayout(true);
      // Goes through the Text setter. Because the child is unfocused, it shows the hint, which is
      // empty at this point, in the hint color.
      this.Text = string.Empty;
		}
    
    /// <summary>
    /// Replaces the TextBox used by the EditBox with a new one.
    /// </summary>
    private void  CreateTextBox()
    {
      // Starts single-line. When an old child exists, its Multiline value overwrites this below.
      ObriRex.EntrySet.Controls.EditBoxInternal.TextBoxTransparent newtextbox = new ObriRex.EntrySet.Controls.EditBoxInternal.TextBoxTransparent();
      newtextbox.Multiline =  false;

      #region Safely remove old text box with Event removal
      // Carries every editing setting over to the replacement. Text is copied last and is whatever
      // the old child displayed, which may be the hint rather than m_Text.
      if (m_TextBox != null)
      {
        // The old child is removed from Controls before its values are read. Its event
        // subscriptions are left as they were.
        this.Controls.Remove(m_TextBox);
        newtextbox.AcceptsReturn      = m_TextBox.AcceptsReturn ; 	
        newtextbox.AcceptsTab         = m_TextBox.AcceptsTab ; 
        newtextbox.BackColor          = m_TextBox.BackColor ; 		
        newtextbox.Cursor             = m_TextBox.Cursor ; 		
        newtextbox.Enabled            = m_TextBox.Enabled ;
        newtextbox.Font               = m_TextBox.Font ;
        newtextbox.ForeColor          = m_TextBox.ForeColor ;
        newtextbox.HideSelection      = m_TextBox.HideSelection ; 
        newtextbox.ImeMode            = m_TextBox.ImeMode ; 
        newtextbox.InputChar          = m_TextBox.InputChar ;
        newtextbox.InputMask          = m_TextBox.InputMask ;
        newtextbox.MaxLength          = m_TextBox.MaxLength ;
        newtextbox.Multiline          = m_TextBox.Multiline ; 
        newtextbox.PasswordChar       = m_TextBox.PasswordChar ; 
        newtextbox.ReadOnly           = m_TextBox.ReadOnly ; 
        newtextbox.RightToLeft        = m_TextBox.RightToLeft ; 
        newtextbox.ScrollBars         = m_TextBox.ScrollBars ; 
        newtextbox.TabStop            = m_TextBox.TabStop ;
        newtextbox.TextAlign          = m_TextBox.TextAlign ; 		
        newtextbox.WordWrap           = m_TextBox.WordWrap ; 		
        newtextbox.CharacterCasing    = m_TextBox.CharacterCasing ;
        newtextbox.CaretColor         = m_TextBox.CaretColor ;
        newtextbox.CaretWidth         = m_TextBox.CaretWidth ;
        newtextbox.Text               = m_TextBox.Text ;
      }

      #endregion Safely remove old text box with Event removal
      //apply new
      m_TextBox = newtextbox;

      m_TextBox.Visible       = true ;
      // The child starts at full size at (0,0). RecalcLayout, called by the code that called this
      // method, later insets it to (5,3).
      m_TextBox.Height        = this.Height  ;
      m_TextBox.Width         = this.Width  ;
      m_TextBox.BorderStyle   = System.Windows.Forms.BorderStyle.None ; 
      m_TextBox.Left          = 0 ; 
      m_TextBox.Top           = 0 ; 
      m_TextBox.Transparency = 0;

      #region COM Run-Time
      // When RuntimeEngine.EvalEnd is true, the new child is kept in the field but never added to
      // Controls or wired to handlers, so it neither shows nor forwards events.
      if (RuntimeEngine.EvalEnd) return;
      #endregion COM Run-Time

      this.Controls.Add(m_TextBox);

      // Puts the child at the top of the z-order, above any scroll bars the painting code adds
      // later.
      m_TextBox.BringToFront();

      // Each handler re-raises the child's event as this control's own, so subscribers to the
      // EditBox see input that actually lands on the child.
      m_TextBox.MouseDown  +=new MouseEventHandler(OnTextBoxMouseDown);
      m_TextBox.MouseEnter +=new EventHandler(OnTextBoxMouseEnter);
      m_TextBox.MouseHover +=new EventHandler(OnTextBoxMouseHover);
      m_TextBox.MouseLeave +=new EventHandler(OnTextBoxMouseLeave);
      m_TextBox.MouseMove  +=new MouseEventHandler(OnTextBoxMouseMove);
      m_TextBox.MouseUp    +=new MouseEventHandler(OnTextBoxMouseUp);
      m_TextBox.MouseWheel +=new MouseEventHandler(OnTextBoxMouseWheel);

      m_TextBox.KeyDown    +=new KeyEventHandler(OnTextBoxKeyDown);
      m_TextBox.KeyPress   +=new KeyPressEventHandler(OnTextBoxKeyPress);
      m_TextBox.KeyUp      +=new KeyEventHandler(OnTextBoxKeyUp);

      m_TextBox.GotFocus   +=new EventHandler(OnTextBoxGotFocus);
      m_TextBox.LostFocus  +=new EventHandler(OnTextBoxLostFocus);

      m_TextBox.Click      +=new EventHandler(OnTextBoxClick);
      m_TextBox.DoubleClick  +=new EventHandler(OnTextBoxDoubleClick);

      m_TextBox.DragDrop     +=new DragEventHandler(OnTextBoxDragDrop);
      m_TextBox.DragEnter    +=new DragEventHandler(OnTextBoxDragEnter);
      m_TextBox.DragLeave    +=new EventHandler(OnTextBoxDragLeave);
      m_TextBox.DragOver     +=new DragEventHandler(OnTextBoxDragOver);

      m_TextBox.Enter        +=new EventHandler(OnTextBoxEnter);
      m_TextBox.Leave        +=new EventHandler(OnTextBoxLeave); 

      m_TextBox.FontChanged  +=new EventHandler(OnTextBoxFontChanged);  
      m_TextBox.TextChanged  +=new EventHandler(OnTextBoxTextChanged);

      m_TextBox.Show();
    }    
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, not from a finalizer.
			if(disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion

    #region Events

    //Fires when the control is resized
    protected override void OnSizeChanged(EventArgs e)
    {
      // The base call also runs OnResize, which resets m_Theme to Flat. For a FormManager style
      // the following parameterless RecalcLayout therefore sees a mismatch and reshapes the
      // Region.
      base.OnSizeChanged (e);
      this.RecalcLayout();
      this.Invalidate();
      m_TextBox.Invalidate();
      // Keeps the caption wrapped around the new size, once initialization has finished.
      UpdateLabelControl();
    }
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged (e);
      // Geometry is redone on show and hide so that the child and Region match the current size
      // when the control appears.
      this.RecalcLayout();
      this.Invalidate();
      m_TextBox.Invalidate();
    }
    //Fires when Enabled changed
    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged (e);
      // After the layout, OnPaintBackground and OnPaintBorder repaint in the gray disabled colors.
      this.RecalcLayout();
      this.Invalidate();
      m_TextBox.Invalidate();
    }
    //Fires when the control is resized
    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      // Forces m_Theme to Flat so that a later parameterless RecalcLayout rebuilds the Region for
      // any other theme. RecalcLayout(true) already reshapes it here.
      m_Theme = Theme.Flat;
      RecalcLayout(true);
      this.Invalidate();
      m_TextBox.Invalidate();          
      UpdateLabelControl();           
    }

    protected  override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged (e);
      // Copies the real text into the child. This runs only when WinForms raises OnTextChanged;
      // the child's own TextChanged handler calls base.OnTextChanged and does not come through
      // here.
      m_TextBox.Text = this.Text;
      RecalcLayout(true);
      this.Invalidate();
    }
    protected  override void OnForeColorChanged( EventArgs e)
    {
      base.OnForeColorChanged (e);
      // Keeps the child in step. RecalcLayout itself sets ForeColor from Style, so a value set
      // from outside lasts only until the next layout pass.
      m_TextBox.ForeColor  = this.ForeColor;
    }

    protected  override void OnBackColorChanged( EventArgs e)
    {
      base.OnBackColorChanged (e);
      m_TextBox.BackColor  = this.BackColor;
    }

    protected override void OnLocationChanged(EventArgs e)
    {
      base.OnLocationChanged (e);
      UpdateLabelControl();
    }
    #endregion Events    

    #region Methods

    /// <summary>
    /// Applies all characteristics of the Edit box to this one.
    /// </summary>
    /// <param name="box"></param>
    internal void ApplyBox(EditBox box)
    {
      // Copies the editing behavior of another box onto this one, then the geometry and parent,
      // then the four style objects.
      this.AcceptsReturn = box.AcceptsReturn ;
      this.AcceptsTab = box.AcceptsTab;
      this.Mask = box.Mask;
      this.MaskInputChar = box.MaskInputChar ;
      this.MaxLength = box.MaxLength;
      this.PasswordChar = box.PasswordChar ;
      this.CaretColor = box.CaretColor ; 
      this.CaretWidth = box.CaretWidth ;
      this.Multiline = box.Multiline ;
      this.PasswordChar = box.PasswordChar ;
      this.ReadOnly = box.ReadOnly;
      this.RightToLeft = box.RightToLeft;
      this.ScrollBars = box.ScrollBars;
      this.TabStop = box.TabStop ;
      this.TextAlign = box.TextAlign ;
      this. WordWrap = box.WordWrap;
      this.Text = box.Text ;

      this.Location = box.Location;
      this.Size = box.Size;
      // Adopting the source's parent puts this box into the same container before it is moved
      // below the source.
      this.Parent = box.Parent;
      this.Text = box.Text ;

      this.Style.ApplyStyle(box.Style);
      this.LeftMark.ApplyStyle (box.LeftMark);
      this.RightMark.ApplyStyle (box.RightMark);
      this.StickyLabel.ApplyStyle ( box.StickyLabel);
      // Places the copy 10 pixels under the source. For example, a source at (20,30) that is 27
      // high puts the copy at (20,67).
      Point currentLocation = this.Location;
      currentLocation.Offset(0 , this.Height + 10);
      this.Location = currentLocation;
    }

    internal void RecalcLayout()
    {
      // The Region is reshaped only when the theme differs from the one last shaped for. A resize
      // or text change already reshapes with true, so the Region is not rebuilt on every style
      // event.
      bool setShape = true;
      if (m_Theme != this.Style.Theme )setShape = true; 
      else setShape = false;
      RecalcLayout(setShape);
      // The theme is recorded only after the layout, so a failure inside the layout leaves the
      // mismatch in place for the next call.
      if (m_Theme != this.Style.Theme )m_Theme = this.Style.Theme;
    }
    internal void RecalcLayout(bool setShape)
    {
      // Font and colors always come from Style. Values set directly on the control or the child
      // are overwritten here.
      this.Font= this.Style.Font;
      m_TextBox.Font = this.Style.Font;
      m_TextBox.BackColor = this.Style.BackColor;
      m_TextBox.ForeColor = this.Style.ForeColor;  
      this.ForeColor = this.Style.ForeColor;

      if (!this.Multiline)
      {
        // A single-line box is sized around the child. For example, a child 20 high makes the
        // control 27 high, and this assignment can raise a resize that comes back into this
        // method.
        this.Height = m_TextBox.Height + 7 ;
      }

      // The default plain rectangle. It is rebuilt in the Flat branch and replaced by the path in
      // the FormManager branch.
      Region newRegion = new Region(new Rectangle(0 , 0,  this.Width, this.Height ));
      if( Style.Theme == Theme.Flat )
      {
        // Insets the child 5 pixels from the left and 3 from the top, and makes it 7 narrower and
        // 6 shorter. A box of 100 by 27 gives a child at (5,3) of 93 by 21.
        m_TextBox.Left = 5 ; 
        m_TextBox.Top  = 3 ; 
				m_TextBox.Height = this.Height - 6 ; 
        m_TextBox.Width = this.Width - 7 ; 

        if (this.Multiline)
        {
          // A vertical scroll bar next to a visible right mark needs 5 more pixels on the right,
          // so the child in the example above becomes 88 wide.
          if ( this.ScrollBars == System.Windows.Forms.ScrollBars.Both || this.ScrollBars== System.Windows.Forms.ScrollBars.Vertical)
          {
            if (this.RightMark.Visible) 
            {
              m_TextBox.Width -= 5 ;
            }
          }    
        }
        newRegion = new Region(new Rectangle(0 , 0,  this.Width, this.Height ));
        // The Region is clipped only when asked, so that the Region object is not swapped on every
        // call.
        if (setShape ) this.Region = newRegion ; 
      }
      else if( Style.Theme ==Theme.FormManager )
      {			
        // The same insets as in the Flat theme. Only the outline of the Region differs.
        m_TextBox.Left = 5 ; 
        m_TextBox.Top  = 3 ; 
        m_TextBox.Height = this.Height - 6 ; 
        m_TextBox.Width = this.Width - 7 ; 
        
        if (this.Multiline)
        {
          if ( this.ScrollBars == System.Windows.Forms.ScrollBars.Both || this.ScrollBars== System.Windows.Forms.ScrollBars.Vertical)
          {
            if (this.RightMark.Visible) 
            {
              m_TextBox.Width -= 5 ;
            }
          }    
        }

        // Builds an outline with the corners cut off. For 100 by 27 it runs (2,0)-(98,0),
        // (100,2)-(100,24), (97,27)-(2,27) and (0,24)-(0,2), so the corner pixels fall outside the
        // control.
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.StartFigure();
        int left = 0;
        int top = 0 ; 
        int height = this.Height;
        int width = this.Width;
        path.AddLine(left+2,top,left+width-2,top);
        path.AddLine(left+width,top+2,left+width,top+height-3);
        path.AddLine(left+width-3,top+height,left+2,top+height);
        path.AddLine(left,top+height-3,left,top+2);
        path.CloseFigure();
        if (setShape ) this.Region = new Region(path);			
      }
    }
    internal void DisableControls()
    {
      // Hides the live child while the designer shows the control. OnPaintBackground draws the
      // text in its place as long as the flag stays set.
      m_DesignDisabled = true;
      m_TextBox.Visible = false ; 
      m_TextBox.ForeColor = this.Style.ForeColor ;
    }
    
    private void EnableControls()
    {
      // Reverses DisableControls. It is called when the user clicks or focuses the control, so
      // that the child can edit.
      m_DesignDisabled = false;
      m_TextBox.Visible = true ; 
      m_TextBox.ForeColor = this.Style.ForeColor ;
    }    
    #endregion Methods
		
    #region Methods
    protected override void OnPaint(PaintEventArgs e)
    {
      try
      {
        #region COM Run-Time
        // When RuntimeEngine.EvalEnd is true, nothing beyond the background is drawn.
        if (RuntimeEngine.EvalEnd) return;
        #endregion COM Run-Time

        // Gives the style this control before the border and marks are drawn from it.
        Style.SetParent(this);
        base.OnPaint (e);
        // The border is drawn before the marks, so the marks are painted over it at the corners.
        OnPaintBorder(e);
        OnPaintMarkers(e);
      }


      catch ( Exception exc)
      {
        // An exception from the style or the drawing is written to trace output and the paint
        // handler returns normally.
        System.Diagnostics.Trace.Write(exc.ToString());
      }
    }

    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      #region COM Run-Time
      if (RuntimeEngine.EvalEnd) return;
      #endregion COM Run-Time

      base.OnPaintBackground (pevent);
      if(!Enabled)
      {
        // A disabled box gets a flat light gray fill with a gray border and skips the design text
        // and the scroll bars.
        AreaPainter.PaintRectangle(pevent.Graphics , 0 , 0  , this.Width , this.Height ,Shape.Rectangle , FillStyle.Solid , Color.LightGray , Color.LightGray ,BorderStyle.Solid , Color.Gray); 
        return;
      }
      // The form manager's fill wins unless the control is highlighted, in which case the box's
      // own Style is used.
      if( FormManagerStyle != null && m_ControlHighlight == false ) 
        AreaPainter.PaintRectangle(pevent.Graphics , 0 , 0  , this.Width , this.Height ,Shape.Rectangle , FormManagerStyle.FillStyle , FormManagerStyle.BackColor , FormManagerStyle.FadeColor,BorderStyle.Solid , FormManagerStyle.BorderColor); 
      else AreaPainter.PaintRectangle(pevent.Graphics , 0 , 0  , this.Width , this.Height ,Shape.Rectangle , Style.FillStyle , Style.BackColor , Style.FadeColor,BorderStyle.Solid , Style.BorderColor); 
      
      if( m_DesignDisabled == true)
      {
        // Clips the drawing to the child's area widened 4 pixels to the left, so the text drawn in
        // place of the hidden child stays inside it.
        pevent.Graphics.Clip = new Region(new Rectangle(m_TextBox.Left - 4 , m_TextBox.Top , m_TextBox.Width + 4 , m_TextBox.Height )); 

        Brush brush = new SolidBrush(m_Style.ForeColor); 
        // The text color follows the same rule as the background: the form manager's color unless
        // the control is highlighted.
        if( FormManagerStyle != null && m_ControlHighlight == false ) brush = new SolidBrush(FormManagerStyle.ForeColor);

        // Single-line text, or multiline text without wrapping, is drawn at one point on the
        // child's top line.
        if (this.Multiline == false || this.WordWrap == false )
        {
          if (this.TextAlign == HorizontalAlignment.Right) 
          {
            // Right alignment puts the text 2 pixels from the right edge. With Width 100 and a
            // measured width of 40, it starts at x = 58.
            SizeF size = pevent.Graphics.MeasureString(m_TextBox.Text , m_TextBox.Font  );
            pevent.Graphics.DrawString(m_TextBox.Text , m_TextBox.Font  ,brush , this.Width - 2 - (int)size.Width  , m_TextBox.Top  );
          }
          else if (this.TextAlign == HorizontalAlignment.Center) 
          {
            SizeF size = pevent.Graphics.MeasureString(m_TextBox.Text , m_TextBox.Font  );
            // Centering subtracts half the measured width from the middle. With Width 100 and text
            // 40 wide, the text starts at x = 30.
            pevent.Graphics.DrawString(m_TextBox.Text , m_TextBox.Font  ,brush , this.Width/2 - (int)(size.Width/2.0)  , m_TextBox.Top  );
          }
          else if (this.TextAlign == HorizontalAlignment.Left) 
          {
            pevent.Graphics.DrawString(m_TextBox.Text , m_TextBox.Font  ,brush , 2 , m_TextBox.Top  );
          }
        }
        else
        {
          // Wrapped multiline text is drawn into a rectangle the size of the child, starting at x
          // = 2, and the StringFormat alignment does the wrapping.
          if (this.TextAlign == HorizontalAlignment.Right) 
          {
            StringFormat format = StringFormat.GenericDefault;
            format.Alignment = StringAlignment.Far;
            pevent.Graphics.DrawString(m_TextBox.Text , m_TextBox.Font ,brush , new Rectangle(new Point(2 , m_TextBox.Top), m_TextBox.Size), format );
          }
          else if (this.TextAlign == HorizontalAlignment.Center) 
          {
            StringFormat format = StringFormat.GenericDefault;
            format.Alignment = StringAlignment.Center;
            pevent.Graphics.DrawString(m_TextBox.Text , m_TextBox.Font , brush ,  new Rectangle(new Point(2 , m_TextBox.Top), m_TextBox.Size),  format );
          }
          else if (this.TextAlign == HorizontalAlignment.Left) 
          {
            pevent.Graphics.DrawString(m_TextBox.Text , m_TextBox.Font ,brush ,  new Rectangle(new Point(2 , m_TextBox.Top), m_TextBox.Size) );
          }
        }
        // With both bars, the vertical bar is shortened and the horizontal bar narrowed by the
        // other bar's size, so they do not overlap in the corner.
        if (this.Multiline && this.ScrollBars == System.Windows.Forms.ScrollBars.Both)
        {
          // Each bar is added and placed only once. Later paints find it in Controls and leave it
          // where it is, and the anchors keep it at the edges on resize.
          if (!this.Controls.Contains(m_VScrollBar))         
          {
            this.Controls.Add(m_VScrollBar);
            m_VScrollBar.Left =  m_TextBox.Right - m_VScrollBar.Width - 1;
            m_VScrollBar.Height = m_TextBox.Height - this.m_HScrollBar.Height ;
            m_VScrollBar.Top =  m_TextBox.Top ; 
            m_VScrollBar.Anchor = (AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom );
            m_VScrollBar.Enabled = false;
          }
          if (!this.Controls.Contains(m_HScrollBar))         
          {
            this.Controls.Add(m_HScrollBar);
            m_HScrollBar.Top =  m_TextBox.Bottom - m_HScrollBar.Height - 1;
            m_HScrollBar.Width =  m_TextBox.Width - m_VScrollBar.Width  ;
            m_HScrollBar.Left =  m_TextBox.Left ; 
            m_HScrollBar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right );
            m_HScrollBar.Enabled = false;
          }
        }
        if (this.Multiline && this.ScrollBars == System.Windows.Forms.ScrollBars.Vertical)
        {
          if (!this.Controls.Contains(m_VScrollBar))         
          {
            this.Controls.Add(m_VScrollBar);
            // With a vertical bar only, it is placed against the control's right edge instead of
            // the child's, and spans the child's height.
            m_VScrollBar.Left =  this.Width - m_VScrollBar.Width - 1;
            m_VScrollBar.Height = m_TextBox.Height ;
            m_VScrollBar.Top =  m_TextBox.Top ; 
            m_VScrollBar.Anchor = (AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom );
            m_VScrollBar.Enabled = false;
          }
          // Removes a horizontal bar left over from a previous ScrollBars setting.
          this.Controls.Remove(m_HScrollBar);
        }
        if (this.Multiline && this.ScrollBars == System.Windows.Forms.ScrollBars.Horizontal)
        {
          this.Controls.Remove(m_VScrollBar);
          if (!this.Controls.Contains(m_HScrollBar))         
          {
            this.Controls.Add(m_HScrollBar);
            // With a horizontal bar only, it sits one pixel above the control's bottom edge and is
            // as wide as the child.
            m_HScrollBar.Top =  this.Height  - m_HScrollBar.Height - 1;
            m_HScrollBar.Width =  m_TextBox.Width ;
            m_HScrollBar.Left =  m_TextBox.Left ; 
            m_HScrollBar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right );
            m_HScrollBar.Enabled = false;
          }
        }
        if (this.Multiline && this.ScrollBars == System.Windows.Forms.ScrollBars.None)
        {
          this.Controls.Remove(m_VScrollBar);
          this.Controls.Remove(m_HScrollBar);
        }
        brush.Dispose();
        brush = null;

        // Resets the clip to the whole control after the clipped text drawing.
        pevent.Graphics.Clip = new Region(new Rectangle(0 , 0,  this.Width, this.Height )); 
      }
    } 

    protected virtual void OnPaintMarkers(PaintEventArgs e) 
    {      
      #region COM Run-Time
      if (RuntimeEngine.EvalEnd) return;
      #endregion COM Run-Time

      // Marks are drawn antialiased. The previous mode is restored at the end, so later drawing on
      // the same Graphics is unaffected.
      SmoothingMode origSmooth = e.Graphics.SmoothingMode;
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

      // Stays 0 in this method, so both marks sit 2 pixels in from their edge.
      int leftXOffset = 0;

      if (this.LeftMark.Visible)
      {
        Pen markPen = new Pen(LeftMark.Style.Color) ; 
        // A Top mark is a small triangle in the top-left corner made of rows 4, 3, 2 and 1 pixels
        // long at y 2 to 5, plus a short vertical stub.
        if (this.LeftMark.Style.Alignment == MarkAlignment.Top)
        {
          e.Graphics.DrawLine (markPen  , 2 + leftXOffset , 2 , 6 + leftXOffset , 2 );
          e.Graphics.DrawLine (markPen  , 2  + leftXOffset , 3 , 5 + leftXOffset , 3);
          e.Graphics.DrawLine (markPen  , 2  + leftXOffset , 4 , 4 + leftXOffset , 4 );
          e.Graphics.DrawLine (markPen  , 2  + leftXOffset , 5 , 3 + leftXOffset , 5 );
          e.Graphics.DrawLine (markPen  , 2  + leftXOffset , 5 , 2  + leftXOffset , 6);
        }
        else if (this.LeftMark.Style.Alignment == MarkAlignment.Bottom)
        {
          // A Bottom mark is the same triangle mirrored upward from y = Height - 3.
          e.Graphics.DrawLine (markPen, 2 + leftXOffset , this.Height - 3 ,  6 + leftXOffset , this.Height - 3 );
          e.Graphics.DrawLine (markPen, 2 + leftXOffset , this.Height - 4 ,  5 + leftXOffset ,  this.Height - 4 );
          e.Graphics.DrawLine (markPen, 2 + leftXOffset , this.Height - 5 , 4 + leftXOffset ,  this.Height - 5 );
          e.Graphics.DrawLine (markPen, 2 + leftXOffset , this.Height - 6 , 3 + leftXOffset , this.Height - 6 );
          e.Graphics.DrawLine (markPen, 2 + leftXOffset , this.Height - 5 , 2 + leftXOffset ,  this.Height - 7 );
        }
        else if (this.LeftMark.Style.Alignment == MarkAlignment.Middle)
        {
          // A Middle mark is two vertical lines at x = 2 and 3 that run from y = 2 to Height - 3.
          e.Graphics.DrawLine (markPen, 2 + leftXOffset , 2 , 2  + leftXOffset , this.Height - 3);
          e.Graphics.DrawLine (markPen, 3 + leftXOffset , 2 , 3 + leftXOffset , this.Height - 3);
        }
        markPen.Dispose();
        markPen = null;
      }

      if (this.RightMark.Visible)
      {
        Pen markPen = new Pen(RightMark.Style.Color) ; 
        if (this.RightMark.Style.Alignment == MarkAlignment.Top)
        {
          // The right mark mirrors the left one from x = Width - 3, with its triangle rows
          // reaching leftward.
          e.Graphics.DrawLine (markPen  , this.Width - 3 - leftXOffset , 2 , this.Width - 7 - leftXOffset , 2 );
          e.Graphics.DrawLine (markPen  , this.Width - 3 - leftXOffset , 3 , this.Width - 6 - leftXOffset  , 3);
          e.Graphics.DrawLine (markPen  , this.Width - 3 - leftXOffset , 4 , this.Width - 5 - leftXOffset , 4 );
          e.Graphics.DrawLine (markPen  , this.Width - 3 - leftXOffset  , 5 , this.Width - 4 - leftXOffset , 5 );
          e.Graphics.DrawLine (markPen  , this.Width - 3 - leftXOffset , 5 , this.Width - 3 - leftXOffset , 6);
        }
        else if (this.RightMark.Style.Alignment == MarkAlignment.Bottom)
        {
          e.Graphics.DrawLine (markPen, this.Width - 3 - leftXOffset , this.Height - 3 , this.Width - 7 - leftXOffset, this.Height - 3 );
          e.Graphics.DrawLine (markPen, this.Width - 3 - leftXOffset , this.Height - 4 , this.Width - 6 - leftXOffset,  this.Height - 4 );
          e.Graphics.DrawLine (markPen, this.Width - 3 - leftXOffset , this.Height - 5 , this.Width - 5 - leftXOffset , this.Height - 5 );
          e.Graphics.DrawLine (markPen, this.Width - 3 - leftXOffset , this.Height - 6 , this.Width - 4 - leftXOffset , this.Height - 6 );
          e.Graphics.DrawLine (markPen, this.Width - 3 - leftXOffset , this.Height - 6 , this.Width - 3 - leftXOffset ,  this.Height - 7 );
        }
        else if (this.RightMark.Style.Alignment == MarkAlignment.Middle)
        {
          e.Graphics.DrawLine (markPen, this.Width - 3 - leftXOffset, 2 , this.Width - 3 - leftXOffset  , this.Height - 3);
          e.Graphics.DrawLine (markPen, this.Width - 4 - leftXOffset , 2 , this.Width - 4 - leftXOffset , this.Height - 3);
        }
        markPen.Dispose();
        markPen = null;
      }

      e.Graphics.SmoothingMode = origSmooth;
    }

    protected virtual void OnPaintBorder(PaintEventArgs e) 
    {      
      #region COM Run-Time
      if (RuntimeEngine.EvalEnd) return;
      #endregion COM Run-Time

      int X = 0 ;
      int Y = 0 ;
      int Width = this.Width;
      int Height = this.Height;
      
      // The border color starts from Style, is replaced by the form manager's color unless
      // highlighted, and becomes gray when the control is disabled.
      Color borderColor = this.Style.BorderColor ; 
      BorderStyle borderStyle = this.Style.BorderStyle;
      if( this.FormManagerStyle != null && this.m_ControlHighlight == false ) 
      {
        borderColor = this.FormManagerStyle.BorderColor;
      }

      if (!this.Enabled) borderColor = Color.Gray ; 

      if (this.Style.Theme == Theme.Flat)
      {
          // DrawRectangle covers width plus one pixels, so Width-1 and Height-1 keep the line
          // inside the client area. For a 100 by 27 box it spans x 0 to 99 and y 0 to 26.
          if (borderStyle == BorderStyle.FixedSingle)
          {
            Pen penBorder = new Pen(borderColor, 1);
            e.Graphics.DrawRectangle(penBorder , X, Y, Width-1, Height-1);
            penBorder.Dispose();
            return;
          }

          // Fixed3D draws a second rectangle one pixel further in, giving a two-pixel border.
          if (borderStyle == BorderStyle.Fixed3D)
          {
            Pen penBorder = new Pen(borderColor , 1);

            e.Graphics.DrawRectangle(penBorder ,  X , Y , Width-1 , Height-1 );
            e.Graphics.DrawRectangle(penBorder , X+1,Y+1 , Width-3 , Height-3);
            penBorder.Dispose();
            return;
          }    

          // A Dashed border is a dotted single rectangle. Border styles not tested here draw
          // nothing.
          if( borderStyle == BorderStyle.Dashed )
          {
            Pen penBorder = new Pen(borderColor , 1);
            penBorder.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            e.Graphics.DrawRectangle (penBorder, X , Y ,Width-1 , Height-1);
            penBorder.Dispose();
          }
      }      
      else if (Style.Theme == Theme.FormManager) 
      {
        // The same cut-corner outline as the Region in RecalcLayout, but one pixel further in on
        // the right and bottom so the line falls inside the clipped area.
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.StartFigure();
        path.AddLine(X+2,Y,X+Width-2,Y);
        path.AddLine(X+Width-1,Y+2,X+Width-1,Y+Height - 3);
        path.AddLine(X+Width-3 , Y+Height-1 , X+2 , Y+Height-1);
        path.AddLine(X,Y+Height-3, X , Y + 2);
        path.CloseFigure();
        if (borderStyle == BorderStyle.FixedSingle) 
        { 
          Pen penBorder = new Pen(borderColor , 1);
          e.Graphics.DrawPath(penBorder , path);
          penBorder.Dispose();
          return  ;     
        }        
        if (borderStyle == BorderStyle.Fixed3D) 
        { 
          Pen penBorder = new Pen(borderColor , 1);
          e.Graphics.DrawPath(penBorder , path);
          // Fixed3D adds a plain inner rectangle inside the cut-corner outline.
          e.Graphics.DrawRectangle(penBorder , X+1,Y+1 , Width-3 , Height-3);
          penBorder.Dispose();
          return;
        }
        if (borderStyle == BorderStyle.Dashed )
        {
          Pen penBorder = new Pen(borderColor , 1);
          penBorder.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
          e.Graphics.DrawPath(penBorder , path);
          penBorder.Dispose();
        }
      }

    }
    
    protected override void OnInvalidated(InvalidateEventArgs e)
    {
      base.OnInvalidated (e);
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl ();
      // The first parameterless layout pass once the window exists brings the child and Region in
      // line with the final theme.
      RecalcLayout();
    }
   
    #endregion Methods
    
    #region Properties
    #region Type Internal


		/// <summary>
		/// Changing the hint only repaints. The child shows the new hint the next time Text is
		/// assigned or the child loses focus with an empty value.
		/// </summary>
		[Category("Appearance")]
    [Description("Gets or sets the hint text when control does not have focus and no text.")]
    public string HintText
    {
      get 
      {
        return m_HintText;
      }
      set
      {        
        m_HintText = value;
        this.Invalidate();
      }
    }

    [Description("Gets or sets the hint text color when control does not have focus and no text.")]
    [Category("Appearance")]
    public Color HintColor
    {
      get 
      {
        return m_HintColor;
      }
      set
      {        
        m_HintColor = value;
        this.Invalidate();
      }
    }
    /// <summary>
    /// Follows the designer's ShouldSerialize convention: the color is written to code only when it
    /// differs from the DarkGray the field starts with.
    /// </summary>
    private bool ShouldSerializeHintColor() { return m_HintColor != Color.DarkGray; }

		private EditBoxStyle m_Style;
		[Category("Appearance")]
    [Description("Gets or sets the style of the control.")]
    public EditBoxStyle Style
		{
			get
			{
				// The constructor always assigns this, and the painters and RecalcLayout read it
				// without a null check.
				return m_Style;
			}
			set
			{
				// Moves the StyleChanged subscription from the old object to the new one. Removing
				// a new delegate for the same method and target matches the one added earlier.
				if(m_Style != null)
				{
					m_Style.StyleChanged -= new EventHandler(OnStyleChanged);
				}
				m_Style = value;
				if(m_Style != null)
				{
					m_Style.StyleChanged += new EventHandler(OnStyleChanged);
				}
				// A new style object may carry a different theme, font or colors, so layout and
				// painting are redone at once.
				this.RecalcLayout();
				this.Invalidate();
			}
		}

    
    [Category("Appearance")]
    [Description("Gets or sets the width of the caret in editor.")]
    [DefaultValue(1)]
    public int  CaretWidth  
    {
      get
      {
        // Reads the child's value, so it reflects whatever the child currently holds, including
        // values copied by CreateTextBox.
        return m_TextBox.CaretWidth;
      }
      set
      {
        m_TextBox.CaretWidth = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Appearance")]
    [Description("Gets or sets the color of the caret in editor.")]
    [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
    public Color  CaretColor  
    {
      get
      {
        return m_TextBox.CaretColor ;
      }
      set
      {
        m_TextBox.CaretColor = value;
        m_TextBox.Invalidate();
      }
    }
    /// <summary>
    /// Written by the designer only when the caret color differs from Black.
    /// </summary>
    private bool ShouldSerializeCaretColor() { return m_TextBox.CaretColor != Color.Black; }


    [Category("Appearance")]
    [Description("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]
    public Cursor Cursor
    {
      get 
      {
        return m_TextBox.Cursor;
      }
      set
      {
        base.Cursor = value;
        m_TextBox.Cursor = value;
        m_TextBox.Invalidate();
      }
    }
    /// <summary>
    /// The constructor sets IBeam, so only other cursors are written to designer code.
    /// </summary>
    private bool ShouldSerializeCursor() { return this.Cursor != Cursors.IBeam ; } 

    /// <summary>
    /// Hidden from serialization because the same content is already carried by Text.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("Appearance")]
    [Description("Gets or sets the lines of text in a text box control.")]
    public string[] Lines
    {
      get 
      {
        return m_TextBox.Lines ;
      }
      set
      {
        m_TextBox.Lines = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Appearance")]
    [Description("Gets or sets which scroll bars should appear in a multiline control.")]
    [DefaultValue(ScrollBars.None)]
    public ScrollBars ScrollBars
    {
      get 
      {
        return m_TextBox.ScrollBars;
      }
      set
      {
        m_TextBox.ScrollBars = value;
        // Runs the full style pass so that RecalcLayout narrows the child when a vertical bar
        // meets a visible right mark.
        OnStyleChanged(this , EventArgs.Empty);
        m_TextBox.Invalidate();
      }
    }

    [Category("Appearance")]
    [Description("Gets or sets how text is aligned in a control.")]
    [DefaultValue(HorizontalAlignment.Left)]
    public HorizontalAlignment TextAlign
    {
      get 
      {
        return m_TextBox.TextAlign;
      }
      set
      {
        // The value is set on the current child first so that CreateTextBox copies it to the
        // replacement.
        m_TextBox.TextAlign = value;
        CreateTextBox();
        // The replacement starts at full size at (0,0), so the layout has to inset it again.
        RecalcLayout(true);
	      m_TextBox.Font= this.Style.Font;
        // The replacement is created visible, so in the designer it is hidden again and drawn by
        // OnPaintBackground.
        if (this.DesignMode)DisableControls();
      }
    }

    [RefreshProperties(RefreshProperties.Repaint)]
    [Category("Behavior")]
    [Description("Gets or sets a value indicating whether this is a multiline text box control.")]
    [DefaultValue(false)]
    public bool Multiline
    {
      get 
      {
        return m_TextBox.Multiline ;
      }
      set
      {
        m_TextBox.Multiline = value;
        // The parameterless layout applies the child-plus-7 height rule only in single-line mode,
        // so a multiline box keeps the height it is given.
        RecalcLayout();
        m_TextBox.Invalidate();
      }
    }


    [Category("Behavior")]
    [Description("Gets or sets a value indicating whether pressing ENTER in a multiline control creates a new line of text in the control or activates the default button for the form.")]
    [DefaultValue(false)]
    public bool AcceptsReturn
    {
      get 
      {
        return m_TextBox.AcceptsReturn ;
      }
      set
      {
        m_TextBox.AcceptsReturn = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Behavior")]
    [Description("Gets or sets a value indicating whether pressing the TAB key in a multiline text box control types a TAB character in the control instead of moving the focus to the next control in the tab order.")]
    [DefaultValue(false)]
    public bool AcceptsTab
    {
      get 
      {
        return m_TextBox.AcceptsTab ;
      }
      set
      {
        m_TextBox.AcceptsTab = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Behavior")]
    [Description("Gets or sets a value indicating whether the control can respond to user interaction.")]
    [DefaultValue(true)]
    public bool Enabled
    {
      get 
      {
        return base.Enabled;
      }
      set
      {
        m_TextBox.Enabled = value;
        base.Enabled = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Behavior")]
    [Description("Gets or sets a value indicating whether the selected text in the text box control remains highlighted when the control loses focus.")]
    [DefaultValue(true)]
    public bool HideSelection
    {
      get 
      {
        return m_TextBox.HideSelection ;
      }
      set
      {
        m_TextBox.HideSelection = value;
        m_TextBox.Invalidate();
      }
    }
    
    [Category("Behavior")]
    [Description("Gets or sets whether the control modifies the case of characters as they are typed.")]
    [DefaultValue(CharacterCasing.Normal)]
    public CharacterCasing CharacterCasing
    {
      get 
      {
        return m_TextBox.CharacterCasing ;
      }
      set
      {
        m_TextBox.CharacterCasing = value;
        m_TextBox.Invalidate();
        this.Invalidate();
      }
    }

    [Category("Behavior")]
    [Description("Gets or sets the Input Method Editor (IME) mode of the control.")]
    public ImeMode ImeMode
    {
      get 
      {
        return m_TextBox.ImeMode ;
      }
      set
      {
        m_TextBox.ImeMode = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Behavior")]
    [Description("Gets or sets the maximum number of characters the user can type or paste into the text box control.")]
    [DefaultValue(32767)]
    public int MaxLength
    {
      get 
      {
        return m_TextBox.MaxLength ;
      }
      set
      {
        m_TextBox.MaxLength = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Behavior")]
    [Description("Gets or sets the character used to mask characters of a password in a single-line control.")]
    [DefaultValue('\x00')]
    public char PasswordChar
    {
      get 
      {
        return m_TextBox.PasswordChar;
      }
      set
      {
        m_TextBox.PasswordChar = value;
        m_TextBox.Invalidate();
      }
    }


    [Category("Behavior")]
    [Description("Gets or sets a value indicating whether text in the text box is read-only.")]
    [DefaultValue(false)]
    public bool ReadOnly
    {
      get 
      {
        return m_TextBox.ReadOnly;
      }
      set
      {
        m_TextBox.ReadOnly = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Behavior")]
    [DefaultValue(true)]
    [Description("Indicates whether a multiline text box control automatically wraps words to the beginning of the next line when necessary.")]
    public bool WordWrap
    {
      get 
      {
        return m_TextBox.WordWrap;
      }
      set
      {
        m_TextBox.WordWrap = value;
        
        // Rebuilds the child in the same way as TextAlign, carrying the new WordWrap and every
        // other setting over to the replacement.
        CreateTextBox();
        RecalcLayout(true);

        m_TextBox.Invalidate();
        // As with TextAlign, the designer keeps the new child hidden and paints the text itself.
        if (this.DesignMode) DisableControls();
        this.Invalidate();
      }
    }

    [Category("Masked Edit")]
    [DefaultValue('_')]
    [RefreshProperties(RefreshProperties.All)]
    [Description("Gets or sets the Input Char default is '_'")]
    public char MaskInputChar
    {
      get 
      {
        // The placeholder character the child shows in empty mask positions.
        return m_TextBox.InputChar;
      }
      set
      {
        m_TextBox.InputChar = value;
        m_TextBox.Invalidate();
      }
    }

    [Description("Gets or sets the Mask. InputMask Char definition:0-digit required, 9-digit optional, L-lower case letter (a-z) required, l-lower case letter optional, U-upper case letter (A-Z) required, u-upper case letter optional, A-any case letter required, a-any case letter optional, D-letter or digit required, d-letter or digit optional, C-any char including punctuation, \\-escape char Used for literal mask chars ex: \\0 for literal 0 in mask")]
    [Category("Masked Edit")]
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue("")]
    public string Mask
    {
      get 
      {
        return m_TextBox.InputMask;
      }
      set
      {
        // The mask is interpreted by the child. Mask characters are listed in the description
        // above.
        m_TextBox.InputMask = value;
        m_TextBox.Invalidate();
      }
    }

    [Category("Masked Edit")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsValid
    {
      get
      {
        // The child decides whether the entered text satisfies the mask.
        return m_TextBox.IsValid ;
      }
    }

    [Category("Masked Edit")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Value
    {
      get
      {
        // Taken from the child's Value rather than from Text.
        return m_TextBox.Value;
      }
    }

    [Category("Behavior")]
    [Description("Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.")]
    [DefaultValue(true)]
    public bool TabStop
    {
      get 
      {
        return base.TabStop ;
      }
      set
      {
        // Both the control and the child get the value, so the control and the child agree on
        // whether Tab stops here.
        base.TabStop = value;
        m_TextBox.TabStop = value;

      }
    }

    [Category("Appearance")]
    [Description("Gets or sets the text of the control.")]
    public override string Text
    {
      get
      {
        // Returns the real text, not the child's display, so while the hint shows this is still
        // the empty string.
        return m_Text;
      }
      set
      {        
        // The setter does not call base.Text. TextChanged is raised from the child's TextChanged
        // handler once the child's text actually changes.
        m_Text = value;
        
        // An empty value on an unfocused child shows the hint in HintColor. When the child has
        // focus it shows an empty box instead, so typing does not start after the hint text.
        if (m_Text == string.Empty && !m_TextBox.Focused)
        {
          m_TextBox.Text = m_HintText ; 
          m_TextBox.ForeColor = m_HintColor ; 
        }
        else
        {        
          m_TextBox.Text = m_Text;
          // Real text is shown in the box's own ForeColor.
          m_TextBox.ForeColor = m_Style.ForeColor ; 
        }
      }
    }

		private Mark m_LeftMark = new Mark();
    [Category("Appearance")]
    [Description("Gets or sets the left mark object for the control.")]
    public Mark LeftMark
		{
			get
			{
				return m_LeftMark;
			}
			// Only the Invalidate subscription moves to the new mark. No layout or repaint happens
			// until that mark raises Invalidate.
			set
			{
				if(m_LeftMark != null)
				{
					m_LeftMark.Invalidate -= new EventHandler(OnStyleChanged);
				}
				m_LeftMark = value;
				if(m_LeftMark != null)
				{
					m_LeftMark.Invalidate += new EventHandler(OnStyleChanged);
				}
			}
		}
		
		private Mark m_RightMark = new Mark();
		[Category("Appearance")]
    [Description("Gets or sets the right mark object for the control.")]
    public Mark RightMark
		{
			get
			{
				return m_RightMark;
			}
			set
			{
				if(m_RightMark != null)
				{
					m_RightMark.Invalidate -= new EventHandler(OnStyleChanged);
				}
				m_RightMark = value;
				if(m_RightMark != null)
				{
					m_RightMark.Invalidate += new EventHandler(OnStyleChanged);
				}
			}
		}

    [Browsable (false)]
    public override bool Focused
    {
      get
      { 
        // True when the child has focus, not only when this control itself does.
        return base.ContainsFocus ;
      }
    }


    [Category("Appearance")]
    [Description("Gets or sets the control label.")]
    public StickyLabel StickyLabel
    {
      get
      {
        return m_StickyLabel;
      }
      set
      {
        // Moves both subscriptions to the new caption object. The LabelControl handlers of the old
        // caption stay as they were.
        if (m_StickyLabel != null)
        {
          m_StickyLabel.Invalidate -= new EventHandler(OnStyleChanged);
          m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
        }
        m_StickyLabel = value;
        if (m_StickyLabel != null)
        {
          m_StickyLabel.Invalidate += new EventHandler(OnStyleChanged);
          m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);
        }
      }
    }
    private void ResetStickyLabel()
    {
      // Detaches the caption control before a new, empty caption object replaces the field
      // directly.
      m_StickyLabel.LabelControl = null ; 
      m_StickyLabel = new StickyLabel();
    } 
    public void ClearStickyHandlers()
    {
      // Removes every handler that connects this box with its caption object and caption control.
      // The caption control itself stays assigned.
      if (m_StickyLabel != null)
      {
        m_StickyLabel.Invalidate -= new EventHandler(OnStyleChanged);
        m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
        if (m_StickyLabel.LabelControl != null)
        {
          this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
          this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
          this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
          this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
        }
      }
    }
    //-----------------------------------------
    //StickyLabel
    //-----------------------------------------
    //Update label control properties and location

    //used to prevent LocationChanged & SizeChanged recursion
    private bool m_CanUpdateLabelControl = true ; 
    public void UpdateLabelControl()
    {
      // The guard is clear on entry unless this call started inside a caption update, such as the
      // size and location changes made further down.
      if (m_CanUpdateLabelControl == false) return;

      try
      {
        // Nothing happens without a caption control, or before EndInit or Initialized has run.
        if (this.StickyLabel.LabelControl == null || m_Initialized == false) return;
        m_CanUpdateLabelControl = false;

        // Detached so that the moves and resizes below do not come back through the caption's
        // handlers.
        this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
        this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
        this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;

        int hostSize =0 ;
        int hostHeight = 0 ; 
        int border = 0 ; 
        // A caption with a border gets 2 pixels of margin around the box on every covered side.
        if (this.StickyLabel.Border) border = 2 ; 
        
        //set all properties individually as this process does not trigger parent paint
        if (StickyLabel.LabelControl is Label)
        {
          Label currentLabel = (Label) StickyLabel.LabelControl  ; 
          // AutoSize must be off, otherwise the label would resize itself and undo the bounds set
          // below.
          currentLabel.AutoSize = false ; 
          currentLabel.SetTextAlign(this.StickyLabel.Alignment);
          // The box fills the center, so a centered caption is moved to the left.
          if(currentLabel.TextAlign==ContentAlignment.MiddleCenter)currentLabel.SetTextAlign(ContentAlignment.MiddleLeft); 

          Graphics g = Graphics.FromHwnd(currentLabel.Handle);
          SizeF size = g.MeasureString(currentLabel.Text , currentLabel.Style.Font   );
            
          Region notUsed;
          Point measure = ObriRex.EntrySet.Common.RuntimeEngine.MeasureDisplayString ( g, currentLabel.Text , currentLabel.Style.Font ,  (int)size.Width + 20 , (int)size.Height + 20  , out notUsed  );
          // hostSize is the width reserved for the caption text beside the box. A measured string
          // width of 40 gives 42.
          hostSize = measure.X + 2 ; // OffsetX minimum is 2
          hostHeight = (int) size.Height + 1; //No OffsetY for sticky labels
          g.Dispose();
        }
        else if (StickyLabel.LabelControl is RichLabel)
        {
          RichLabel currentLabel = (RichLabel) StickyLabel.LabelControl  ; 

          //set label aligment based on sticky label control alignment
          #region Labels Align Adjustments
          if (this.StickyLabel.Alignment   == ContentAlignment.BottomCenter)
          {
            // A rich caption has no single text alignment, so the caption alignment is turned into
            // paragraph alignments: Bottom alignments become vertical center, Middle becomes
            // middle and Top becomes top.
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
            currentLabel.Style.SetParagraphAlignment ( ParagraphAlignment.Center);
          }
          else if (this.StickyLabel.Alignment == ContentAlignment.BottomLeft)
          {
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
            currentLabel.Style.SetParagraphAlignment ( ParagraphAlignment.Left);
          }
          else if (this.StickyLabel.Alignment  == ContentAlignment.BottomRight)
          {
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
            currentLabel.Style.SetParagraphAlignment ( ParagraphAlignment.Right);
          }
          else if (this.StickyLabel.Alignment  == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment  == ContentAlignment.MiddleCenter)
          {
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Middle);
            currentLabel.Style.SetParagraphAlignment ( ParagraphAlignment.Left);
          }
          else if (this.StickyLabel.Alignment  == ContentAlignment.MiddleRight)
          {
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Middle);
            currentLabel.Style.SetParagraphAlignment ( ParagraphAlignment.Right);
          }
          else if (this.StickyLabel.Alignment  == ContentAlignment.TopCenter)
          {
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
            currentLabel.Style.SetParagraphAlignment ( ParagraphAlignment.Center);
          }
          else if (this.StickyLabel.Alignment  == ContentAlignment.TopLeft )
          {
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
            currentLabel.Style.SetParagraphAlignment( ParagraphAlignment.Left);
          }
          else if (this.StickyLabel.Alignment  == ContentAlignment.TopRight)
          {
            currentLabel.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
            currentLabel.Style.SetParagraphAlignment ( ParagraphAlignment.Right);
          }
          #endregion Labels Align Adjustments
          Graphics g = Graphics.FromHwnd(currentLabel.Handle);
          // Measured without formatting, so the width reserved follows the plain characters.
          SizeF size = g.MeasureString(currentLabel.TextUnformatted , currentLabel.Style.Font );  
          Region labelRegion;
          Point measure = ObriRex.EntrySet.Common.RuntimeEngine.MeasureDisplayString ( g,currentLabel.TextUnformatted , currentLabel.Style.Font  ,  (int)size.Width + 20 ,  (int)size.Height + 20 , out labelRegion );
          hostSize = measure.X + 2 ; // OffsetX minimum is 2 
          hostHeight = (int)size.Height + 1 ; // No OffsetY in sticky labels 
          g.Dispose();
        }
        
        // AutoSize wraps the caption tightly around the box plus the measured text.
        if (this.StickyLabel.AutoSize)
        {
          if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
          {
            // The caption spans from the text on the left to the box's right edge plus the border.
            // For a box at Left 100, Top 50, 120 by 27 with hostSize 42 and border 2, this gives
            // Left 56, Top 48, Width 166, Height 31.
            this.StickyLabel.LabelControl.Left = this.Left - hostSize - 2 ; 
            this.StickyLabel.LabelControl.Top = this.Top - border;
            this.StickyLabel.LabelControl.Width = this.Width + hostSize + 2 * border;   
            this.StickyLabel.LabelControl.Height = this.Height + 2 * border;
          }
          else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
          {
            this.StickyLabel.LabelControl.Left = this.Left - border;
            this.StickyLabel.LabelControl.Top = this.Top - border;
            // The caption starts at the box's left edge minus the border and extends past its
            // right edge by the text width. With Right 220, caption Left 98, border 2 and hostSize
            // 42, the width is 168.
            this.StickyLabel.LabelControl.Width = this.Right - this.StickyLabel.LabelControl.Left   + 2 + border + hostSize ;   
            this.StickyLabel.LabelControl.Height = this.Height + 2 * border;
          }
          else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter || this.StickyLabel.Alignment == ContentAlignment.TopLeft || this.StickyLabel.Alignment == ContentAlignment.TopRight)
          {
            this.StickyLabel.LabelControl.Left = this.Left - border;
            // The caption rises above the box by the text height plus 4. With Top 50 and
            // hostHeight 16, it starts at 30 and is 27 + 3 + 4 + 16 = 50 high.
            this.StickyLabel.LabelControl.Top = this.Top - 2 - hostHeight - 2 ; 
            this.StickyLabel.LabelControl.Width = this.Width + 2 * border;   
            this.StickyLabel.LabelControl.Height = this.Height + 3 + 2 *border + hostHeight  ; //1 extra for the paint needs of the host control
          }
          else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter || this.StickyLabel.Alignment == ContentAlignment.BottomLeft || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
          {
            this.StickyLabel.LabelControl.Left = this.Left - border;
            this.StickyLabel.LabelControl.Top = this.Top - border;
            this.StickyLabel.LabelControl.Width = this.Width + 2 * border;   
            // The caption starts at the box's top and extends the text height below it.
            this.StickyLabel.LabelControl.Height = this.Height + 2 *  border +hostHeight;
          }
        }
        else
        {
          // Without AutoSize, StickyLabel.Size is a fixed strip. For MiddleLeft with Size 60,
          // border 0 and a box at Left 100 that is 120 wide, the caption is 180 wide from Left 40.
          if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
          {
            this.StickyLabel.LabelControl.Width = this.StickyLabel.Size + this.Width + 2 * border  ; 
            this.StickyLabel.LabelControl.Left = this.Left - border - this.StickyLabel.Size;
            this.StickyLabel.LabelControl.Top = this.Top - border;
            this.StickyLabel.LabelControl.Height = this.Height + 2 * border;
            if (StickyLabel.LabelControl is Label)
            {
              // Triangle and parallelogram caption shapes get one extra pixel of height.
              if ( (((Label)StickyLabel.LabelControl).Style.Shape == Shape.Triangle || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.Parallelogram ) )
                this.StickyLabel.LabelControl.Height += 1 ;
            }
            else if (StickyLabel.LabelControl is RichLabel)
            {
              if ( (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Triangle || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Parallelogram ) )
                this.StickyLabel.LabelControl.Height += 1 ;
            }
          }
          else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
          {
            this.StickyLabel.LabelControl.Width = this.StickyLabel.Size + this.Width + 2 * border  ; 
            this.StickyLabel.LabelControl.Left = this.Left - border;
            this.StickyLabel.LabelControl.Top = this.Top - border;
            this.StickyLabel.LabelControl.Height = this.Height + 2 * border;
            if (StickyLabel.LabelControl is Label)
            {
              if ( (((Label)StickyLabel.LabelControl).Style.Shape == Shape.Triangle || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.Parallelogram ) )
                this.StickyLabel.LabelControl.Height += 1 ;
            }
            else if (StickyLabel.LabelControl is RichLabel)
            {
              if ( (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Triangle || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Parallelogram ) )
                this.StickyLabel.LabelControl.Height += 1 ;
            }
          }
          else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter || this.StickyLabel.Alignment == ContentAlignment.TopLeft || this.StickyLabel.Alignment == ContentAlignment.TopRight)
          {
            // For Top and Bottom, the fixed strip adds to the height, and the rectangle and
            // right-triangle shapes are trimmed by one pixel.
            this.StickyLabel.LabelControl.Left = this.Left - border;
            this.StickyLabel.LabelControl.Height = this.StickyLabel.Size + this.Height + 2 * border  ; 
            this.StickyLabel.LabelControl.Top = this.Top - border - this.StickyLabel.Size;
            this.StickyLabel.LabelControl.Width = this.Width + 2 * border;
            if (StickyLabel.LabelControl is Label)
            {
              if ( (((Label)StickyLabel.LabelControl).Style.Shape == Shape.RightTriangle || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle  ) )
                 this.StickyLabel.LabelControl.Width -= 1 ;
            }
            else if (StickyLabel.LabelControl is RichLabel)
            {
              if ( (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RightTriangle || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle  ) )
                this.StickyLabel.LabelControl.Height -= 1 ;
            }

          }
          else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter || this.StickyLabel.Alignment == ContentAlignment.BottomLeft || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
          {
            this.StickyLabel.LabelControl.Left = this.Left - border;
            this.StickyLabel.LabelControl.Height = this.StickyLabel.Size + this.Height + 2 * border  ; 
            this.StickyLabel.LabelControl.Top = this.Top - border + 1;
            this.StickyLabel.LabelControl.Width = this.Width + 2 * border;
            if (StickyLabel.LabelControl is Label)
            {
              if ( (((Label)StickyLabel.LabelControl).Style.Shape == Shape.RightTriangle || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle  ) )
                this.StickyLabel.LabelControl.Width -= 1 ;
            }
            else if (StickyLabel.LabelControl is RichLabel)
            {
              if ( (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RightTriangle || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle  ) )
                this.StickyLabel.LabelControl.Height -= 1 ;
            }
          }
        }

        if (this.Parent != null )
        {
          // The caption has to share the box's container for the shared coordinates above to line
          // up.
          this.StickyLabel.LabelControl.Parent = this.Parent ;
        }

        //Ensure that client UI is on top
        this.BringToFront();//UI control outmost

        // Detaching all four handlers before adding them again leaves exactly one subscription of
        // each, however often this method runs.
        this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
        this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
        this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
        this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
        
        this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
        this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
        this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
        this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
        
        m_CanUpdateLabelControl  = true ; 
      }
      catch
      {
        // Any failure while measuring or positioning drops the caption control rather than letting
        // the exception out of a layout or event path.
        this.StickyLabel.LabelControl = null;
      }
      finally 
      {
        // The guard is reset on every exit, including the early return and the failure case.
        m_CanUpdateLabelControl  = true ; 
      }
    }

    /// <summary>
    /// Event handler for client updates in Label control
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LabelControl_SizeChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Event handler for client updates in Label control
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LabelControl_ParentChanged(object sender, EventArgs e)
    { 
      // A caption taken out of its container does not take the box with it.
      if (((Control) sender).Parent == null )return;
      // Follows the caption into its new container, then puts the box back in place inside it.
      this.Parent = ((Control) sender).Parent;
      LabelControl_LocationChanged(sender , e);
    }

    /// <summary>
    /// Event handler for text updates in Label control
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LabelControl_TextChanged(object sender, EventArgs e)
    {
      // A new caption text changes the measured width and height, so the caption is laid out
      // again.
      UpdateLabelControl();
    }

    /// <summary>
    /// Revert position change from label control to host
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LabelControl_LocationChanged(object sender, EventArgs e)
    {
      Point p = ((Control) sender).Location;
      Size s = ((Control) sender).Size;
      
      // Ignores the event while no caption is attached or while UpdateLabelControl is itself
      // moving the caption.
      if (this.StickyLabel.LabelControl == null)return;
      if (m_CanUpdateLabelControl == false) return;
      // Set so that the box's own LocationChanged, raised by the moves below, does not start a
      // caption update that would move the caption back.
      m_CanUpdateLabelControl  = false;

      int border =0;
      if (this.StickyLabel.Border) border = 2 ; 

      if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft  || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
      {
        // The inverse of the AutoSize layout: the box sits at the caption's right edge minus the
        // border. A caption at 56 that is 166 wide, border 2 and box Width 120 put the box back at
        // Left 100.
        this.Left =  p.X + s.Width - border - this.Width;
        this.Top = p.Y + border;
      }
      else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
      {
        this.Left =  p.X + border;
        this.Top = p.Y + border;
      }
      else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter || this.StickyLabel.Alignment == ContentAlignment.TopLeft || this.StickyLabel.Alignment == ContentAlignment.TopRight)
      {
        this.Left =  p.X + border;
        // For Top alignments the box sits at the caption's bottom. A caption at 30 that is 50 high
        // with border 2 and box Height 27 give Top 30 + 50 - 4 - 27 + 1 = 50.
        this.Top = p.Y + s.Height - 2 * border - this.Height + 1;
      }
      else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter || this.StickyLabel.Alignment == ContentAlignment.BottomLeft || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
      {
        this.Left =  p.X + border;
        this.Top = p.Y + border;
      }

      m_CanUpdateLabelControl  = true ; 

      // Keeps the box above the caption that surrounds it, so the caption does not cover the box.
      this.BringToFront();//UI control always on top

    }

    #endregion Type Internal
		
    #region Property Overrides
    /// <summary>
    /// Hidden because Style supplies the colors and font. RecalcLayout overwrites Font and
    /// ForeColor from Style on every pass.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

    public override Color BackColor
    {
      get { return base.BackColor; }
      set { base.BackColor = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Image BackgroundImage
    {
      get { return base.BackgroundImage; }
      set { base.BackgroundImage = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color ForeColor
    {
      get { return base.ForeColor; }
      set { base.ForeColor = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Font Font
    {
      get { return base.Font; }
      set { base.Font = value; }
    }

    public void BeginInit()
    {
      // Stops caption layout while the designer is still assigning properties.
      m_Initialized = false;
    }
    /// <summary>
    /// Called when the designer has finished loading. The stored caption control is registered, the
    /// handlers are wired again, and only then is m_Initialized set, which allows the first caption
    /// layout.
    /// </summary>
    /// <summary>
    /// The bottom of the text, where the designer puts the baseline snap line.
    /// </summary>
    internal int BaseLine
    {
      // In this control's client coordinates, this is the child's Top plus its Height.
      get { return m_TextBox.Bottom; }
    }

    /// <summary>
    /// Marks the box as loaded, as the designer does while it paints.
    /// </summary>
    internal void Initialized()
    {
      // Sets the flag without the handler wiring and caption registration that EndInit performs.
      m_Initialized = true;
    }

    public void EndInit()
    {
      // The child is initialized before the back color is set from Style.
      m_TextBox.Init();
      m_TextBox.BackColor = Style.BackColor ; 
      
      if (m_StickyLabel != null)
      {
        // Each pair removes before it adds, so repeated calls leave a single subscription of each
        // handler.
        m_StickyLabel.Invalidate -= new EventHandler(OnStyleChanged);
        m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
        m_StickyLabel.Invalidate+=new EventHandler(OnStyleChanged);
        m_StickyLabel.LabelControlSet+=new EventHandler(OnLabelControlSet);
        if (m_StickyLabel.LabelControl != null)
        {
          // Records this box as the holder of the caption control that the designer loaded, so
          // that OnLabelControlSet on another box can find it.
          StickyLabelManager.Instance.AddLabel (m_StickyLabel.LabelControl , this);
          this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
          this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
          this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
          this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
          this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
          this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
          this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
          this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
        }
      }
      this.Invalidate();
      // The flag is set only after the wiring, so the UpdateLabelControl below is the first pass
      // that really places the caption.
      m_Initialized = true;
      m_TextBox.Init();
      UpdateLabelControl();
    }

    #endregion Property Overrides
    #endregion Properties   

		#region Handle Internal Mouse Events Indepentently from TextBox Control
		protected override void OnMouseDown(MouseEventArgs e)
		{
      // A click in the designer brings the live child back in place of the painted text.
      EnableControls();
			base.OnMouseDown (e);
      // Focus goes to the child, because the child does the editing.
      m_TextBox.Focus();
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			// Any mark still marked as hovered gets its leave event before the flag is cleared.
			if(m_LeftMarkMouseOver) OnLeftMarkMouseLeave(EventArgs.Empty);
			m_LeftMarkMouseOver = false;

			if(m_RightMarkMouseOver) OnRightMarkMouseLeave(EventArgs.Empty);
			m_RightMarkMouseOver = false;

			
			//Get the mouse location (in global screen coordinates)
			Point screenpoint = System.Windows.Forms.Cursor.Position;
			//Create the bounding rectangle for the edit box's new location
			Rectangle ebnew = new Rectangle(this.Parent.PointToScreen(this.Location) , this.Size );
			//Check the mouse isn't inside the bounds
			//DO NOT CALL BASE CLASS as it clears hot track unless mouse exits form entirely!!
			if(ebnew.Contains(screenpoint) ) return;

			base.OnMouseLeave (e);

		}	
		/// <summary>
		/// The shared handler for changes to Style, the marks, the caption and ScrollBars.
		/// </summary>
		private void OnStyleChanged(object sender, EventArgs e)
		{
			this.RecalcLayout();
			this.Font = this.Style.Font;
      m_TextBox.Font = this.Style.Font;
      Color colorToUse = this.Style.ForeColor ;
      // The normal text color follows the same highlight rule as painting.
      if( this.FormManagerStyle != null && this.m_ControlHighlight == false) colorToUse = this.FormManagerStyle.ForeColor;
        
      // There are three cases. The hint unfocused gets HintColor, real text gets the normal color,
      // and the hint while focused also gets the normal color. Each case writes ForeColor only
      // when it differs.
      if( m_TextBox.Text == m_HintText && !this.Focused && m_TextBox.ForeColor != m_HintColor ) 
      {
        m_TextBox.ForeColor = m_HintColor ; 
      }
      else if (m_TextBox.Text != m_HintText  )
      {
        if(m_TextBox.ForeColor != colorToUse) 
        {
          m_TextBox.ForeColor = colorToUse ; 
        }
      }
      else if (m_TextBox.Text == m_HintText  && this.Focused  && m_TextBox.ForeColor != colorToUse)
      {
        m_TextBox.ForeColor = colorToUse ; 
      }

      // Style changes can change the box size, so the caption is laid out again.
      UpdateLabelControl();
      this.Invalidate();

		}

    
    private void OnLabelControlSet(object sender, EventArgs e)
    {
      // A caption control belongs to one box at a time. The box that held it before, if any, has
      // it cleared, for the five host types tested here.
      Control currentLabelHolder =
        ObriRex.EntrySet.Controls.StickyLabelManager.Instance.GetHolder(((StickyLabel) sender).LabelControl );
      if (currentLabelHolder  != null )
      {
        if (currentLabelHolder is EditBox)
        {
          ((EditBox) currentLabelHolder ).StickyLabel.LabelControl = null ; 
        }
        else if (currentLabelHolder is ComboBox)
        {
          ((ComboBox) currentLabelHolder ).StickyLabel.LabelControl = null ; 
        }
        else if (currentLabelHolder is RichEditBox)
        {
          ((RichEditBox) currentLabelHolder ).StickyLabel.LabelControl = null ; 
        }
        else if (currentLabelHolder is RichComboBox)
        {
          ((RichComboBox) currentLabelHolder ).StickyLabel.LabelControl = null ; 
        }
        else if (currentLabelHolder is DatePicker)
        {
          ((DatePicker) currentLabelHolder ).StickyLabel.LabelControl = null ; 
        }
      }
      // Registers this box as the new holder, then wires the caption handlers with the same
      // remove-then-add pairs used elsewhere.
      ObriRex.EntrySet.Controls.StickyLabelManager.Instance.AddLabel(((StickyLabel) sender).LabelControl  , this) ; 
      this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
      this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
      this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
      this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
      this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
      this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
      this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
      this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
    }


		#endregion 
		#region Handle External Mouse Events
    [Category("Left Mark")]
    public event CancelEventHandler LeftMarkMouseEnter;
    //Add mouse capture/release
    protected virtual void OnLeftMarkMouseEnter(CancelEventArgs e)
    {
      // Subscribers run first and can set Cancel to stop the tooltip.
      if ( LeftMarkMouseEnter != null )LeftMarkMouseEnter(this , e);
			// No tooltip is shown for an empty or null tooltip text, when cancelled, or while an
			// earlier window is still visible. Otherwise a new window is created each time.
			if(m_LeftMark.Tooltip == string.Empty || m_LeftMark.Tooltip == null)return;
			if(e.Cancel == true) return;
			if(m_TooltipWndLeft != null)
			{
				if(m_TooltipWndLeft.Visible == true)return;
			}
			m_TooltipWndLeft = new TooltipWnd ();
			if(m_LeftMark.Style.Alignment == MarkAlignment.Top)
			{
				//if position on top or bottom, tooltip shows where mouse is
				Point p = this.Parent.PointToScreen (this.Location);
				// A Top mark puts the tooltip above the box by the font height plus 8. Middle uses
				// the mouse height minus the font height plus 12, and Bottom puts it 2 pixels
				// below the box.
				m_TooltipWndLeft.Show(p.X , p.Y - this.Style.Font.Height - 8,  m_LeftMark.Style.TooltipForeColor , m_LeftMark.Style.TooltipBackColor , m_LeftMark.Style.TooltipBorderColor , this.Style.Font, m_LeftMark.Tooltip , 5000 );
			}
			else if(m_LeftMark.Style.Alignment == MarkAlignment.Middle)
			{
				//if position on top or bottom, tooltip shows where mouse is
				Point screenPos = this.PointToScreen (m_MousePos);
				Point p = this.Parent.PointToScreen (this.Location);
				m_TooltipWndLeft.Show(p.X , screenPos.Y - this.Style.Font.Height - 12,  m_LeftMark.Style.TooltipForeColor , m_LeftMark.Style.TooltipBackColor , m_LeftMark.Style.TooltipBorderColor , this.Style.Font, m_LeftMark.Tooltip , 5000);
			}
			else if(m_LeftMark.Style.Alignment == MarkAlignment.Bottom)
			{
				//if position on top or bottom, tooltip shows where mouse isx
				Point p = this.Parent.PointToScreen (this.Location);
				m_TooltipWndLeft.Show(p.X , p.Y + this.Height + 2 , m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor , m_LeftMark.Style.TooltipBorderColor , this.Style.Font, m_LeftMark.Tooltip , 5000 );
			}

    }

    [Category("Left Mark")]
    public event MouseEventHandler LeftMarkMouseMove;
    protected virtual void OnLeftMarkMouseMove(MouseEventArgs e)
    {
      if ( LeftMarkMouseMove != null )LeftMarkMouseMove(this , e);
    }
    
    [Category("Left Mark")]
    public event EventHandler LeftMarkMouseLeave;
    protected virtual void OnLeftMarkMouseLeave(EventArgs e)
    {
      if ( LeftMarkMouseLeave != null )LeftMarkMouseLeave(this , e);
    }

    
    [Category("Right Mark")]
    public event CancelEventHandler RightMarkMouseEnter;
    protected virtual void OnRightMarkMouseEnter(CancelEventArgs e)
    {
      // The same sequence as for the left mark, with the window placed at the box's right edge
      // instead of its left.
      if ( RightMarkMouseEnter != null )RightMarkMouseEnter(this , e);
			if(m_RightMark.Tooltip == string.Empty || m_RightMark.Tooltip == null)return;
			if(e.Cancel == true) return;
			if(m_TooltipWndRight != null)
			{
				if(m_TooltipWndRight.Visible == true)return;
			}
			m_TooltipWndRight = new TooltipWnd ();
			if(m_RightMark.Style.Alignment == MarkAlignment.Top)
			{
				//if position on top or bottom, tooltip shows where mouse is
				Point p = this.Parent.PointToScreen (this.Location);
				m_TooltipWndRight.Show(p.X + this.Width, p.Y - this.Style.Font.Height - 8,  m_RightMark.Style.TooltipForeColor , m_RightMark.Style.TooltipBackColor  ,m_RightMark.Style.TooltipBorderColor , this.Style.Font, m_RightMark.Tooltip , 5000);
			}
			else if(m_RightMark.Style.Alignment == MarkAlignment.Middle)
			{
				//if position on top or bottom, tooltip shows where mouse is
				Point screenPos = this.PointToScreen (m_MousePos);
				Point p = this.Parent.PointToScreen (this.Location);
				m_TooltipWndRight.Show(p.X + this.Width , screenPos.Y - this.Style.Font.Height - 12,  m_RightMark.Style.TooltipForeColor , m_RightMark.Style.TooltipBackColor  , m_RightMark.Style.TooltipBorderColor , this.Style.Font, m_RightMark.Tooltip , 5000);
			}
			else if(m_RightMark.Style.Alignment == MarkAlignment.Bottom)
			{
				//if position on top or bottom, tooltip shows where mouse isx
				Point p = this.Parent.PointToScreen (this.Location);
				m_TooltipWndRight.Show(p.X + this.Width, p.Y + this.Height + 2 , m_RightMark.Style.TooltipForeColor , m_RightMark.Style.TooltipBackColor  , m_RightMark.Style.TooltipBorderColor , this.Style.Font, m_RightMark.Tooltip , 5000 );
			}
    }

    [Category("Right Mark")]
    public event MouseEventHandler RightMarkMouseMove;
    protected virtual void OnRightMarkMouseMove(MouseEventArgs e)
    {
      if ( RightMarkMouseMove != null )RightMarkMouseMove(this , e);
    }

    [Category("Right Mark")]
    public event EventHandler RightMarkMouseLeave;
    protected virtual void OnRightMarkMouseLeave(EventArgs e)
    {
      if ( RightMarkMouseLeave != null )RightMarkMouseLeave(this , e);
    }

		#endregion  Handle External Events
	
		#region Forward TextBox Events with Modification of Arguments

        #region ScreenTip and AutoComplete

        /// <summary>
        /// Runs from the timing callback: shows the tip when the hover is still pending and the
        /// tip is active, through Invoke so that the window is created on the UI thread.
        /// </summary>
        private void OnTooltipProc(TimingData sender, TimingEventArgs a)
        {
            // Reading and clearing the flag makes a tip appear at most once per hover, and not at
            // all when the mouse has already left.
            if (!m_MouseHover) return;
            m_MouseHover = false;
            if (!m_ScreenTip.Active) return;

            // A new tip object is built from the current ScreenTip settings on each hover that
            // completes.
            m_ToolTip = new ScreenTipCtrlImpl(m_ScreenTip, this);
            this.Invoke(new MethodInvoker(delegate { m_ToolTip.ShowUp(false, 3000); }));
        }

        [Category("Appearance")]
        [Description("Gets or sets the screen tip.")]
        public ScreenTip ScreenTip
        {
            get { return m_ScreenTip; }
            // Replacing the object takes effect on the next hover. A tip already shown keeps its
            // old settings.
            set { m_ScreenTip = value; }
        }

        [Category("Behavior")]
        [Description("Gets or sets how automatic completion works for the text box.")]
        [DefaultValue(AutoCompleteMode.None)]
        public AutoCompleteMode AutoCompleteMode
        {
            // Passed straight to the child. Completion happens inside the child.
            get { return m_TextBox.AutoCompleteMode; }
            set { m_TextBox.AutoCompleteMode = value; }
        }

        [Category("Behavior")]
        [Description("Gets or sets the source of the strings used for automatic completion.")]
        [DefaultValue(AutoCompleteSource.None)]
        public AutoCompleteSource AutoCompleteSource
        {
            get { return m_TextBox.AutoCompleteSource; }
            set { m_TextBox.AutoCompleteSource = value; }
        }

        #endregion

    #region Mouse Forwarding
    private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
    {
      // Goes through OnMouseDown, so the design-time re-enable and the focus handover also apply
      // to clicks on the child.
      this.OnMouseDown (e);
    }
    private void OnTextBoxMouseEnter(object sender, EventArgs e)
    {
       // Arms the hover timer only when tips are active and no hover is already pending.
       base.OnMouseEnter(EventArgs.Empty); //Must use event otherwise my custom cursor is not set
            if (!m_ScreenTip.Active || m_MouseHover) return;
            m_MouseHover = true;
            TimingData data = TimingManager.Instance.Data[m_Tooltip];
            // The timing entry is locked here and in the leave handler, as the timer callback runs
            // apart from these handlers.
            lock (data)
            {
                data.InitTiming(new TimingEventHandler(OnTooltipProc), 1300, 1299);
            }
    }
    private void OnTextBoxMouseHover(object sender, EventArgs e)
    {
      //Something keeps resetting the cursor so set it back using event methods
      m_TextBox.Cursor  = base.Cursor;

      this.OnMouseHover (e);
    }
    private void OnTextBoxMouseLeave(object sender, EventArgs e)
    {
            // Clearing the flag makes a timer callback already on its way return without showing
            // anything.
            m_MouseHover = false;
            TimingData data = TimingManager.Instance.Data[m_Tooltip];
            lock (data)
            {
                // Stops the pending timer and hides a tip that is already showing.
                data.FinishTiming(2001);
                if (m_ToolTip != null && m_ToolTip.ShownUp) m_ToolTip.HideUp();
            }
    }
    private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
    {
      // Calls the base handler directly. Mouse positions stay in the child's coordinates, which
      // are offset by the child's position inside this control.
      base.OnMouseMove (e);     
    }
    private void OnTextBoxMouseUp(object sender, MouseEventArgs e)
    {
      this.OnMouseUp (e);
    }
    private void OnTextBoxMouseWheel(object sender, MouseEventArgs e)
    {
      this.OnMouseWheel (e);
    }
    #endregion Mouse Forwarding

    #region Key Forwarding
    private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
    {
	        this.OnKeyDown (e);
    }
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Shift+Tab is handled here and moves focus backward from this control, wrapping around the
      // form's tab order.
      if (keyData == (Keys.Tab | Keys.Shift))
      {
        this.FindForm().SelectNextControl( this , false, true, true, true);
        return true;

      }

      return base.ProcessCmdKey (ref msg, keyData);
    }

    private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
    {
      this.OnKeyPress (e);
    }
    private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
    {
      this.OnKeyUp (e);
    }
    #endregion Key Forwarding


    #region Key Method Overrides
    protected override void OnGotFocus(EventArgs e)
    {
      // Does not call the base method: focus is handed to the child at once, and the child's
      // GotFocus handler raises this control's GotFocus.
      EnableControls();
      m_TextBox.Focus();
    }
    #endregion Key Method Overrides

    #region Key Delegates
    private void OnTextBoxGotFocus(object sender, EventArgs e)
    {
      // Raises GotFocus and LostFocus from the child's focus changes, so subscribers see focus
      // follow the editing child.
      base.OnGotFocus (e);
    }
    private void OnTextBoxLostFocus (object sender, EventArgs e)
    {
      base.OnLostFocus (e);
    }
    private void OnTextBoxDoubleClick(object sender, EventArgs e)
    {
      this.OnDoubleClick (e);
    }
    private void OnTextBoxClick(object sender, EventArgs e)
    {
      this.OnClick (e);
    }
    private void OnTextBoxDragDrop(object sender, DragEventArgs e)
    {
      this.OnDragDrop (e);
    }
    private void OnTextBoxDragEnter(object sender, DragEventArgs e)
    {
      this.OnDragEnter (e);
    }
    private void OnTextBoxDragLeave(object sender, EventArgs e)
    {
      this.OnDragLeave (e);
    }
    private void OnTextBoxDragOver(object sender, DragEventArgs e)
    {
      this.OnDragOver (e);
    }
    private void OnTextBoxEnter(object sender, EventArgs e)
    {
      // Entering replaces the hint with the real text in the normal color, so the user edits
      // m_Text rather than the hint.
      this.OnEnter (e);
      m_TextBox.Text = m_Text;
      m_TextBox.ForeColor = m_Style.ForeColor;
    }

    private void OnTextBoxLeave(object sender, EventArgs e)
    {
      this.OnLeave (e);
      // Leaving with an empty box, or one still showing the hint, shows the hint again in
      // HintColor. m_Text keeps whatever TextChanged last stored.
      if (m_TextBox.Text == String.Empty || m_TextBox.Text == m_HintText)
      {
        m_TextBox.Text = m_HintText ; 
        m_TextBox.ForeColor = m_HintColor ; 
      }
    }
    #endregion Key Delegates

    #region Key Events
    private void OnTextBoxTextChanged(object sender, EventArgs e)
    {
      // The child's text becomes the real text unless the child shows exactly a non-empty hint, so
      // showing the hint leaves m_Text unchanged.
      if (m_TextBox.Text != m_HintText ||  m_HintText == String.Empty || m_HintText == null)
      {
        m_Text = m_TextBox.Text ;
      }
      // Reshapes with true because a text change can change the single-line height.
      RecalcLayout(true);
      this.Invalidate();
      // Raises TextChanged for subscribers without running this class's OnTextChanged override,
      // which would write m_Text back into the child.
      base.OnTextChanged (e);
    }

    private void OnTextBoxFontChanged(object sender, EventArgs e)
    {
      // Pins the child to the style font. The inequality check stops the reassignment from raising
      // FontChanged again in a loop.
      if (m_TextBox.Font != this.Style.Font)
      {
        m_TextBox.Font = this.Style.Font;
      }
    }
    #endregion Key Events

		#endregion

    #region IFormManagerControl Members
    [Category("Appearance")]
    [DefaultValue(null)]
    [Description("Gets or sets the name of the FormManager style.")]
    [Editor(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor), typeof(UITypeEditor))]

    public FormManagerStyle FormManagerStyle
    {
      get
      {
        return m_FormManagerStyle;
      }
      set
      {
        // Moves the registration from the old style's form manager to the new one's. A style
        // without a form manager registers nowhere.
        if (m_FormManagerStyle != null)
        {
          if (m_FormManagerStyle.FormManager != null)
          {
            m_FormManagerStyle.FormManager.RemoveControl( this);
          }
        }
        m_FormManagerStyle = value;        
        if (m_FormManagerStyle != null)
        {
          if (m_FormManagerStyle.FormManager != null)
          {
            m_FormManagerStyle.FormManager.AddControl( this);
          }
        }
        // Repaints because background, border and text colors can come from this style.
        this.Invalidate();
      }
    }
    /// <summary>
    /// Lets the designer's Reset command clear the style through the setter, so the manager
    /// registration is removed too.
    /// </summary>
    private void ResetFormManagerStyle() { this.FormManagerStyle = null; }    
    
    #endregion
    
    #region Style Presets
    public void SetMoneyBlueStyle()
    {
      // Each preset starts from a fresh default style and then changes only the border color, and
      // in the later presets the back color too.
      SetDefaultStyle();
      this.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
    }
    public void SetLightSkyStyle()
    {
      SetDefaultStyle();
      this.Style.BackColor = Color.LightCyan;
      this.Style.BorderColor = System.Drawing.Color.CornflowerBlue;
    }
    public void SetRedAlertStyle()
    {
      SetDefaultStyle();
      this.Style.BackColor = Color.MistyRose;
      this.Style.BorderColor = Color.Red;
    }
    public void SetOrangeBoxStyle()
    {
      SetDefaultStyle();
      this.Style.BackColor = Color.NavajoWhite;
      this.Style.BorderColor = Color.DarkOrange;
    }
    public void SetDefaultStyle()
    {
      // The fore color is the one value carried over. The new style object goes through the Style
      // setter, which moves the subscription and redoes layout and painting.
      Color foreColor = this.Style.ForeColor ;
      this.Style = new EditBoxStyle (this);
      this.Style.ForeColor  = foreColor ;
    }

    #endregion
    #region IControlDescription Members
    string m_Description;
    [Category("Appearance")]
    [Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
    public string Description
    {
      get
      {
        return m_Description;
      }
      set
      {
        // Stored only. Highlight code elsewhere reads it through IControlDescription.
        m_Description = value;
      }
    }
    #endregion
    #region IControlHighlight Members
    bool m_ControlHighlight;
    public bool ControlHighlight
    {
      get
      {
        return m_ControlHighlight;
      }
      set
      {
        // Setting it does not repaint. While it is true, painting and text color use this box's
        // own Style instead of FormManagerStyle.
        m_ControlHighlight = value;
      }
    }
  #endregion
  }
}
