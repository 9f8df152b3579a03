/*
 * Gives a form's EditBox, RichEditBox, ComboBox, RichComboBox and DatePicker controls one color
 * scheme for keyboard focus and another for mouse-over, and puts saved colors back afterwards.
 * EndInit or ReInit walks the HostingForm's control tree through InitControl. InitControl stores
 * each matching control's current Style border, back and fade colors in three Hashtables keyed by
 * control, and hooks focus and mouse handlers on the control and a mouse-move handler on its
 * parent. The handlers share those maps and m_LastMouseOverControl: mouse enter highlights the
 * control and remembers it, edge moves or moves over the parent restore it, and gaining or losing
 * focus applies or restores the focus colors. Each handler returns at once when
 * RuntimeEngine.EvalEnd is true, and afterwards re-raises a public event with the edit control as
 * sender. Controls implementing IControlDescription also copy their Description into
 * DescriptionControl while focused.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Reflection;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.Design;
using System.ComponentModel;
using System.Security.Permissions;
using LicenseKit;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Implementing ISupportInitialize makes designer-generated code call BeginInit and EndInit
    /// around this component's generated initialization, so EndInit is where the hooking runs.
    /// ToolboxBitmap takes the toolbox icon from a resource located through the ControlFlash type.
    /// The empty DefaultEvent, DefaultProperty and DefaultMember attributes set no default member.
    /// </summary>
    [ToolboxItem(true)]
    [DefaultEvent("")]
    [DefaultProperty("")]
    [DefaultMember("")]
    [Serializable]
    [ToolboxBitmap(typeof(ControlFlash), "ControlHighlight.bmp")]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]

    public class ControlHighlight : Component, ISupportInitialize
    {
        /// <summary>
        /// Initial focus border color. ShouldSerializeFocusBorderColor compares against these same
        /// ARGB values, so change both together. In the two focus fields that follow, Transparent
        /// means "write the saved original color" when a control gains focus.
        /// </summary>
        private Color m_FocusBorderColor = Color.FromArgb(244, 218, 151);
        private Color m_FocusBackColor = Color.Transparent;
        private Color m_FocusFadeColor = Color.Transparent;

        /// <summary>
        /// Initial highlight border color, matched by ShouldSerializeHighlightBorderColor. In the
        /// highlight fields, Transparent means "leave that color as it is" on mouse enter. This
        /// differs from the focus fields, where Transparent restores the saved color.
        /// </summary>
        private Color m_HighlightBorderColor = Color.FromArgb(232, 144, 127);
        private Color m_HighlightBackColor = Color.Transparent;
        private Color m_HighlightFadeColor = Color.Transparent;

        /// <summary>
        /// Per-control snapshots of Style colors, filled only by InitControl and only for the five
        /// styled control types. Values are boxed Colors, and every restore path unboxes them with
        /// a (Color) cast, so it requires the control to have been recorded. Hashtable returns null
        /// for an absent key. The keys of the border map also serve as the list of controls that
        /// the parent mouse-move sweep visits.
        /// </summary>
        private Hashtable m_mapCtrl2BorderColor = new Hashtable();
        private Hashtable m_mapCtrl2BackColor = new Hashtable();
        private Hashtable m_mapCtrl2FadeColor = new Hashtable();

        /// <summary>
        /// Backing field for HostingForm. It is used at run time as well as in the designer.
        /// </summary>
        private Control m_DesignHostingForm = null;
        /// <summary>
        /// Receives the focused control's Description text. While null, description handling is
        /// skipped.
        /// </summary>
        private Control m_DescriptionControl = null;
        /// <summary>
        /// Control most recently entered by the mouse, set by OnCtrlMouseEnter and cleared by
        /// OnCtrlParentMouseMove. When null, the parent handler switches to sweeping every recorded
        /// control.
        /// </summary>
        private Control m_LastMouseOverControl = null;

        public ControlHighlight()
        {
            // Passes this component's runtime type and the instance to RuntimeEngine.Run before
            // any property is set or any control is hooked.
            RuntimeEngine.Run(this.GetType(), this);
        }

        /// <summary>
        /// The five events are raised only by the private handlers below, after the colors have
        /// been changed. The sender is the edit control involved, not this component. The category
        /// groups them in the property grid.
        /// </summary>
        [CategoryAttribute("Control Highlight")]
        public event EventHandler ControlGotFocus;

        [CategoryAttribute("Control Highlight")]
        public event EventHandler ControlLostFocus;

        [CategoryAttribute("Control Highlight")]
        public event MouseEventHandler ControlMouseMove;

        [CategoryAttribute("Control Highlight")]
        public event EventHandler ControlMouseEnter;

        [CategoryAttribute("Control Highlight")]
        public event EventHandler ControlMouseLeave;

        #region ISupportInitialize Members

        /// <summary>
        /// Nothing needs deferring, because all hooking happens in EndInit once the designer has
        /// assigned HostingForm and the color properties.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Hands each top-level control of HostingForm to InitControl, which recurses into
        /// containers. Controls added to the form after this call are not hooked or recorded until
        /// ReInit runs.
        /// </summary>
        public void EndInit()
        {         
            if(RuntimeEngine.EvalEnd)
                return;

            // With no HostingForm nothing is hooked. At run time the property is null unless code
            // assigned it.
            if(this.HostingForm==null)
                return;

            foreach(Control ctrl in this.HostingForm .Controls)
            {
                InitControl(ctrl);
            }

        }

        /// <summary>
        /// Repeats the full EndInit pass. Running it again leaves one subscription per handler,
        /// because each one is removed before being added. It also re-snapshots every control's
        /// current Style colors as the new originals.
        /// </summary>
        public void ReInit()
        {
            this.EndInit();
        }

        #endregion

        /// <summary>
        /// Controls of the five styled types or implementing IControlDescription are hooked. Any
        /// other control is treated as a container and searched recursively. Children of a matched
        /// control are not visited. Example: Form &gt; Panel &gt; EditBox: the Panel matches
        /// nothing, so recursion reaches the EditBox. A control that only implements
        /// IControlDescription gets mouse and focus handlers, but no color entries and no parent
        /// hook.
        /// </summary>
        private void InitControl(Control ctrl)
        {
            if(RuntimeEngine.EvalEnd )
                return;

            if(ctrl is EditBox || ctrl is RichEditBox ||
               ctrl is ComboBox || ctrl is RichComboBox ||
               ctrl is DatePicker || ctrl is IControlDescription)
            {
                // MouseEnter, MouseMove and MouseLeave are each removed before they are added.
                ctrl.MouseEnter -= new EventHandler(OnCtrlMouseEnter);
                ctrl.MouseMove  -= new MouseEventHandler(OnCtrlMouseMove);
                ctrl.MouseLeave -= new EventHandler(OnCtrlMouseLeave);
                // Because of the removal just above, calling InitControl again for the same
                // control still leaves exactly one subscription, so each event runs its handler
                // once.
                ctrl.MouseEnter += new EventHandler(OnCtrlMouseEnter);
                ctrl.MouseMove  += new MouseEventHandler(OnCtrlMouseMove);
                ctrl.MouseLeave += new EventHandler(OnCtrlMouseLeave);       
        
                if(ctrl is EditBox)
                {
                    EditBox ctrlEditBox = ctrl as EditBox ;
                    // Hashtable.Add throws ArgumentException for a key already present, so the old
                    // entries are removed first. A repeat call then replaces them with the current
                    // colors. Removing a key that is absent does nothing.
                    m_mapCtrl2BorderColor.Remove(ctrlEditBox);
                    m_mapCtrl2BackColor.Remove(ctrlEditBox);
                    m_mapCtrl2FadeColor.Remove(ctrlEditBox);

                    // The snapshot holds whatever Style contains at the moment of this call. These
                    // are the values that every restore path later writes back.
                    m_mapCtrl2BorderColor.Add(ctrlEditBox,ctrlEditBox.Style .BorderColor);
                    m_mapCtrl2BackColor.Add(ctrlEditBox,ctrlEditBox.Style.BackColor);
                    m_mapCtrl2FadeColor.Add(ctrlEditBox,ctrlEditBox.Style .FadeColor);
                    // Delegates built from the same method and target compare equal, so removing
                    // before adding gives the parent one subscription however many styled children
                    // it has. For example, a panel holding three EditBoxes gets one
                    // OnCtrlParentMouseMove handler. Parent must be non-null here.
                    ctrlEditBox.Parent.MouseMove -= new MouseEventHandler(OnCtrlParentMouseMove);
                    ctrlEditBox.Parent.MouseMove += new MouseEventHandler(OnCtrlParentMouseMove);
                    
                }

                // Same recording and parent hook as the EditBox branch. These checks are separate
                // ifs, not an else-if chain.
                if(ctrl is ComboBox)
                {
                    ComboBox ctrlComboBox = ctrl as ComboBox ;
                    m_mapCtrl2BorderColor.Remove(ctrlComboBox);
                    m_mapCtrl2BackColor.Remove(ctrlComboBox);
                    m_mapCtrl2FadeColor.Remove(ctrlComboBox);

                    m_mapCtrl2BorderColor.Add(ctrlComboBox,ctrlComboBox.Style .BorderColor);
                    m_mapCtrl2BackColor.Add(ctrlComboBox,ctrlComboBox.Style.BackColor);
                    m_mapCtrl2FadeColor.Add(ctrlComboBox,ctrlComboBox.Style .FadeColor);
                    ctrlComboBox.Parent.MouseMove -= new MouseEventHandler(OnCtrlParentMouseMove);
                    ctrlComboBox.Parent.MouseMove += new MouseEventHandler(OnCtrlParentMouseMove);

                }

                if(ctrl is RichEditBox)
                {
                    RichEditBox ctrlRichEditBox = ctrl as RichEditBox ;
                    m_mapCtrl2BorderColor.Remove(ctrlRichEditBox);
                    m_mapCtrl2BackColor.Remove(ctrlRichEditBox);
                    m_mapCtrl2FadeColor.Remove(ctrlRichEditBox);

                    m_mapCtrl2BorderColor.Add(ctrlRichEditBox,ctrlRichEditBox.Style .BorderColor);
                    m_mapCtrl2BackColor.Add(ctrlRichEditBox,ctrlRichEditBox.Style.BackColor);
                    m_mapCtrl2FadeColor.Add(ctrlRichEditBox,ctrlRichEditBox.Style .FadeColor);
                    ctrlRichEditBox.Parent.MouseMove -= new MouseEventHandler(OnCtrlParentMouseMove);
                    ctrlRichEditBox.Parent.MouseMove += new MouseEventHandler(OnCtrlParentMouseMove);

                }
    
                if(ctrl is RichComboBox)
                {
                    RichComboBox ctrlRichComboBox = ctrl as RichComboBox ;
                    m_mapCtrl2BorderColor.Remove(ctrlRichComboBox);
                    m_mapCtrl2BackColor.Remove(ctrlRichComboBox);
                    m_mapCtrl2FadeColor.Remove(ctrlRichComboBox);

                    m_mapCtrl2BorderColor.Add(ctrlRichComboBox,ctrlRichComboBox.Style .BorderColor);
                    m_mapCtrl2BackColor.Add(ctrlRichComboBox,ctrlRichComboBox.Style.BackColor);
                    m_mapCtrl2FadeColor.Add(ctrlRichComboBox,ctrlRichComboBox.Style .FadeColor);
                    ctrlRichComboBox.Parent.MouseMove -= new MouseEventHandler(OnCtrlParentMouseMove);
                    ctrlRichComboBox.Parent.MouseMove += new MouseEventHandler(OnCtrlParentMouseMove);
                }

                if(ctrl is DatePicker)
                {
                    DatePicker ctrlDatePicker = ctrl as DatePicker ;
                    m_mapCtrl2BorderColor.Remove(ctrlDatePicker);
                    m_mapCtrl2BackColor.Remove(ctrlDatePicker);
                    m_mapCtrl2FadeColor.Remove(ctrlDatePicker);

                    m_mapCtrl2BorderColor.Add(ctrlDatePicker,ctrlDatePicker.Style .BorderColor);
                    m_mapCtrl2BackColor.Add(ctrlDatePicker,ctrlDatePicker.Style.BackColor);
                    m_mapCtrl2FadeColor.Add(ctrlDatePicker,ctrlDatePicker.Style .FadeColor);
                    ctrlDatePicker.Parent.MouseMove -= new MouseEventHandler(OnCtrlParentMouseMove);
                    ctrlDatePicker.Parent.MouseMove += new MouseEventHandler(OnCtrlParentMouseMove);
                }

                // Focus handlers are attached to every matched control, including those that only
                // implement IControlDescription, which is how their descriptions reach
                // DescriptionControl.
                ctrl.GotFocus -= new EventHandler(OnCtrlGotFocus);
                ctrl.GotFocus += new EventHandler(OnCtrlGotFocus);
                ctrl.LostFocus -= new EventHandler(OnCtrlLostFocus);
                ctrl.LostFocus += new EventHandler(OnCtrlLostFocus);   
            }
            else
            {
                // Non-matching controls are only searched, never hooked themselves.
                foreach(Control subCtrl in ctrl.Controls)
                {
                    InitControl(subCtrl);
                }
            }

        }

        /// <summary>
        /// Restores the saved colors and clears ControlHighlight regardless of where the cursor is,
        /// so a control that loses focus under the mouse shows its original colors until the next
        /// mouse enter.
        /// </summary>
        private void OnCtrlLostFocus(object sender, EventArgs e)
        {
            if(RuntimeEngine.EvalEnd )
                return;
            
            if(sender is EditBox )
            {
                EditBox ctrlEditBox = sender as EditBox;
                ctrlEditBox.ControlHighlight  = false;
                // The lookups assume InitControl recorded this control. Each of the five type
                // checks below follows the same pattern.
                ctrlEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlEditBox];
                ctrlEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlEditBox];
                ctrlEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlEditBox];
               
            }

            if(sender is RichEditBox )
            {
                RichEditBox ctrlRichEditBox = sender as RichEditBox;
                ctrlRichEditBox.ControlHighlight  = false;
                ctrlRichEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlRichEditBox];
                ctrlRichEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlRichEditBox];
                ctrlRichEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlRichEditBox];
                
            }

            if(sender is ComboBox )
            {
                ComboBox ctrlComboBox = sender as ComboBox;
                ctrlComboBox.ControlHighlight  = false;
                ctrlComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlComboBox];
                ctrlComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlComboBox];
                ctrlComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlComboBox];
                
            }

            if(sender is RichComboBox)
            {
                RichComboBox ctrlRichComboBox = sender as RichComboBox;
                ctrlRichComboBox.ControlHighlight  = false;
                ctrlRichComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlRichComboBox];
                ctrlRichComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlRichComboBox];
                ctrlRichComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlRichComboBox];
            }

              if(sender is DatePicker )
            {
                DatePicker ctrlDatePicker = sender as DatePicker;
                ctrlDatePicker.ControlHighlight  = false;
                ctrlDatePicker.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlDatePicker];
                ctrlDatePicker.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlDatePicker];
                ctrlDatePicker.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlDatePicker];
            }
 
            // Any IControlDescription sender clears the text on losing focus. When focus moves
            // between two described controls, the new control's GotFocus sets the text again
            // afterwards.
            if(m_DescriptionControl !=null && sender is IControlDescription )
            {
           
                m_DescriptionControl.Text = string.Empty;
                
            }       
                     
            // Raised after the restore, with the original sender and arguments.
            if(this.ControlLostFocus !=null)
                this.ControlLostFocus (sender,e);
        }

        /// <summary>
        /// Writes all three colors on focus, so any mouse-over highlight still showing is replaced.
        /// </summary>
        private void OnCtrlGotFocus(object sender, EventArgs e)
        {
            if(RuntimeEngine.EvalEnd )
                return;
            
            if(sender is EditBox )
            {
                EditBox ctrlEditBox = sender as EditBox;
                ctrlEditBox.ControlHighlight  = true;
                // A Transparent focus color falls back to the saved original. With the defaults,
                // the border takes FocusBorderColor while back and fade return to their snapshots,
                // which also removes a highlight back color left from mouse-over. Color equality
                // compares name and state as well as ARGB, so only Color.Transparent itself counts
                // as "unset" here.
                if(this.m_FocusBorderColor !=  Color.Transparent)
                    ctrlEditBox.Style .BorderColor = this.m_FocusBorderColor;
                else
                    ctrlEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlEditBox];
                
                if(this.m_FocusBackColor != Color.Transparent)
                    ctrlEditBox.Style .BackColor = this.m_FocusBackColor;
                else
                    ctrlEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlEditBox];
                if(this.m_FocusFadeColor != Color.Transparent)
                    ctrlEditBox.Style .FadeColor = this.m_FocusFadeColor;
                else
                    ctrlEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlEditBox];
            }

            if(sender is RichEditBox )
            {
                RichEditBox ctrlRichEditBox = sender as RichEditBox;
                ctrlRichEditBox.ControlHighlight  = true;
                if(this.m_FocusBorderColor !=  Color.Transparent)
                    ctrlRichEditBox.Style .BorderColor = this.m_FocusBorderColor;
                else
                    ctrlRichEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlRichEditBox];
                
                if(this.m_FocusBackColor != Color.Transparent)
                    ctrlRichEditBox.Style .BackColor = this.m_FocusBackColor;
                else
                    ctrlRichEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlRichEditBox];
                if(this.m_FocusFadeColor != Color.Transparent)
                    ctrlRichEditBox.Style .FadeColor = this.m_FocusFadeColor;
                else
                    ctrlRichEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlRichEditBox];
            }

            if(sender is ComboBox )
            {
                ComboBox ctrlComboBox = sender as ComboBox;
                ctrlComboBox.ControlHighlight  = true;
                if(this.m_FocusBorderColor !=  Color.Transparent)
                    ctrlComboBox.Style .BorderColor = this.m_FocusBorderColor;
                else
                    ctrlComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlComboBox];
                
                if(this.m_FocusBackColor != Color.Transparent)
                    ctrlComboBox.Style .BackColor = this.m_FocusBackColor;
                else
                    ctrlComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlComboBox];
                if(this.m_FocusFadeColor != Color.Transparent)
                    ctrlComboBox.Style .FadeColor = this.m_FocusFadeColor;
                else
                    ctrlComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlComboBox];
            }

            if(sender is RichComboBox)
            {
                RichComboBox ctrlRichComboBox = sender as RichComboBox;
                ctrlRichComboBox.ControlHighlight  = true;
                if(this.m_FocusBorderColor !=  Color.Transparent)
                    ctrlRichComboBox.Style .BorderColor = this.m_FocusBorderColor;
                else
                    ctrlRichComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlRichComboBox];
                
                if(this.m_FocusBackColor != Color.Transparent)
                    ctrlRichComboBox.Style .BackColor = this.m_FocusBackColor;
                else
                    ctrlRichComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlRichComboBox];
                if(this.m_FocusFadeColor != Color.Transparent)
                    ctrlRichComboBox.Style .FadeColor = this.m_FocusFadeColor;
                else
                    ctrlRichComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlRichComboBox];
            }

            if(sender is DatePicker)
            {        
                DatePicker ctrlDatePicker = sender as DatePicker;
                ctrlDatePicker.ControlHighlight  = true;
                if(this.m_FocusBorderColor !=  Color.Transparent)
                    ctrlDatePicker.Style .BorderColor = this.m_FocusBorderColor;
                else
                    ctrlDatePicker.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlDatePicker];
                
                if(this.m_FocusBackColor != Color.Transparent)
                    ctrlDatePicker.Style .BackColor = this.m_FocusBackColor;
                else
                    ctrlDatePicker.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlDatePicker];
                if(this.m_FocusFadeColor != Color.Transparent)
                    ctrlDatePicker.Style .FadeColor = this.m_FocusFadeColor;
                else
                    ctrlDatePicker.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlDatePicker];
            }

            // Copies the Description of the control gaining focus into the description control's
            // Text.
            if(this.m_DescriptionControl !=null && sender is IControlDescription )
            {
                IControlDescription ctrlWithDescription = sender as IControlDescription;
                this.m_DescriptionControl.Text = ctrlWithDescription.Description;
            }

            // Raised after the focus colors and description have been applied.
            if(this.ControlGotFocus !=null)
                this.ControlGotFocus (sender,e);
        }

        /// <summary>
        /// Reads the screen cursor position instead of e.Location. It converts the control's
        /// Location through its Parent's PointToScreen so that both points are in screen
        /// coordinates. This requires the sender to have a parent.
        /// </summary>
        private void OnCtrlMouseMove(object sender, MouseEventArgs e)
        {
            if(RuntimeEngine.EvalEnd )
                return;
         
            Control ctrlSender = sender as Control;
         
            Point ptMousePos = Cursor.Position;
            Point ptCtrlPos = ctrlSender.Parent.PointToScreen (ctrlSender.Location );

            // Any cursor within 2 pixels of an edge, or past it, calls OnCtrlMouseLeave. Example:
            // control at screen X 100 with width 80. Cursor X of 102 or less, or 178 or more,
            // triggers the call. A corner position can trigger it twice in one move.
            // OnCtrlMouseLeave restores the colors only once the cursor is outside the control's
            // rectangle.
            if(ptMousePos.X <= ptCtrlPos.X + 2)
               this.OnCtrlMouseLeave (sender,e);

            if(ptMousePos.Y <= ptCtrlPos.Y + 2)
                OnCtrlMouseLeave (sender,e);

            if(ptMousePos.X >= (ptCtrlPos.X + ctrlSender.Width -2))
               this.OnCtrlMouseLeave (sender,e);

            if(ptMousePos.Y >= (ptCtrlPos.Y + ctrlSender.Height -2)) 
                OnCtrlMouseLeave (sender,e);

            // A RichComboBox is re-highlighted on every move. Because this runs after the edge
            // checks, colors restored by those checks are applied again in the same call, and
            // ControlMouseEnter is raised again.
            if(sender is RichComboBox)
            {
                OnCtrlMouseEnter(sender,e);
            } 
     
            // Raised on every mouse move over a hooked control, after the edge handling.
            if(this.ControlMouseMove !=null)
                this.ControlMouseMove (sender,e);
        }

        /// <summary>
        /// Applies the highlight scheme, but a focused control is left alone so its focus colors
        /// stay.
        /// </summary>
        private void OnCtrlMouseEnter(object sender, EventArgs e)
        {
            if(RuntimeEngine.EvalEnd )
                return;
            
            Control sendCtrl = sender as Control;
            // This returns before m_LastMouseOverControl is updated, so entering a focused control
            // leaves the previously remembered control in place.
            if(sendCtrl.Focused || sendCtrl.ContainsFocus)
                return;
            
            // Remembered before the type checks, so a control that only implements
            // IControlDescription also becomes the control the parent handler will act on.
            m_LastMouseOverControl = sender as Control;
            if(sender is EditBox )
            {
                EditBox ctrlEditBox = sender as EditBox;
                ctrlEditBox.ControlHighlight  = true;
                // A color is written only when the highlight value is not Transparent and differs
                // from the current one. With the defaults, only the border changes.
                if(m_HighlightBorderColor != Color.Transparent && ctrlEditBox.Style .BorderColor !=this.m_HighlightBorderColor)
                {
                    ctrlEditBox.Style .BorderColor = this.m_HighlightBorderColor;
                }
                if(this.m_HighlightBackColor != Color.Transparent && ctrlEditBox.Style .BackColor != this.m_HighlightBackColor)
                    ctrlEditBox.Style .BackColor = this.m_HighlightBackColor;
                if(m_HighlightFadeColor != Color.Transparent && ctrlEditBox.Style.FadeColor != this.m_HighlightFadeColor)
                    ctrlEditBox.Style .FadeColor = this.m_HighlightFadeColor;
                
            }

            if(sender is RichEditBox )
            {
                RichEditBox ctrlRichEditBox = sender as RichEditBox;
                ctrlRichEditBox.ControlHighlight  = true;
                if(m_HighlightBorderColor != Color.Transparent && ctrlRichEditBox.Style .BorderColor !=this.m_HighlightBorderColor)
                    ctrlRichEditBox.Style .BorderColor = this.m_HighlightBorderColor;
                if(this.m_HighlightBackColor != Color.Transparent && ctrlRichEditBox.Style .BackColor != this.m_HighlightBackColor)
                    ctrlRichEditBox.Style .BackColor = this.m_HighlightBackColor;
                if(m_HighlightFadeColor != Color.Transparent && ctrlRichEditBox.Style.FadeColor != this.m_HighlightFadeColor)
                    ctrlRichEditBox.Style .FadeColor = this.m_HighlightFadeColor;
            }

            if(sender is ComboBox )
            {
                ComboBox ctrlComboBox = sender as ComboBox;
                ctrlComboBox.ControlHighlight  = true;
                if(m_HighlightBorderColor != Color.Transparent && ctrlComboBox.Style .BorderColor !=this.m_HighlightBorderColor)
                    ctrlComboBox.Style .BorderColor = this.m_HighlightBorderColor;
                if(this.m_HighlightBackColor != Color.Transparent && ctrlComboBox.Style .BackColor != this.m_HighlightBackColor)
                    ctrlComboBox.Style .BackColor = this.m_HighlightBackColor;
                if(m_HighlightFadeColor != Color.Transparent && ctrlComboBox.Style.FadeColor != this.m_HighlightFadeColor)
                    ctrlComboBox.Style .FadeColor = this.m_HighlightFadeColor;
            }

            if(sender is RichComboBox)
            {
                RichComboBox ctrlRichComboBox = sender as RichComboBox;
                ctrlRichComboBox.ControlHighlight  = true;
                if(m_HighlightBorderColor != Color.Transparent && ctrlRichComboBox.Style .BorderColor !=this.m_HighlightBorderColor)
                    ctrlRichComboBox.Style .BorderColor = this.m_HighlightBorderColor;
                if(this.m_HighlightBackColor != Color.Transparent && ctrlRichComboBox.Style .BackColor != this.m_HighlightBackColor)
                    ctrlRichComboBox.Style .BackColor = this.m_HighlightBackColor;
                if(m_HighlightFadeColor != Color.Transparent && ctrlRichComboBox.Style.FadeColor != this.m_HighlightFadeColor)
                    ctrlRichComboBox.Style .FadeColor = this.m_HighlightFadeColor;
            }

            if(sender is DatePicker)
            {        
                DatePicker ctrlDatePicker = sender as DatePicker;
                ctrlDatePicker.ControlHighlight  = true;
                if(m_HighlightBorderColor != Color.Transparent && ctrlDatePicker.Style .BorderColor !=this.m_HighlightBorderColor)
                    ctrlDatePicker.Style .BorderColor = this.m_HighlightBorderColor;
                if(this.m_HighlightBackColor != Color.Transparent && ctrlDatePicker.Style .BackColor != this.m_HighlightBackColor)
                    ctrlDatePicker.Style .BackColor = this.m_HighlightBackColor;
                if(m_HighlightFadeColor != Color.Transparent && ctrlDatePicker.Style.FadeColor != this.m_HighlightFadeColor)
                    ctrlDatePicker.Style .FadeColor = this.m_HighlightFadeColor;
            }

            // Raised after the highlight has been applied, even when no color changed.
            if(this.ControlMouseEnter !=null)
                this.ControlMouseEnter (sender,e);
       
        }

        /// <summary>
        /// Fires when the cursor moves over a parent's own surface, between or beside its children.
        /// The same handler serves every hooked parent, so a move over any of them acts on the
        /// remembered control.
        /// </summary>
        private void OnCtrlParentMouseMove(object sender, MouseEventArgs e)
        {
            if(RuntimeEngine.EvalEnd )
                return;
            
                // Sweep mode: with no remembered control, each recorded control that is not
                // focused is reset to its saved colors.
                if(this.m_LastMouseOverControl==null)
                {
                    foreach(Control ctrl in this.m_mapCtrl2BorderColor .Keys )
                    {

                     
                        // Focused controls keep their focus colors.
                        if(ctrl.Focused || ctrl.ContainsFocus)
                            continue;
                        
                        // The else-if chain restores each control at most once per sweep, by the
                        // first type it matches.
                        if(ctrl is EditBox )
                        {
                            EditBox ctrlEditBox = ctrl as EditBox;
                            ctrlEditBox.ControlHighlight  = false;
                            // Colors are assigned only when they differ, so repeated parent moves
                            // with nothing highlighted cause no reassignment.
                            if(ctrlEditBox.Style .BorderColor != (Color)this.m_mapCtrl2BorderColor[ctrl])
                                ctrlEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrl];
                            if(ctrlEditBox.Style .BackColor != (Color)this.m_mapCtrl2BackColor[ctrl])
                                ctrlEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrl];
                            if(ctrlEditBox.Style .FadeColor != (Color)this.m_mapCtrl2FadeColor[ctrl])
                                ctrlEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrl];
                        }
                        else if(ctrl is RichEditBox )
                        {
                            RichEditBox ctrlRichEditBox = ctrl as RichEditBox;
                            ctrlRichEditBox.ControlHighlight  = false;
                            if(ctrlRichEditBox.Style .BorderColor != (Color)this.m_mapCtrl2BorderColor[ctrl])
                                ctrlRichEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrl];
                            if(ctrlRichEditBox.Style .BackColor != (Color)this.m_mapCtrl2BackColor[ctrl])
                                ctrlRichEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrl];
                            if(ctrlRichEditBox.Style .FadeColor != (Color)this.m_mapCtrl2FadeColor[ctrl])
                                ctrlRichEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrl];                          
                        }
                        else if(ctrl is ComboBox )
                        {
                            ComboBox ctrlComboBox = ctrl as ComboBox;
                            ctrlComboBox.ControlHighlight  = false;
                            if(ctrlComboBox.Style .BorderColor != (Color)this.m_mapCtrl2BorderColor[ctrl])
                                ctrlComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrl];
                            if(ctrlComboBox.Style .BackColor != (Color)this.m_mapCtrl2BackColor[ctrl])
                                ctrlComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrl];
                            if(ctrlComboBox.Style .FadeColor != (Color)this.m_mapCtrl2FadeColor[ctrl])
                                ctrlComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrl];                          
                        }
                        else if(ctrl is RichComboBox)
                        {
                            RichComboBox ctrlRichComboBox = ctrl as RichComboBox;
                            ctrlRichComboBox.ControlHighlight  = false;
                            if(ctrlRichComboBox.Style .BorderColor != (Color)this.m_mapCtrl2BorderColor[ctrl])
                                ctrlRichComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrl];
                            if(ctrlRichComboBox.Style .BackColor != (Color)this.m_mapCtrl2BackColor[ctrl])
                                ctrlRichComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrl];
                            if(ctrlRichComboBox.Style .FadeColor != (Color)this.m_mapCtrl2FadeColor[ctrl])
                                ctrlRichComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrl];                          
                        }
                        else if(ctrl is DatePicker )
                        {
                            DatePicker ctrlDatePicker = ctrl as DatePicker;
                            ctrlDatePicker.ControlHighlight  = false;
                            if(ctrlDatePicker.Style .BorderColor != (Color)this.m_mapCtrl2BorderColor[ctrl])
                                ctrlDatePicker.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrl];
                            if(ctrlDatePicker.Style .BackColor != (Color)this.m_mapCtrl2BackColor[ctrl])
                                ctrlDatePicker.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrl];
                            if(ctrlDatePicker.Style .FadeColor != (Color)this.m_mapCtrl2FadeColor[ctrl])
                                ctrlDatePicker.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrl];                          
                        }                 
                    }

                    // Sweep mode raises no ControlMouseLeave.
                    return;
                }
                // Remembered-control mode: only the last entered control is restored.
                Control ctrlSender = this.m_LastMouseOverControl;
                // A focused remembered control is skipped, and m_LastMouseOverControl stays set,
                // so the next parent move checks it again.
                if(ctrlSender.Focused || ctrlSender.ContainsFocus)
                    return;
                
                if(ctrlSender is EditBox )
                {
                    EditBox ctrlEditBox = ctrlSender as EditBox;
                    // These writes are unconditional, unlike in the sweep above.
                    ctrlEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlSender];
                    ctrlEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlSender];
                    ctrlEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlSender];
                }
                if(ctrlSender is RichEditBox )
                {
                    RichEditBox ctrlRichEditBox = ctrlSender as RichEditBox;
                    ctrlRichEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlSender];
                    ctrlRichEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlSender];
                    ctrlRichEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlSender];
                }
                if(ctrlSender is ComboBox )
                {
                    ComboBox ctrlComboBox = ctrlSender as ComboBox;
                    ctrlComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlSender];
                    ctrlComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlSender];
                    ctrlComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlSender];
                }

                if(ctrlSender is RichComboBox)
                {
                    RichComboBox ctrlRichComboBox = ctrlSender as RichComboBox;
                    ctrlRichComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlSender];
                    ctrlRichComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlSender];
                    ctrlRichComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlSender];                    
                }

                if(ctrlSender is DatePicker )
                {
                    DatePicker ctrlDatePicker = ctrlSender as DatePicker;
                    ctrlDatePicker.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlSender];
                    ctrlDatePicker.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlSender];
                    ctrlDatePicker.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlSender];
               }
               
                // Clearing the field sends the next parent move into sweep mode. Example: the
                // mouse enters EditBox A, so last = A. A move over the panel restores A, clears
                // last and raises ControlMouseLeave(A). The next panel move sweeps all recorded
                // controls.
                this.m_LastMouseOverControl = null;
 
                // The sender is the remembered control, while the arguments are the parent's
                // MouseEventArgs, so their coordinates are relative to the parent.
                if(this.ControlMouseLeave !=null)
                    this.ControlMouseLeave (ctrlSender,e);
                
        }

        /// <summary>
        /// Reached from the control's own MouseLeave event and from the edge checks in
        /// OnCtrlMouseMove.
        /// </summary>
        private void OnCtrlMouseLeave(object sender, EventArgs e)
        {
            if(RuntimeEngine.EvalEnd )
                return;
            
            Control sendCtrl = sender as Control;
            // A focused control keeps its focus colors, and no ControlMouseLeave is raised.
            if(sendCtrl.Focused || sendCtrl.ContainsFocus)
                return;
           
            if(sender is EditBox )
            {
                EditBox ctrlEditBox = sender as EditBox;
                
                Point ptMousePos = Cursor.Position;
                // Rectangle.Contains includes the left and top edges and excludes the right and
                // bottom. Example: screen location (100,50) and size 80x20 contain X 100..179 and
                // Y 50..69. The cursor at (179,60) counts as inside, while (180,60) leads to the
                // restore.
                Rectangle rect = new Rectangle(ctrlEditBox.Parent.PointToScreen(ctrlEditBox.Location),ctrlEditBox.Size);
                // Returning here exits the whole method, so ControlMouseLeave is not raised while
                // the cursor is still inside the control.
                if(rect.Contains(ptMousePos))
                    return;
                
                ctrlEditBox.ControlHighlight  = false;
                ctrlEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlEditBox];
                ctrlEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlEditBox];
                ctrlEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlEditBox];
            }

            if(sender is RichEditBox )
            {
                RichEditBox ctrlRichEditBox = sender as RichEditBox;
                Point ptMousePos = Cursor.Position;
                Rectangle rect = new Rectangle(ctrlRichEditBox.Parent.PointToScreen(ctrlRichEditBox.Location),ctrlRichEditBox.Size);
                if(rect.Contains(ptMousePos))
                    return;
                
                ctrlRichEditBox.ControlHighlight  = false;
                ctrlRichEditBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlRichEditBox];
                ctrlRichEditBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlRichEditBox];
                ctrlRichEditBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlRichEditBox];
            }

            if(sender is ComboBox )
            {
                ComboBox ctrlComboBox = sender as ComboBox;
                Point ptMousePos = Cursor.Position;
                Rectangle rect = new Rectangle(ctrlComboBox.Parent.PointToScreen(ctrlComboBox.Location),ctrlComboBox.Size);
                if(rect.Contains(ptMousePos))
                    return;
                ctrlComboBox.ControlHighlight  = false;
                ctrlComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlComboBox];
                ctrlComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlComboBox];
                ctrlComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlComboBox];
            }

            if(sender is RichComboBox)
            {
                RichComboBox ctrlRichComboBox = sender as RichComboBox;
                Point ptMousePos = Cursor.Position;
                Rectangle rect = new Rectangle(ctrlRichComboBox.Parent.PointToScreen(ctrlRichComboBox.Location),ctrlRichComboBox.Size);
                if(rect.Contains(ptMousePos))
                    return;
                ctrlRichComboBox.ControlHighlight  = false;
                ctrlRichComboBox.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlRichComboBox];
                ctrlRichComboBox.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlRichComboBox];
                ctrlRichComboBox.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlRichComboBox];
            }

            if(sender is DatePicker )
            {
                DatePicker ctrlDatePicker = sender as DatePicker;
                Point ptMousePos = Cursor.Position;
                Rectangle rect = new Rectangle(ctrlDatePicker.Parent.PointToScreen(ctrlDatePicker.Location),ctrlDatePicker.Size);
                if(rect.Contains(ptMousePos))
                    return;
                
                ctrlDatePicker.ControlHighlight  = false;
                ctrlDatePicker.Style .BorderColor = (Color)this.m_mapCtrl2BorderColor[ctrlDatePicker];
                ctrlDatePicker.Style .BackColor = (Color)this.m_mapCtrl2BackColor[ctrlDatePicker];
                ctrlDatePicker.Style .FadeColor = (Color)this.m_mapCtrl2FadeColor[ctrlDatePicker];
            }   

            // For a control that only implements IControlDescription there is no containment
            // check, so every call reaching this point raises the event.
            if(this.ControlMouseLeave !=null)
                this.ControlMouseLeave (sendCtrl,e);
        }

        /// <summary>
        /// Hidden from the property grid. In the designer the value is resolved from the designer
        /// host instead of being edited.
        /// </summary>
        [Browsable (false)]
        public Control  HostingForm
        {
            get
            {
                // In design mode the root component of the IDesignerHost (normally the form being
                // designed) is looked up once and cached. If there is no host service, the field
                // stays null and the lookup is tried on the next get. DesignMode is true only
                // while the component is sited in a designer.
                if(this.m_DesignHostingForm == null && this.DesignMode)
                {
                    IDesignerHost idh = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if(idh != null)
                        m_DesignHostingForm = idh.RootComponent as Control;
                    return this.m_DesignHostingForm;
                }
                // At run time the getter returns only what was assigned through the setter.
                return this.m_DesignHostingForm;
            }
            set
            {
                // At run time a second, different assignment throws. Example: setting formA and
                // then formA again is allowed, but then setting formB or null throws
                // InvalidOperationException. In design mode any assignment is accepted.
                if(!this.DesignMode && (this.m_DesignHostingForm != null)  && this.m_DesignHostingForm != value)
                    throw new System.InvalidOperationException("Can't set HostingForm at run time.");
                this.m_DesignHostingForm =value;
            }
        }

        #region Focus

        /// <summary>
        /// Read on each focus gain, so a change at run time affects the next focused control
        /// without ReInit.
        /// </summary>
        [CategoryAttribute("Appearance")]
        [EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]      
        [DescriptionAttribute("Gets or sets the border color for focused components.")]
        public Color FocusBorderColor 
        {
            get
            {
                return m_FocusBorderColor;
            }
            set
            {
                m_FocusBorderColor=value;
            }
        }
        /// <summary>
        /// The designer finds this private method by reflection. When it returns false, the
        /// property is left out of generated code, so the comparison must match the field
        /// initializer.
        /// </summary>
        private bool ShouldSerializeFocusBorderColor() 
        {
            return m_FocusBorderColor  != Color.FromArgb(244,218,151);
        }

        [DescriptionAttribute("Gets or sets the back color for focused components.")]
        [CategoryAttribute("Appearance")]
        [EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]      
        public Color FocusBackColor 
        {
            get
            {
                return m_FocusBackColor;
            }          
            set
            {
                m_FocusBackColor=value;
            }
            
        }
        /// <summary>
        /// Transparent is the initial value, so only other colors are written to generated code.
        /// The same holds for the fade and highlight back and fade methods below.
        /// </summary>
        private bool ShouldSerializeFocusBackColor() 
        {
            return m_FocusBackColor  != Color.Transparent;
        }

        [DescriptionAttribute("Gets or sets the fade color for focused components.")]
        [CategoryAttribute("Appearance")]
         [EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]     
        public Color FocusFadeColor 
        {
            get
            {
                return m_FocusFadeColor;
            }           
            set
            {
                m_FocusFadeColor=value;
            }
            
        }
        private bool ShouldSerializeFocusFadeColor() 
        {
            return m_FocusFadeColor  != Color.Transparent;
        }

        #endregion

        #region Highlight
        /// <summary>
        /// Read on each mouse enter, so changes take effect on the next highlight.
        /// </summary>
        [DescriptionAttribute("Gets or sets the border color for highlighted components.")]
        [CategoryAttribute("Appearance")]
        [EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]  
        public Color HighlightBorderColor 
        {
            get
            {
                return m_HighlightBorderColor;
            }            
            set
            {
                m_HighlightBorderColor=value;
            }

        }
        /// <summary>
        /// Must match the initializer of m_HighlightBorderColor for the default to be omitted from
        /// generated code.
        /// </summary>
        private bool ShouldSerializeHighlightBorderColor() 
        {
            return m_HighlightBorderColor  != Color.FromArgb(232,144,127);
        }

        [DescriptionAttribute("Gets or sets the back color for highlighted components.")]
        [CategoryAttribute("Appearance")]
        [EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]  
        public Color HighlightBackColor 
        {
            get
            {
                return m_HighlightBackColor;
            }            
            set
            {
                m_HighlightBackColor=value;
            }

        }
        private bool ShouldSerializeHighlightBackColor() 
        {
            return m_HighlightBackColor  != Color.Transparent;
        }

        [DescriptionAttribute("Gets or sets the fade color for highlighted components.")]
        [EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]  
        [CategoryAttribute("Appearance")]
        public Color HighlightFadeColor 
        {
            get
            {
                return m_HighlightFadeColor;
            }            
            set
            {
                m_HighlightFadeColor=value;
            }

        }
        private bool ShouldSerializeHighlightFadeColor() 
        {
            return m_HighlightFadeColor  != Color.Transparent;
        }

        #endregion

        /// <summary>
        /// Read when a control gains or loses focus. Setting it to null stops later updates but
        /// leaves the current control's Text unchanged.
        /// </summary>
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("Gets or sets the description control. It is being used to show controls descriptions' in its Text property.")]
        public Control DescriptionControl 
        {
            get
            {
                return m_DescriptionControl;
            }
            set
            {
                m_DescriptionControl=value;
            }
        }
    }
}
