/*
 * Provides design-time support for the group box control. It attaches a small help button that
 * appears when the mouse moves over the control, offers predefined style presets and help entries
 * through that button, and adds a lock/unlock verb when the box sits inside a ContainerPanel.
 * Initialize builds the help button and caches the selection service, and WndProc later inserts,
 * drives and removes that button in response to mouse messages. The Verbs getter stores the
 * nearest ContainerPanel, which the toggle handler then flips, so that getter must run before the
 * verb is invoked.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing;
using ObriRex.EntrySet;
using System.Collections.Generic;
using System.Collections;

namespace ObriRex.EntrySet.Controls.Design
{
 [ToolboxItem(false), DesignTimeVisible(false)]
 internal sealed class GroupBoxDesigner : ParentControlDesigner
 {
  /// <summary>
  /// The designed group box, cast once in Initialize; the style handlers and WndProc read it
  /// without null checks, so they depend on Initialize having run.
  /// </summary>
  private ObriRex.EntrySet.Controls.GroupBox
   m_GrpBox;

  /// <summary>
  /// Help button for the bottom-left corner; created in Initialize but only added to the group
  /// box's controls on a mouse move, and removed again on non-client mouse leave.
  /// </summary>
  private HelpMeButtonCtrl m_HelpMeButtonCtrl;
  private ISelectionService m_oSelectionService;
  private DesignerVerb m_VerbLock;
  /// <summary>
  /// Nearest ContainerPanel ancestor, set each time Verbs finds one and used by
  /// OnLockUnlockControls.
  /// </summary>
  private ContainerPanel m_ContainerPanel;

  public GroupBoxDesigner()
  {
  }

  public override void Initialize(IComponent component)
  {
   base.Initialize(component);

   m_GrpBox =(ObriRex.EntrySet.Controls.GroupBox)this.Control;

   m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));

   // Create a collection for the HelpMe! button.
   //
   List<HelpMeItem> helpMeItems = new List<HelpMeItem>();
   helpMeItems.Add(new HelpMeItem("Predefined Styles", "Default", "",new EventHandler(this.OnDefaultStyle)));
   helpMeItems.Add(new HelpMeItem("Predefined Styles", "Outlook White", "",new EventHandler(this.OnOutlookWhiteStyle)));
   helpMeItems.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "",new EventHandler(this.OnOutlookBlueStyle)));
   helpMeItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "",new EventHandler(this.OnMoneyBlueStyle)));
   helpMeItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "",new EventHandler(this.OnRoyalBlueStyle)));
   helpMeItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "",new EventHandler(this.OnLightSkyStyle)));

   helpMeItems.Add(new HelpMeItem("How Do I","Using Form Templates","",new EventHandler(this.OnUsingFormTemplates)));
   helpMeItems.Add(new HelpMeItem("Help", "Basic Documentation", "",new EventHandler(this.OnBasicDoc)));
   helpMeItems.Add(new HelpMeItem("Help", "Class Reference", "",new EventHandler(this.OnClassRef)));

   helpMeItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
   helpMeItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
   helpMeItems.Add(new HelpMeItem("Help", "Request Support", "", null));
   helpMeItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
   helpMeItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(this.OnAbout)));

   m_HelpMeButtonCtrl = new HelpMeButtonCtrl("GroupBox", helpMeItems, 160);
   // A 14-pixel square matches the placement in WndProc: Left 2 and Top Height - 16 leave a
   // 2-pixel margin on the left and bottom.
   m_HelpMeButtonCtrl.Width = 14;
   m_HelpMeButtonCtrl.Height = 14;
  }

  private void OnUsingFormTemplates(object sender, EventArgs e)
  {
   // Context attributes are cleared so that only the address passed below decides what the help
   // viewer shows.
   IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
   oHelpService.ClearContextAttributes();
   oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
  }

  private void OnBasicDoc(object sender, EventArgs e)
  {
   IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
   oHelpService.ClearContextAttributes();
   oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/GroupBox.html");
  }

  private void OnClassRef(object sender, EventArgs e)
  {
   IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
   oHelpService.ClearContextAttributes();
   // Looks up the class reference by the control's full type name as a keyword, not by address.
   oHelpService.ShowHelpFromKeyword(@"ObriRex.EntrySet.Controls.GroupBox");
  }

  private void OnAbout(object sender, EventArgs e)
  {
   ObriRex.EntrySet.Controls.Design.AboutForm af = new ObriRex.EntrySet.Controls.Design.AboutForm();
   // Shown modally, so the designer waits until the about box is closed.
   af.ShowDialog();
  }

  /// <summary>
  /// Left empty so double-clicking the group box in the designer does not run the base default
  /// action.
  /// </summary>
  public override void DoDefaultAction()
  {
  }

  private void OnLightSkyStyle(object sender, EventArgs e)
  {
   object oldStyle = m_GrpBox.Style;
   try
   {
    // The style is applied between the change notifications, and Changed gets the replaced style
    // as oldValue. Failures from either notification are swallowed so the menu click never throws
    // into the designer.
    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_GrpBox)["Style"]);
   }
   catch { }
   m_GrpBox.SetLightSkyStyle();
   try
   {
    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], oldStyle, m_GrpBox.Style);
   }
   catch { }
  }

  private void OnRoyalBlueStyle(object sender, EventArgs e)
  {
   // Same capture, Changing, apply, Changed sequence as the light-sky handler, here with the royal
   // blue preset.
   object oldStyle = m_GrpBox.Style;
   try
   {
    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_GrpBox)["Style"]);
   }
   catch { }
   m_GrpBox.SetRoyalBlueStyle();
   try
   {
    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], oldStyle, m_GrpBox.Style);
   }
   catch { }
  }

  private void OnMoneyBlueStyle(object sender, EventArgs e)
  {
   object oldStyle = m_GrpBox.Style;
   try
   {
    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_GrpBox)["Style"]);
   }
   catch { }
   m_GrpBox.SetMoneyBlueStyle();
   try
   {
    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], oldStyle, m_GrpBox.Style);
   }
   catch { }
  }

  private void OnOutlookBlueStyle(object sender, EventArgs e)
  {
   object oldStyle = m_GrpBox.Style;
   try
   {
    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_GrpBox)["Style"]);
   }
   catch { }
   m_GrpBox.SetOutlookBlueStyle();
   try
   {
    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], oldStyle, m_GrpBox.Style);
   }
   catch { }
  }

  private void OnOutlookWhiteStyle(object sender, EventArgs e)
  {
   object oldStyle = m_GrpBox.Style;
   try
   {
    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_GrpBox)["Style"]);
   }
   catch { }
   m_GrpBox.SetOutlookWhiteStyle();
   try
   {
    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], oldStyle, m_GrpBox.Style);
   }
   catch { }
  }

  private void OnDefaultStyle(object sender, EventArgs e)
  {
   object oldStyle = m_GrpBox.Style;
   try
   {
    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_GrpBox)["Style"]);
   }
   catch { }
   // The default preset goes through the same notifications, so it is recorded by the designer
   // like any other preset.
   m_GrpBox.SetDefaultStyle();
   try
   {
    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_GrpBox)["Style"], oldStyle, m_GrpBox.Style);
   }
   catch { }
  }

  /// <summary>
  /// A box inside a ContainerPanel whose LockSubcontrols is true can be selected but not moved or
  /// resized.
  /// </summary>
  public override SelectionRules SelectionRules
  {
   get
   {
    Control parent;

    // Walks every ancestor, not only the direct parent, so a box inside a plain panel inside a
    // locked ContainerPanel is still locked.
    for (parent = this.Control.Parent; null != parent;
     parent = parent.Parent)
    {
     if (null ==  parent)
     {
      break;
     }

     if (parent is ContainerPanel)
     {
      ContainerPanel grp = parent as ContainerPanel;
      if (grp.LockSubcontrols)
      {
       // Visible alone grants no move or size rules, so no grab handles or dragging are offered.
       return SelectionRules.Visible;
      }
     }
    }

    return base.SelectionRules;

   }
  }

  /// <summary>
  /// Relies on m_ContainerPanel having been set by the Verbs getter that created this verb.
  /// </summary>
  private void OnLockUnlockControls(object sender, EventArgs e)
  {
   m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

   // Selecting the panel and then this control again changes the selection twice, so
   // selection-dependent designer UI such as the verb text and handles is read again with the new
   // lock state.
   m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
   m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);
  }

  public override DesignerVerbCollection Verbs
  {
   get
   {
    Control parent;


    // Stops at the nearest ContainerPanel, whereas SelectionRules checks all of them.
    for (parent = this.Control.Parent; null != parent; parent = parent.Parent)
    {
     if (parent is ContainerPanel)
     {
      m_ContainerPanel = parent as ContainerPanel;
      DesignerVerbCollection verbs = new DesignerVerbCollection();

      // The verb text names the action a click will perform, so a locked panel offers Unlock.
      if (m_ContainerPanel.LockSubcontrols)
      {
       m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(this.OnLockUnlockControls));
      }
      else
      {
       m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(this.OnLockUnlockControls));
      }

      verbs.Add(m_VerbLock);
      return verbs;
     }
    }

    return base.Verbs;
   }
  }

  protected override void WndProc(ref Message m)
  {
   // The button is added lazily on the first mouse move, placed at Left 2 and Top Height - 16; for
   // a box 100 pixels high it sits at y 84 and ends at 98.
   if (m.Msg == 0x200)// WM_MOUSEMOVE
   {
    if (!m_GrpBox.Controls.Contains(m_HelpMeButtonCtrl))
    {
     m_HelpMeButtonCtrl.Left = 2;
     m_HelpMeButtonCtrl.Top = m_GrpBox.Height - 16;

     m_GrpBox.Controls.Add(m_HelpMeButtonCtrl);
     m_HelpMeButtonCtrl.BringToFront();
    }

    // Called on every mouse move with the screen cursor position so the button can track hovering.
    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
   }
   else if (m.Msg == 0x202)// WM_LBUTTONUP
   {
    // A true result means the help button handled the click.
    if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position))
    {
     // Call DefWndProc() directly to eat up Windows message
     //
     DefWndProc(ref m);
     return;
    }
   }
   else if (m.Msg == 0x201)// WM_LBUTTONDOWN
   {
    if ( (m_HelpMeButtonCtrl != null) && (m_HelpMeButtonCtrl.Parent != null))
    {
     // The location is relative to the button's parent, so it is converted to screen coordinates
     // to compare with Cursor.Position.
     Rectangle r = new Rectangle(m_HelpMeButtonCtrl.Parent.PointToScreen(m_HelpMeButtonCtrl.Location), m_HelpMeButtonCtrl.Size);
     if (r.Contains(Cursor.Position))
     {
      // Swallowing the press keeps the designer from starting a selection or drag on the help
      // button.
      DefWndProc(ref m);
      return;
     }
    }
    else
    {
     // Help button not placed yet, so only normal handling applies.
     base.WndProc(ref m);
     return;
    }
   }
   else if (m.Msg == 0x2A3)// WM_NCMOUSELEAVE
   {
    // Removes the button only when the cursor is no longer over it.
    if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
    {
     // Children are collected first because removing them inside the foreach over Controls would
     // change the collection being enumerated.
     ArrayList removeControls = new ArrayList();

     // Clean up HelpMe! button
     foreach (Control c in this.Control.Controls)
     {
      if (c is HelpMeButtonCtrl)
      {
       removeControls.Add(c);
      }
     }

     foreach (Control c in removeControls)
     {
      this.Control.Controls.Remove(c);
     }
    }
   }

   // All other messages, and the handled cases that did not return early, reach the base designer.
   base.WndProc(ref m);
  }

  public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
  {
   get
   {
    // lazy initialization

    if (actionLists == null)
    {
     actionLists = new DesignerActionListCollection();
     // A single action list built on the component and cached, so each read returns the same
     // collection.
     actionLists.Add(new CommonDesignActionList(this.Component));
    }
    return actionLists;
   }
  }

  DesignerActionListCollection actionLists;

 }
}
