/*
 * Design-time behaviour for the EntrySet ComboBox: it attaches and manages a Label or RichLabel as
 * the combo's sticky label, shows a small help button with styles and help topics, and honours
 * locking by an enclosing ContainerPanel. Initialize must run first, because it sets m_Combo and
 * the designer services that every other member reads. Mouse messages reach WndProc, which shows,
 * highlights and removes the help button; its menu items call the style and help handlers.
 * Dragging a label onto the combo goes through OnDragEnter and then OnDragDrop, which finds the
 * live label by name and records the change. The selection and removal handlers keep combo and
 * label apart when both are selected and destroy the label along with the combo.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls.Design
{

  [System.ComponentModel.ToolboxItem(false),
  System.ComponentModel.DesignTimeVisible(false)]
  internal class ComboBoxDesigner : System.Windows.Forms.Design.ControlDesigner
  {
    /// <summary>
    /// Win32 window message identifiers, compared with Message.Msg in WndProc.
    /// </summary>
    const int WM_LBUTTONDOWN = 0x201;
    const int WM_LBUTTONUP = 0x202;
    const int WM_MOUSEMOVE = 0x200;
    const int WM_MOUSEENTER = 0x2A1;
    const int WM_MOUSELEAVE = 0x2A3;

    /// <summary>
    /// Used to turn clipboard-format drag data back into components in OnDragEnter and OnDragDrop.
    /// </summary>
    private IDesignerSerializationService m_oDesignerSerializationService;
    ISelectionService m_oSelectionService = null;

    ComboBox m_Combo = null;
    protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
    /// <summary>
    /// Re-entrancy guard for the SelectionChanging handler, which changes the selection itself and
    /// so can raise the same event again.
    /// </summary>
    bool m_SelectionChanging = false;
    private IDesignerHost m_DesignerHost;
    private IComponentChangeService m_ComponentChangeService;

    /// <summary>
    /// Rebuilt on every read of Verbs, so its caption always matches the panel's current lock
    /// state.
    /// </summary>
    DesignerVerb m_VerbLock;
    /// <summary>
    /// Nearest ContainerPanel ancestor, set only by the Verbs getter and read by
    /// OnLockUnlockControls; it stays null until Verbs has found a panel.
    /// </summary>
    ContainerPanel m_ContainerPanel;

    public ComboBoxDesigner()
    {
    }

	public override void OnSetComponentDefaults()
	{
		// Runs only for a freshly dropped component, after Initialize, so m_Combo and
		// m_DesignerHost are already set.
		base.OnSetComponentDefaults();

		// no text on intial drop
		m_Combo.Text = String.Empty;

		// set the inital font
		if(m_DesignerHost.RootComponent is System.Windows.Forms.Control)
		{
			// If the root being designed is a control, such as the form, the new combo takes its
			// font, so it matches the surrounding text.
			m_Combo.Style.Font = ((System.Windows.Forms.Control)m_DesignerHost.RootComponent).Font;
		}
	}
  
    public override void Initialize(System.ComponentModel.IComponent component)
    {
      base.Initialize(component);
      // Control is available only after base.Initialize, so the cast must come after it; every
      // other member relies on m_Combo set here.
      m_Combo = (ComboBox)Control;

      m_Combo.DisableControls();
      m_Combo.LocationChanged += new EventHandler(m_Combo_LocationChanged);
		m_Combo.SizeChanged += new EventHandler(m_Combo_SizeChanged);


      // The four services fetched here are kept for the designer's lifetime; the two event
      // subscriptions below need the selection and change services.
      m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));

      m_oDesignerSerializationService = (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));

      m_DesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

		m_ComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

		m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
		// Raised for every component removed in the host, not just this combo; the handler filters
		// on m_Combo.
		m_ComponentChangeService.ComponentRemoving += new  ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

      m_Combo.EndInit();

      EnableDragDrop(true);

      ArrayList oHelpMeItems;

      oHelpMeItems = new ArrayList();
      // Each item gives a menu group, a caption and the handler run when it is picked; items built
      // with a null handler get no action here.
      oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
      oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
      oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
      oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
      oHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));

      oHelpMeItems.Add(new HelpMeItem("How Do I", "Adding and Removing Items", "", new EventHandler(OnAddingAndRemovingItems)));
      oHelpMeItems.Add(new HelpMeItem("How Do I", "Accessing Specific Items", "", new EventHandler(OnAccessingSpecificItems)));
		oHelpMeItems.Add(new HelpMeItem("How Do I", "Data Binding", "", new EventHandler(OnDataBinding)));
		oHelpMeItems.Add(new HelpMeItem("How Do I", "Creating a Lookup Table", "", new EventHandler(OnCreatingLookupTable)));
		oHelpMeItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
		oHelpMeItems.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(OnUsingStickyLabels)));
      oHelpMeItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
      oHelpMeItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
      oHelpMeItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
      oHelpMeItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
      oHelpMeItems.Add(new HelpMeItem("Help", "Request Support", "", null));
      oHelpMeItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
      oHelpMeItems.Add(new HelpMeItem("About", "About EntrySet Controls", "", new EventHandler(OnAbout)));

      // The button is built once and only added to the combo's Controls by WndProc when the mouse
      // first moves over the combo.
      m_HelpMeButtonCtrl = new HelpMeButtonCtrl("ComboBox", oHelpMeItems, 160);
      m_HelpMeButtonCtrl.Width = 14;
      m_HelpMeButtonCtrl.Height = 14;

    }

	void OnUsingStickyLabels(object sender, EventArgs e)
	{
		// Each help handler clears the help context attributes, then opens one fixed topic.
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		hs.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_13.htm");
	}


	void OnUsingFormTemplates(object sender, EventArgs e)
	{
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		hs.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
	}

	void OnBasicDoc(object sender, EventArgs e)
	{
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		hs.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/ComboBox.htm");
	}


	void OnClassRef(object sender, EventArgs e)
	{
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		// Unlike the other help handlers, this opens help by keyword lookup on the full type name,
		// not by a fixed topic address.
		hs.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.ComboBox");
	}


	void OnAddingAndRemovingItems(object sender, EventArgs e)
	{
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		hs.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_03.htm");
	}


	void OnAccessingSpecificItems(object sender, EventArgs e)
	{
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		hs.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_04.htm");
	}

	void OnDataBinding(object sender, EventArgs e)
	{
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		hs.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_05.htm");
	}
  
	void OnCreatingLookupTable(object sender, EventArgs e)
	{
		IHelpService hs = (IHelpService)GetService(typeof(IHelpService));

		hs.ClearContextAttributes();
		hs.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_06.htm");
	}
 
	void OnAbout(object sender, EventArgs e)
	{
		// Shown modally, so the designer waits until the dialog closes.
		AboutForm frm = new AboutForm();
		frm.ShowDialog();
	}


	/// <summary>
	/// Runs when the combo is created from existing data rather than dropped new; with no label
	/// attached nothing is rebuilt.
	/// </summary>
	public override void InitializeNonDefault()
	{
		// if it has a label attached, re-adjust stickyness
		// because we have new window handles
		System.Windows.Forms.Control oLabelControl = m_Combo.StickyLabel.LabelControl;
		if(oLabelControl != null)
		{
			// A fresh combo created through the host replaces the old one, with ApplyBox called on
			// it with the old combo.
			ComboBox oComboBox = m_DesignerHost.CreateComponent(typeof(ComboBox)) as ComboBox;

			oComboBox.ApplyBox(m_Combo);
	      
			System.Windows.Forms.Control oParentControl = m_Combo.Parent;

			oParentControl.Controls.Remove(m_Combo);
			oParentControl.Controls.Add(oComboBox);
			// Destroying the old combo below fires the ComponentRemoving handler while m_Combo
			// still points to it, and that handler destroys the attached label; clearing the
			// reference first keeps any label that is not a Label or RichLabel alive.
			if(!(oLabelControl is Label) && !(oLabelControl is RichLabel))
			{
				m_Combo.StickyLabel.SetLabelControl(null);
			}
			// For Label and RichLabel the old label stays attached, so it is destroyed here along
			// with the old combo; oLabelControl still holds it for copying Text and Style below.
			m_DesignerHost.DestroyComponent(m_Combo);
			// Reassigned only after the destroy, so the removal handler matched the old combo
			// rather than the new one.
			m_Combo = oComboBox;

			// if a label control
			if(oLabelControl is Label)
			{
				// create a new one
				Label oLabel = m_DesignerHost.CreateComponent(typeof(Label)) as Label;
				// Text and Style are copied to a label created through the host, which then
				// becomes the new combo's sticky label.
				oLabel.Text = oLabelControl.Text;
				oLabel.Style.ApplyStyle(((Label)oLabelControl).Style);
				oParentControl.Controls.Add(oLabel);
				// attach it
				m_Combo.StickyLabel.SetLabelControl(oLabel);
				// update the design
				m_Combo.UpdateLabelControl();
			}                                                             
			else if(oLabelControl is RichLabel)
			{
				// create a new one
				RichLabel oLabel = m_DesignerHost.CreateComponent(typeof(RichLabel)) as RichLabel;
				oLabel.Text = oLabelControl.Text;
				oLabel.Style.ApplyStyle(((RichLabel)oLabelControl).Style);
				oParentControl.Controls.Add(oLabel);
				// attach it
				m_Combo.StickyLabel.SetLabelControl(oLabel);
				// update the design
				m_Combo.UpdateLabelControl();
			}
			else
			{
				// remove it, but dont delete it
				m_Combo.StickyLabel.SetLabelControl(null);
				// update the design
				m_Combo.UpdateLabelControl();
			}

			// EndInit is called once, after whichever label branch ran.
			m_Combo.EndInit();
		}
    
	}


	/// <summary>
	/// SetSelectedComponents below changes the selection again, which can raise this event inside
	/// itself; the flag makes that nested call return at once.
	/// </summary>
	void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
	{
		// this stops a conflict about sticky labels
		if(m_SelectionChanging)
		{
			return;
		}
		m_SelectionChanging = true;

		// if the selection is the sticky combo and the sticky label, remove the sticky label so they
		// can move around independently
		if(m_Combo.StickyLabel.LabelControl != null && m_oSelectionService.GetComponentSelected(m_Combo.StickyLabel.LabelControl) && m_oSelectionService.GetComponentSelected(m_Combo))
		{
			// Copies the current selection and drops only the label; SelectionTypes.Replace then
			// makes the copy the whole new selection.
			System.Collections.ArrayList oArray = new System.Collections.ArrayList(m_oSelectionService.GetSelectedComponents());
			oArray.Remove(m_Combo.StickyLabel.LabelControl);
			m_oSelectionService.SetSelectedComponents(oArray, SelectionTypes.Replace);

		}
		m_SelectionChanging = false;

	}

	void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
	{
		// Only the removal of this designer's combo matters; removals of other components, its own
		// label among them, pass through.
		if(e.Component != m_Combo)
		{
			return;
		}

		// remove the label control sticky reference if it is set
		if(m_Combo.StickyLabel != null && m_Combo.StickyLabel.LabelControl != null)
		{
			// The label is taken off its parent before being destroyed, so deleting the combo
			// deletes its sticky label as well.
			m_Combo.StickyLabel.LabelControl.Parent.Controls.Remove(m_Combo.StickyLabel.LabelControl);
			m_DesignerHost.DestroyComponent(m_Combo.StickyLabel.LabelControl);
		}
	}

    protected override void OnDragDrop(System.Windows.Forms.DragEventArgs de)
    {
      base.OnDragDrop(de);

      // Drags from within the design surface arrive as a data object whose type name is matched as
      // text; its DragComponents list is read through reflection.
      System.Type oType = de.Data.GetType();

      if(oType.Name == "BehaviorDataObject")
      {
        System.Reflection.PropertyInfo oPropInfo = oType.GetProperty("DragComponents");

        ArrayList oDragComponents = oPropInfo.GetValue(de.Data, null)  as  ArrayList;

        if(oDragComponents != null && oDragComponents.Count > 0)
        {
          object oDragComponent = oDragComponents[0];
          // Only the first dragged component is checked, and by exact type, so subclasses of Label
          // or RichLabel are not attached along this path.
          if(oDragComponent.GetType() == typeof(Label))
          {
            Label oDragLabel = oDragComponent as Label;
            // The dragged object may not be the control on the form, so the live one is looked up
            // by Name; it is null when no control in the tree has that name.
            Label oLabel = GetSameControl(oDragLabel) as Label;

            // Leaving only the combo selected also runs the SelectionChanging handler, which would
            // otherwise strip the label from a joint selection.
            m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { m_Combo }, SelectionTypes.Replace);
            // Change notifications go out around the assignment, and their failures are ignored,
            // so the drop still takes effect if the designer cannot record it.
            object oldLabelControl = m_Combo.StickyLabel.LabelControl;
            try
            {
              this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
            }
            catch{}

            m_Combo.StickyLabel.LabelControl = oLabel;
            m_Combo.UpdateLabelControl();
            // Keeps the combo above the label in z-order after attaching it.
            m_Combo.BringToFront();
            
            try
            {
              this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, oLabel);
            }
            catch{}

            return;
          }
          else if(oDragComponent.GetType() == typeof(RichLabel))
          {
            RichLabel oDragLabel = oDragComponent as RichLabel;
            RichLabel oLabel = GetSameControl(oDragLabel) as RichLabel;

            // Same steps as the Label branch: select only the combo, announce the change, attach,
            // update and bring to front.
            m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { m_Combo }, SelectionTypes.Replace);
            object oldLabelControl = m_Combo.StickyLabel.LabelControl;
            try
            {
              this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
            }
            catch{}

            m_Combo.StickyLabel.LabelControl = oLabel;
            m_Combo.UpdateLabelControl();
            m_Combo.BringToFront();
            
            try
            {
              this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, oLabel);
            }
            catch{}
            return;
          }
        }
      }
      else
      {
        // For clipboard-format data, formats are tried in order and only the first one with data
        // is used.
        string[] Formats = de.Data.GetFormats();
        foreach(string format in Formats)
        {
          object oObject = de.Data.GetData(format);
          if(oObject != null)
          {
            // Deserialize may throw or return null; the try below covers deserializing and enumerating
            // the result, so such a failure is written to the console and the drop is ignored.
            try
            {
              System.Collections.ICollection oCollection = m_oDesignerSerializationService.Deserialize(oObject);
              foreach(object oCollectionObject in oCollection)
              {
                // Here the type is tested with is, so subclasses also match, unlike the exact type
                // test in the branch above.
                if(oCollectionObject is Label)
                {
                  Label oDragLabel = oCollectionObject as Label;
                  Label oLabel = GetSameControl(oDragLabel) as Label;

                  m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { m_Combo }, SelectionTypes.Replace);
                  object oldLabelControl = m_Combo.StickyLabel.LabelControl;
                  try
                  {
                    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
                  }
                  catch{}
                  
                  m_Combo.StickyLabel.LabelControl = oLabel;
                  m_Combo.UpdateLabelControl();
                  m_Combo.BringToFront();
                  
                  try
                  {
                    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, oLabel);
                  }
                  catch{}
                  // Returns on the first label found; any later objects in the collection are not
                  // attached.
                  return;
                }
                else if(oCollectionObject is RichLabel)
                {
                  RichLabel oDragLabel = oCollectionObject as RichLabel;
                  RichLabel oLabel = GetSameControl(oDragLabel) as RichLabel;

                  m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { m_Combo }, SelectionTypes.Replace);
                  object oldLabelControl = m_Combo.StickyLabel.LabelControl;
                  try
                  {
                    this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["LabelControl"]);
                  }
                  catch{}
                  
                  m_Combo.StickyLabel.LabelControl = oLabel;
                  m_Combo.UpdateLabelControl();
                  m_Combo.BringToFront();
                  
                  try
                  {
                    this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["LabelControl"], oldLabelControl, oLabel);
                  }
                  catch{}
                  return;
                }
              }
            }
            catch(Exception oe)
            {
              System.Console.Out.WriteLine(oe.ToString());
            }
            // Reached when the first non-null format held no label or failed to deserialize; later
            // formats are not tried.
            break;
          }
        }

      }
    }


    System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control)
    {
      // Climbs to the topmost parent so the whole tree of the form is searched, not just the
      // combo's own siblings.
      System.Windows.Forms.Control seeker = m_Combo;
      while(seeker.Parent != null)
      {
        seeker = seeker.Parent;
      }
      
      System.Windows.Forms.Control oResult;

      // The root itself is never compared; only its descendants are searched, depth first.
      foreach(System.Windows.Forms.Control cont in seeker.Controls)
      {
        oResult = GetSameControl(control, cont);
        if(oResult != null)
        {
          return oResult;
        }
      }

      return null;
    }

    System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control, System.Windows.Forms.Control subControl)
    {
      // Matches by Name alone, checking the node before its children, so the first match in that
      // order wins.
      if(control.Name == subControl.Name)
      {
        return subControl;
      }

      System.Windows.Forms.Control oResult;

      foreach(System.Windows.Forms.Control cont in subControl.Controls)
      {
        oResult = GetSameControl(control, cont);
        if(oResult != null)
        {
          return oResult;
        }
      }

      return null;
    }

    /// <summary>
    /// Accepts the drag as a move only when a Label or RichLabel is found, with the same two data
    /// paths as OnDragDrop.
    /// </summary>
    protected override void OnDragEnter(System.Windows.Forms.DragEventArgs de)
    {
      base.OnDragEnter (de);

      System.Type oType = de.Data.GetType();

      if(oType.Name == "BehaviorDataObject")
      {
        System.Reflection.PropertyInfo oPropInfo = oType.GetProperty("DragComponents");

        ArrayList oDragComponents = oPropInfo.GetValue(de.Data, null)  as  ArrayList;

        if(oDragComponents != null && oDragComponents.Count > 0)
        {
          object oDragComponent = oDragComponents[0];
          if(oDragComponent.GetType() == typeof(Label) || oDragComponent.GetType() == typeof(RichLabel))
          {
            de.Effect = System.Windows.Forms.DragDropEffects.Move;
            return;
          }
        }
      }
      else
      {
        string[] Formats = de.Data.GetFormats();
        // Unlike OnDragDrop, every format is tried here until a label is found, and
        // deserialization failures are ignored silently.
        foreach(string format in Formats)
        {
          object oObject = de.Data.GetData(format);
          if(oObject != null)
          {
            try
            {
              System.Collections.ICollection oCollection = m_oDesignerSerializationService.Deserialize(oObject);
              foreach(object oCollectionObject in oCollection)
              {
                if(oCollectionObject is Label || oCollectionObject is RichLabel)
                {
                  de.Effect = System.Windows.Forms.DragDropEffects.Move;
                  return;
                }
              }
            }
            catch{}
          }
        }
      }
      // Reached for anything that is not a label, so the cursor shows that the drop is refused.
      de.Effect = System.Windows.Forms.DragDropEffects.None;
    }


    void OnDefaultStyle(object sender, EventArgs e)
    {
      try
      {
        // Every style handler announces the change on Style before and after applying the style,
        // with null as the old value, ignoring any failure to announce.
        this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
      }
      catch{}
      m_Combo.SetDefaultStyle();
      
      try
      {
        this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
      }
      catch{}
    
    }

    /// <summary>
    /// Same notify, apply, notify pattern as OnDefaultStyle, only the preset differs.
    /// </summary>
    void OnOrangeBoxStyle(object sender, EventArgs e)
    {
      try
      {
        this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
      }
      catch{}
      m_Combo.SetOrangeBoxStyle();
      
      try
      {
        this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
      }
      catch{}
    }

    void OnRedAlertStyle(object sender, EventArgs e)
    {
      try
      {
        this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
      }
      catch{}
      m_Combo.SetRedAlertStyle();
      
      try
      {
        this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
      }
      catch{}
    }

    void OnLightSkyStyle(object sender, EventArgs e)
    {
      try
      {
        this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
      }
      catch{}
      m_Combo.SetLightSkyStyle();
      
      try
      {
        this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
      }
      catch{}
    }

    void OnMoneyBlueStyle(object sender, EventArgs e)
    {
      try
      {
        this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_Combo)["Style"]);
      }
      catch{}
      m_Combo.SetMoneyBlueStyle();
      
      try
      {
        this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_Combo)["Style"], null, m_Combo.Style);
      }
      catch{}
    }


    public override SelectionRules SelectionRules
    {
      get
      {
        // Walks every ancestor; any ContainerPanel above with LockSubcontrols set limits the combo
        // to Visible, so it can be neither moved nor resized.
        for(System.Windows.Forms.Control oParent = this.Control.Parent; oParent != null; oParent = oParent.Parent)
        {
          if(oParent == null)
          {
            break;
          }
          if(oParent is ContainerPanel)
          {
            ContainerPanel oPanel = oParent as ContainerPanel;
            if(oPanel.LockSubcontrols)
            {
              return SelectionRules.Visible;
            }
          }
        }
        // An unlocked panel does not stop the search, so a locked panel higher up still applies.
        return base.SelectionRules;

      }
    }


    void OnLockUnlockControls(object sender, EventArgs e)
    {
      // Relies on Verbs having stored m_ContainerPanel, which the verb built there ensures before
      // this handler can be called.
      m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
      // Selecting the panel and then the control again moves the selection away and back, so the
      // control's selection rules and verbs are taken afresh with the new lock state.
      m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { m_ContainerPanel }, SelectionTypes.Replace);
      m_oSelectionService.SetSelectedComponents(new System.Windows.Forms.Control[] { Control }, SelectionTypes.Replace);
    }


    public override DesignerVerbCollection Verbs
    {
      get
      {
        
        // Only the nearest ContainerPanel ancestor is used for the verb, even though
        // SelectionRules checks all of them.
        for(System.Windows.Forms.Control oParent = this.Control.Parent; oParent != null; oParent = oParent.Parent)
        {
          if(oParent is ContainerPanel)
          {
            m_ContainerPanel = oParent as ContainerPanel;
            DesignerVerbCollection oCollection = new System.ComponentModel.Design.DesignerVerbCollection();

            // The caption offers the opposite of the current state, for example Unlock when the
            // panel is locked.
            if(m_ContainerPanel.LockSubcontrols)
            {
              m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(this.OnLockUnlockControls));
            }
            else
            {
              m_VerbLock	= new DesignerVerb("Lock Sub Controls", new EventHandler(this.OnLockUnlockControls));
            }

            oCollection.Add(m_VerbLock);
            return oCollection;

          }
        }
        return base.Verbs;
      }
    }

    /// <summary>
    /// Returning false keeps mouse input in the designer rather than passing it to the combo, so
    /// WndProc sees the messages that drive the help button; the refresh repaints on every hit
    /// test.
    /// </summary>
    protected override bool GetHitTest(System.Drawing.Point point)
    {
      m_Combo.Refresh();
      return false;
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
		if (m.Msg == WM_MOUSEMOVE)
		{
			// display the helpme button
			if(!m_Combo.Controls.Contains(m_HelpMeButtonCtrl))
			{
				// Placed 2 px from the left and 16 px above the bottom; for a 21 px tall combo
				// that is Top 5, so the 14 px button spans 5 to 19.
				m_HelpMeButtonCtrl.Left = 2;
				m_HelpMeButtonCtrl.Top = m_Combo.Height - 16;
				m_Combo.Controls.Add(m_HelpMeButtonCtrl);
				m_HelpMeButtonCtrl.BringToFront();
			}
			
			// highlight the helpme button if necessary
			m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
			m_Combo.Refresh();
		}
		// if the mouse goes up and the help button is highlighted, open the context menu
		else if (m.Msg == WM_LBUTTONUP)
		{
			m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
			m_Combo.Refresh();
		}
		// if the mouse went off the control, remove the help me button
		else if (m.Msg == WM_MOUSELEAVE)
		{
			// The button is removed only when DoMouseMove reports false for the current cursor
			// position.
			if(m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position) == false)
			{
				// Matching children are gathered first, because removing them while looping over
				// Controls would change the collection being enumerated.
				ArrayList oRemoveList = new ArrayList();
				foreach(System.Windows.Forms.Control oControl in Control.Controls)
				{
					if(oControl is HelpMeButtonCtrl)
					{
						oRemoveList.Add(oControl);
					}
				}

				foreach(System.Windows.Forms.Control oControl in oRemoveList)
				{
					Control.Controls.Remove(oControl);
				}
			}
			m_Combo.Refresh();
		}
		// Every message, handled above or not, still goes to the base designer.
		base.WndProc (ref m);
    }

	/// <summary>
	/// Repaints the combo whenever it is moved on the design surface.
	/// </summary>
	private void m_Combo_LocationChanged(object sender, EventArgs e)
	{
		m_Combo.Refresh();
	}

	/// <summary>
	/// Repaints the combo whenever it is resized, as for a move.
	/// </summary>
	private void m_Combo_SizeChanged(object sender, EventArgs e)
	{
		m_Combo.Refresh();
	}

  }
}
