/*
 * Adds design-time behaviour for the radio button: a small help button that appears inside the
 * control while the mouse moves over it, a menu of predefined styles and help actions behind that
 * button, a lock or unlock verb when the control sits in a ContainerPanel, and selection rules
 * that depend on that lock and on AutoSize. Initialize builds the menu items and the help button.
 * WndProc shows, feeds and removes that button as mouse messages arrive. The Verbs getter records
 * the enclosing panel in m_ContainerPanel, which OnLockUnlockControls later toggles.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Controls.Design
{
  [DesignTimeVisible(false), ToolboxItem(false)]
	class RadioButtonDesigner : System.Windows.Forms.Design.ControlDesigner
	{
    private const int WM_MOUSELEAVE = 0x2A3;

    #region declarations
    /// <summary>
    /// Set through an 'as' cast in Initialize, so it is null when the designed component is not a
    /// RadioButton.
    /// </summary>
    private RadioButton m_Radio;
    private ISelectionService m_oSelectionService;
    /// <summary>
    /// Replaced with a new verb on every read of Verbs, so its text always matches the panel's lock
    /// state at that moment.
    /// </summary>
    private DesignerVerb m_VerbLock;
    /// <summary>
    /// Only assigned inside the Verbs getter, so it holds the nearest ContainerPanel ancestor found
    /// on the last read of Verbs.
    /// </summary>
    private ContainerPanel m_ContainerPanel;
    /// <summary>
    /// Created once in Initialize, but only becomes a child of the radio button on the first
    /// mouse-move message in WndProc.
    /// </summary>
    protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
    #endregion

    #region construction
    public override void Initialize(IComponent component)
    {
      base.Initialize(component);
      
			// The base call must come first, because GetService below depends on the designer's
			// site being set up.
			m_Radio = component as RadioButton;

      m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));

      //Creates and initializes the HelpMe isntance
      List<HelpMeItem> oItems = new List<HelpMeItem>();


      
      //  Predefined Styles
      oItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
      oItems.Add(new HelpMeItem("Predefined Styles", "Flat", "", new EventHandler(OnFlatStyle)));
      oItems.Add(new HelpMeItem("Predefined Styles", "Blue", "", new EventHandler(OnBlueStyle)));
      oItems.Add(new HelpMeItem("Predefined Styles", "Bold", "", new EventHandler(OnBoldStyle)));
      oItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue Shape", "", new EventHandler(OnRoyalBlueShapeStyle)));
      oItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue Shape", "", new EventHandler(OnOutlookBlueShapeStyle)));
      oItems.Add(new HelpMeItem("Predefined Styles", "Money Blue Shape", "", new EventHandler(OnMoneyBlueShapeStyle)));
      oItems.Add(new HelpMeItem("Predefined Styles", "Light Sky Shape", "", new EventHandler(OnLightSkyShapeStyle)));

      // How Do I
      oItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
      
      // Help
      oItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
      oItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
      // Items with a null handler still appear in the menu but have no action attached here.
      oItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
      oItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));          
      oItems.Add(new HelpMeItem("Help", "Request Support", "", null));

      // About
      oItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
      oItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

      // The items are grouped by their first string, and those groups match the comments above.
      m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RadioButton", oItems, 170);

      
      m_HelpMeButtonCtrl.Width = 14;
      m_HelpMeButtonCtrl.Height = 14;
		
    }

    #endregion

    #region event handlers
    private void OnUsingFormTemplates(object sender, EventArgs e)
    {
      IHelpService hlpSrv = (IHelpService)this.GetService(typeof(IHelpService));
      // Context attributes are cleared before each help request, so the page shown is the one
      // named here.
      hlpSrv.ClearContextAttributes();
      hlpSrv.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
    }
    private void OnBasicDoc(object sender, EventArgs e)
    {
      IHelpService hlpSrv = (IHelpService)this.GetService(typeof(IHelpService));
      hlpSrv.ClearContextAttributes();
      hlpSrv.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/RadioButton.html");
    }
    private void OnClassRef(object sender, EventArgs e)
    {
      IHelpService hlpSrv = (IHelpService)this.GetService(typeof(IHelpService));
      hlpSrv.ClearContextAttributes();
      hlpSrv.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.RadioButton");
    }

    private void OnAbout(object sender, EventArgs e)
    {
      AboutForm oAbout = new AboutForm();
      oAbout.ShowDialog();
    }

    protected override void OnPaintAdornments(PaintEventArgs pe)
    {
      base.OnPaintAdornments(pe);

      
      
    }

    private void OnLockUnlockControls(object sender, EventArgs e)
    {
      // The lock verb exists only when Verbs found a ContainerPanel, so m_ContainerPanel has been
      // set by the time this runs.
      this.m_ContainerPanel.LockSubcontrols = !this.m_ContainerPanel.LockSubcontrols;  
      // Selecting the panel and then this control replaces the selection twice, and this control
      // ends up selected again.
      this.m_oSelectionService.SetSelectedComponents(new Control[]{this.m_ContainerPanel}, SelectionTypes.Replace);
      this.m_oSelectionService.SetSelectedComponents(new Control[]{this.Control}, SelectionTypes.Replace);
    }

    /// <summary>
    /// The style is applied between ComponentChanging and ComponentChanged, and null is passed as
    /// the old value; both calls are wrapped so a missing Style property or a refused change does
    /// not stop the style from applying.
    /// </summary>
    private void OnBoldStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetBoldStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {
        
      }
    }
    /// <summary>
    /// Uses the same changing, apply, changed sequence as the bold handler. Only the style method
    /// called in the middle differs.
    /// </summary>
    private void OnBlueStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetBlueStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {

      }
    }
    /// <summary>
    /// Same sequence as the bold handler, applying the flat style.
    /// </summary>
    private void OnFlatStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetFlatStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {

      }


    }
    /// <summary>
    /// Same sequence as the bold handler, restoring the default style.
    /// </summary>
    private void OnDefaultStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetDefaultStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {

      }

    }

    /// <summary>
    /// Same sequence as the bold handler. This handler and the two that follow apply the shape
    /// styles.
    /// </summary>
    private void OnLightSkyShapeStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetLightSkyShapeStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {

      }
    }
    private void OnMoneyBlueShapeStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetMoneyBlueShapeStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {

      }
    }
    private void OnOutlookBlueShapeStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetOutlookBlueShapeStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {

      }
    }

    private void OnRoyalBlueShapeStyle(object sender, EventArgs e)
    {
      try
      {
        RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Radio)["Style"]);
      }
      catch
      {

      }
      this.m_Radio.SetRoyalBlueShapeStyle();
      try
      {
        RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Radio)["Style"], null, this.m_Radio.Style);
      }
      catch
      {

      }
    }
    #endregion

    #region overridable properties
    public override DesignerVerbCollection Verbs
    {
      get
      {
        // Walks up from the direct parent and stops at the first ContainerPanel ancestor. A new
        // one-verb collection is returned on each read.
        Control oParent = this.Control.Parent;
        while(oParent != null)
        {
          if(oParent is ContainerPanel)
          {
            this.m_ContainerPanel = oParent as ContainerPanel;
            DesignerVerbCollection verbColl = new DesignerVerbCollection();
            // The verb text shows the action a click will take, so a locked panel offers "Unlock".
            if (m_ContainerPanel.LockSubcontrols)
            {
              this.m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(this.OnLockUnlockControls));
            }
            else
            {
              this.m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(this.OnLockUnlockControls));
            }
            verbColl.Add(this.m_VerbLock);
            return verbColl;
          }
          oParent = oParent.Parent; 
        }
        // Without any ContainerPanel ancestor, the default designer verbs are used.
        return base.Verbs;
      }

    }

    public override SelectionRules SelectionRules
    {
      get
      {
        // Unlike Verbs, this loop checks every ancestor. Any locked ContainerPanel in the chain
        // removes move and resize handles, not just the nearest panel.
        Control toCheck = this.Control.Parent;
        while (toCheck != null)
        {
          if (toCheck == null)
          {
            break;
          }
          else if (toCheck is ContainerPanel)
          {
            ContainerPanel locked = toCheck as ContainerPanel;
            if (locked.LockSubcontrols)
            {
              return SelectionRules.Visible;
            }
          }
          toCheck = toCheck.Parent;
        }

        // With AutoSize on, the control can be moved but has no resize handles; otherwise all four
        // edges can be sized.
        if (m_Radio.AutoSize)
        {
          return SelectionRules.Moveable | SelectionRules.Visible;
        }
        else
        {
          return SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
        }
      }
    }
    #endregion

    #region overridable methods
    protected override void WndProc(ref Message m)
    {
      try
      {
        if (m.Msg == (int)Win32.WinMessages.WM_MOUSEMOVE)
        {
          // Adds the help button lazily, so it is a child of the radio button only while the mouse
          // is over the control.
          if (!this.m_Radio.Controls.Contains(m_HelpMeButtonCtrl))
          {
            this.m_HelpMeButtonCtrl.Left = 2;
            // The button is 14 pixels high. For a control 24 pixels tall, Top becomes 8, and the
            // button's bottom sits 2 pixels above the control's bottom edge.
            this.m_HelpMeButtonCtrl.Top = m_Radio.Height - 16;
            this.m_Radio.Controls.Add(m_HelpMeButtonCtrl);
            // Brought to the front so it is drawn above anything else inside the radio button.
            this.m_HelpMeButtonCtrl.BringToFront();
          }
          // Control.MousePosition is in screen coordinates, and the help button receives it
          // unconverted.
          this.m_HelpMeButtonCtrl.DoMouseMove(Control.MousePosition);
        }
        else  if (m.Msg == (int)Win32.WinMessages.WM_LBUTTONUP)
        {
          this.m_HelpMeButtonCtrl.DoMouseClick(Control.MousePosition);
        }
        else if(m.Msg == WM_MOUSELEAVE)
        {
          // The button is removed only when DoMouseMove returns false for the current position.
          // Either way the message returns early and skips base.WndProc.
          if(!this.m_HelpMeButtonCtrl.DoMouseMove(Control.MousePosition))
            this.m_Radio.Controls.Remove(this.m_HelpMeButtonCtrl);

          return;
        }
      }
      catch {}
      
      // Any exception from the handling above is swallowed, and the message still reaches the base
      // designer.
      base.WndProc(ref m);
    }


    /// <summary>
    /// Built on the first read of ActionLists and reused afterwards.
    /// </summary>
    DesignerActionListCollection actionLists;
    public override DesignerActionListCollection ActionLists
    {
      get
      {
        if (actionLists == null)
        {
          actionLists = new
            DesignerActionListCollection();
          // Two lists are shown: CheckBoxActionList bound to this designer, and
          // CommonDesignActionList bound to the component itself.
          actionLists.Add(new CheckBoxActionList(this));
          actionLists.Add(new CommonDesignActionList(this.Component));
        }

        return actionLists;
      }
    }
    #endregion
	}
}
