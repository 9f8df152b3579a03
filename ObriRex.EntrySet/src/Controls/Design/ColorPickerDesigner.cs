/*
 * Adds design-time behavior to a ColorPicker. Initialize hooks the designer's selection,
 * component-change and serialization services, and the handlers then use them to keep the picker
 * and its sticky label together. Dropping a Label or RichLabel onto the picker links it through
 * the LabelControl property, deleting the picker deletes that label, and selecting both removes
 * the label from the selection. A small help button appears on mouse movement and offers
 * predefined styles, help pages and an about box. When the picker sits inside a ContainerPanel, a
 * lock verb and the selection rules follow that panel's LockSubcontrols flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design
{
	#region ColorPickerDesigner class
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	class ColorPickerDesigner : ControlDesigner
	{
        #region Constants

        /// <summary>
        /// Win32 window message identifiers; WndProc compares Message.Msg against these to drive
        /// the help button.
        /// </summary>
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        const int WM_MOUSEMOVE = 0x0200;
        const int WM_MOUSEENTER = 0x0281;
        const int WM_MOUSELEAVE = 0x02A3;

        #endregion

        #region Private Members

        /// <summary>
        /// The designed control, cast from Control in Initialize; InitializeNonDefault can replace
        /// it with a newly created picker.
        /// </summary>
        ColorPicker m_ColorPicker = null;
        ISelectionService m_oSelectionService = null;
        IDesignerSerializationService m_oDesignerSerializationService = null;
        /// <summary>
        /// Help button drawn in the picker's lower-left corner; it is created once in Initialize
        /// and added to or removed from the picker's Controls in WndProc.
        /// </summary>
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl = null;
        IDesignerHost m_DesignerHost = null;
        /// <summary>
        /// Reentrancy guard: the SelectionChanging handler calls SetSelectedComponents, which
        /// raises SelectionChanging again, and this flag makes that nested call return at once.
        /// </summary>
        bool m_SelectionChanging = false;
        IComponentChangeService m_ComponentChangeService = null;
        /// <summary>
        /// Nearest ContainerPanel ancestor, cached by the Verbs getter so the lock verb's handler
        /// knows which panel to toggle.
        /// </summary>
        ContainerPanel m_ContainerPanel = null;
        DesignerVerb m_VerbLock = null;
        #endregion

        #region Constructors

        public ColorPickerDesigner()
		{

		}

		#endregion

		#region Control Designer Overrides

        public override void OnSetComponentDefaults()
        {
            base.OnSetComponentDefaults();
            // The root component is the top-level designed object; when it is a Control, its Font
            // is copied so a new picker matches it, and any other root leaves the style font as it
            // was.
            if (m_DesignerHost.RootComponent is Control)
                m_ColorPicker.Style.Font = (m_DesignerHost.RootComponent as Control).Font;
        }
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

			// The cast is not checked; every later member assumes this designer is attached to a
			// ColorPicker.
			m_ColorPicker = Control as ColorPicker;
            m_ColorPicker.DisableControls();
            m_ColorPicker.LocationChanged += new EventHandler(m_ColorPicker_LocationChanged);
            m_ColorPicker.SizeChanged += new EventHandler(m_ColorPicker_SizeChanged);
            // The services are fetched once and kept; the selection and change services are used
            // below without a null check, so the host must supply them.
            m_oSelectionService = GetService(typeof(ISelectionService)) as ISelectionService;
            m_oDesignerSerializationService = GetService(typeof(IDesignerSerializationService))
                as IDesignerSerializationService;
            m_DesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            m_ComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            // These two subscriptions keep the sticky label tied to the picker: one drops the
            // label from a joint selection, the other deletes the label when the picker is
            // removed.
            m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
            m_ComponentChangeService.ComponentRemoving +=
                new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);


            m_ColorPicker.EndInit();
            
            // Enabling drag and drop is what routes OnDragEnter and OnDragDrop to this designer,
            // so labels can be dropped onto the picker.
            EnableDragDrop(true);

            // Each item pairs a menu category with a caption and a handler; the items given a null
            // handler get no action from this class.
            List<HelpMeItem> lstHelpMeItems = new List<HelpMeItem>();
            lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Default", "",
                new EventHandler(OnDefaultStyle)));
            lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "",
    new EventHandler(OnMoneyBlueStyle)));
            lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "",
    new EventHandler(OnLightSkyStyle)));
            lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Red Alert", "",
    new EventHandler(OnRedAlertStyle)));
            lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Orange Box", "",
    new EventHandler(OnOrangeBoxStyle)));
            lstHelpMeItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "",
new EventHandler(OnUsingFormTemplates)));
            lstHelpMeItems.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "",
new EventHandler(OnUsingStickyLabels)));
            lstHelpMeItems.Add(new HelpMeItem("Help", "Basic Documentation", "",
    new EventHandler(OnBasicDoc)));
            lstHelpMeItems.Add(new HelpMeItem("Help", "Class Reference", "",
    new EventHandler(OnClassRef)));
            lstHelpMeItems.Add(new HelpMeItem("Help", "Show Online FAQ", "",
    null));
            lstHelpMeItems.Add(new HelpMeItem("Help", "Discussion Forum", "",
    null));
            lstHelpMeItems.Add(new HelpMeItem("Help", "Request Support", "",
    null));
            lstHelpMeItems.Add(new HelpMeItem("About", "Buy Online Now!", "",
    null));
            lstHelpMeItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "",
    new EventHandler(OnAbout)));
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("ColorPicker", lstHelpMeItems, 210);
            
            // A 14 by 14 button fits the placement in WndProc at Left 2 and Top Height - 16,
            // leaving 2 pixels to its left and below it; on a picker 24 pixels high it sits at Top
            // 8.
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        private void OnUsingStickyLabels(object sender, EventArgs e)
        {
            // Each help handler fetches IHelpService when it is clicked, clears its context
            // attributes and then opens one fixed page; the cast assumes the host provides the
            // service.
            IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
            oHelpService.ClearContextAttributes();
            oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingStickyLabelsHowDoI.html");
        }

        private void OnUsingFormTemplates(object sender, EventArgs e)
        {
            IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
            oHelpService.ClearContextAttributes();
            oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
            oHelpService.ClearContextAttributes();
            oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/ColorPicker.html");

        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
            oHelpService.ClearContextAttributes();
            // Unlike the URL handlers, this one asks the help system to resolve the picker's full
            // type name as a keyword.
            oHelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.ColorPicker");

        }

        private void OnDisplayDate(object sender, EventArgs e)
        {
            // Same fetch, clear and open sequence as the other URL handlers, with a different
            // fixed page.
            IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
            oHelpService.ClearContextAttributes();
            oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/DisplayingDateInCustomFormatDoI.html");
        }

        private void OnSettingReturning(object sender, EventArgs e)
        {
            IHelpService oHelpService = (IHelpService)GetService(typeof(IHelpService));
            oHelpService.ClearContextAttributes();
            oHelpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/SettingAndReturningDatesDoI.html");
        }

        private void OnAbout(object sender, EventArgs e)
        {
            // Show the about form.
            AboutForm oAboutForm = new AboutForm();
            // ShowDialog blocks until the about box is closed.
            oAboutForm.ShowDialog();
        }

        public override void InitializeNonDefault()
        {
            // Nothing happens unless the picker already carries a sticky label; otherwise the
            // picker is swapped for a newly created one and the label is rebuilt to match.
            Control oLabelControl = m_ColorPicker.StickyLabel.LabelControl;
            if (oLabelControl != null)
            {
                ColorPicker oColorPicker = m_DesignerHost.CreateComponent(typeof(ColorPicker)) as ColorPicker;
                // The new picker receives the old one through ApplyBox before the swap; the parent
                // is read first so the new picker can take the old one's place in the same
                // Controls collection.
                oColorPicker.ApplyBox(m_ColorPicker);
                Control oParent = m_ColorPicker.Parent;
                oParent.Controls.Remove(m_ColorPicker);
                oParent.Controls.Add(oColorPicker);
                // A label of any type other than Label or RichLabel is unlinked before the old
                // picker is destroyed, so the ComponentRemoving handler leaves that control alone;
                // a Label or RichLabel stays linked and is destroyed with the old picker, which is
                // why a copy is built below.
                if (!(oLabelControl is Label) && !(oLabelControl is RichLabel))
                {
                    m_ColorPicker.StickyLabel.SetLabelControl(null);
                }
                m_DesignerHost.DestroyComponent(m_ColorPicker);
                // From here on the designer works with the new picker, so later handlers and the
                // ComponentRemoving check refer to it.
                m_ColorPicker = oColorPicker;

                if (oLabelControl is Label)
                {
                    // The replacement is created through the designer host, takes the text and
                    // style from the reference captured at the start, is added to the same parent
                    // and is then linked and repositioned through UpdateLabelControl.
                    Label oLabel = m_DesignerHost.CreateComponent(typeof(Label)) as Label;
                    oLabel.Text = oLabelControl.Text;
                    oLabel.Style.ApplyStyle((oLabelControl as Label).Style);
                    oParent.Controls.Add(oLabel);
                    m_ColorPicker.StickyLabel.SetLabelControl(oLabel);
                    m_ColorPicker.UpdateLabelControl();
                }
                else if (oLabelControl is RichLabel)
                {
                    RichLabel oRichLabel = m_DesignerHost.CreateComponent(typeof(RichLabel)) as RichLabel;
                    oRichLabel.Text = oLabelControl.Text;
                    oRichLabel.Style.ApplyStyle((oLabelControl as RichLabel).Style);
                    oParent.Controls.Add(oRichLabel);
                    m_ColorPicker.StickyLabel.SetLabelControl(oRichLabel);
                    m_ColorPicker.UpdateLabelControl();
                }
                else
                {
                    // In this branch the new picker ends up with no label.
                    m_ColorPicker.StickyLabel.SetLabelControl(null);
                    m_ColorPicker.UpdateLabelControl();
                }
                // EndInit is called on the new picker, matching the call Initialize makes on the
                // original.
                m_ColorPicker.EndInit();
            }
        }


        private void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
        {
            if (m_SelectionChanging)
                return;
            m_SelectionChanging = true;
            // Acts only when both the picker and its label are selected: the label is taken out
            // and the rest kept, so selecting picker, label and a button leaves picker and button
            // selected.
            if (m_ColorPicker.StickyLabel.LabelControl != null &&
                m_oSelectionService.GetComponentSelected(m_ColorPicker.StickyLabel.LabelControl) &&
                m_oSelectionService.GetComponentSelected(m_ColorPicker))
            {
                // The current selection is copied into a list because the selection is then
                // replaced with that edited copy.
                List<object> lstSelectedComponents = new List<object>();
                foreach (object ctrl in m_oSelectionService.GetSelectedComponents())
                    lstSelectedComponents.Add(ctrl);
                lstSelectedComponents.Remove(m_ColorPicker.StickyLabel.LabelControl);
                m_oSelectionService.SetSelectedComponents(lstSelectedComponents,
                    SelectionTypes.Replace);
            }
            m_SelectionChanging = false;
        }

        private void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
        {
            // ComponentRemoving fires for every component in the designer, so only the removal of
            // this picker is handled.
            if (e.Component != m_ColorPicker)
                return;

            if (m_ColorPicker.StickyLabel != null && m_ColorPicker.StickyLabel.LabelControl != null)
            {
                // The label is detached from its parent and then destroyed, so deleting the picker
                // removes its sticky label too; a picker without a label is removed alone.
                m_ColorPicker.StickyLabel.LabelControl.Parent.Controls.Remove(m_ColorPicker.StickyLabel.LabelControl);
                m_DesignerHost.DestroyComponent(m_ColorPicker.StickyLabel.LabelControl);
            }
        }

        protected override void OnDragDrop(DragEventArgs de)
        {
            // The outer catch swallows every failure, so a drop that cannot be read does nothing
            // beyond the base handling.
            try
            {
                base.OnDragDrop(de);
                {
                    Type oType = de.Data.GetType();
                    // A drag started on the design surface carries a data object that is
                    // recognised by its type name and read by reflection through its
                    // DragComponents property; only the first dragged component is examined.
                    if (oType.Name == "BehaviorDataObject")
                    {
                        PropertyInfo oPropertyInfo = oType.GetProperty("DragComponents");
                        ArrayList lstComponents = oPropertyInfo.GetValue(de.Data, null) as ArrayList;
                        if (lstComponents != null && lstComponents.Count > 0)
                        {
                            object oComponent = lstComponents[0];
                            // The exact type must be Label or RichLabel on this path, so a
                            // subclass of either is not linked here, whereas the deserialization
                            // path below uses is and accepts subclasses.
                            if (oComponent.GetType() == typeof(Label))
                            {
                                Label oLabel = oComponent as Label;
                                // The dragged object is matched by Name against the controls on
                                // the form, and that live control is what gets linked; a name with
                                // no match yields null.
                                Label oSameLabel = GetSameControl(oLabel) as Label;

                                // The picker becomes the only selection, and the LabelControl
                                // change is wrapped in RaiseComponentChanging and
                                // RaiseComponentChanged with the old and new label so the designer
                                // records it; errors from either notification are ignored.
                                m_oSelectionService.SetSelectedComponents(new Control[] { m_ColorPicker },
                                    SelectionTypes.Replace);
                                // The previous label is kept only so it can be reported as the old
                                // value.
                                object oldLabelControl = m_ColorPicker.StickyLabel.LabelControl;
                                try
                                {
                                    RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"]);
                                }
                                catch { }
                                m_ColorPicker.StickyLabel.LabelControl = oSameLabel;
                                m_ColorPicker.UpdateLabelControl();
                                // BringToFront moves the picker above its siblings, the linked
                                // label included.
                                m_ColorPicker.BringToFront();
                                try
                                {
                                    RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"],
                                        oldLabelControl, oSameLabel);
                                }
                                catch { }
                                return;
                            }
                            else if (oComponent.GetType() == typeof(RichLabel))
                            {
                                RichLabel oRichLabel = oComponent as RichLabel;
                                RichLabel oSameRichLabel = GetSameControl(oRichLabel) as RichLabel;

                                m_oSelectionService.SetSelectedComponents(new Control[] { m_ColorPicker },
                                    SelectionTypes.Replace);
                                object oldLabelControl = m_ColorPicker.StickyLabel.LabelControl;
                                try
                                {
                                    RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"]);
                                }
                                catch { }
                                m_ColorPicker.StickyLabel.LabelControl = oSameRichLabel;
                                m_ColorPicker.UpdateLabelControl();
                                m_ColorPicker.BringToFront();
                                try
                                {
                                    RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"],
                                        oldLabelControl, oSameRichLabel);
                                }
                                catch { }
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Other data objects are tried one format at a time: the first format with
                        // non-null data is deserialized through the designer serialization
                        // service, and the first Label or RichLabel found is linked the same way
                        // as above.
                        string[] aFormats = de.Data.GetFormats();
                        foreach (string sDataFormat in aFormats)
                        {
                            object oData = de.Data.GetData(sDataFormat);
                            if (oData != null)
                            {
                                ICollection oDrag = m_oDesignerSerializationService.Deserialize(oData);
                                try
                                {
                                    foreach (object oObject in oDrag)
                                    {
                                        if (oObject is Label)
                                        {
                                            Label oLabel = oObject as Label;
                                            Label oSameLabel = GetSameControl(oLabel) as Label;

                                            m_oSelectionService.SetSelectedComponents(new Control[] { m_ColorPicker },
                                                SelectionTypes.Replace);
                                            object oldLabelControl = m_ColorPicker.StickyLabel.LabelControl;
                                            try
                                            {
                                                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"]);
                                            }
                                            catch { }
                                            m_ColorPicker.StickyLabel.LabelControl = oSameLabel;
                                            m_ColorPicker.UpdateLabelControl();
                                            m_ColorPicker.BringToFront();
                                            try
                                            {
                                                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"],
                                                    oldLabelControl, oSameLabel);
                                            }
                                            catch { }
                                            return;
                                        }
                                        else if (oObject is RichLabel)
                                        {
                                            RichLabel oRichLabel = oObject as RichLabel;
                                            RichLabel oSameRichLabel = GetSameControl(oRichLabel) as RichLabel;

                                            m_oSelectionService.SetSelectedComponents(new Control[] { m_ColorPicker },
                                                SelectionTypes.Replace);
                                            object oldLabelControl = m_ColorPicker.StickyLabel.LabelControl;
                                            try
                                            {
                                                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"]);
                                            }
                                            catch { }
                                            m_ColorPicker.StickyLabel.LabelControl = oSameRichLabel;
                                            m_ColorPicker.UpdateLabelControl();
                                            m_ColorPicker.BringToFront();
                                            try
                                            {
                                                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["LabelControl"],
                                                    oldLabelControl, oSameRichLabel);
                                            }
                                            catch { }
                                            return;
                                        }
                                    }
                                    // The loop stops after that first non-null format whether or
                                    // not a label was found, so later formats are never tried.
                                    break;
                                }
                                catch (Exception eError)
                                {
                                    // A failure while reading the deserialized objects or linking
                                    // is written to the console and ends the loop without a link.
                                    Console.Out.WriteLine(eError.ToString());
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            
        }

        /// <summary>
        /// Climbs to the picker's topmost ancestor and searches its descendants for the first
        /// control whose Name equals the given control's; the topmost control itself is not
        /// compared. A dropped object named label1, for example, resolves to the form's own label1.
        /// </summary>
        private Control GetSameControl(Control control)
        {
            Control oComponent = control;

            Control oBaseControl = m_ColorPicker;
            while (oBaseControl.Parent != null)
                oBaseControl = oBaseControl.Parent;

            foreach (Control ctr in oBaseControl.Controls)
            {
                Control oSameControl = GetSameControl(oComponent, ctr);
                if (oSameControl != null)
                    return oSameControl;
            }
            return null;
        }

        /// <summary>
        /// Depth-first in pre-order: a control is compared before its children and the first match
        /// wins, so when two controls share a name the one reached earlier is returned.
        /// </summary>
        private Control GetSameControl(Control control, Control subControl)
        {
            if (control.Name == subControl.Name)
                return subControl;

            foreach (Control ctr in subControl.Controls)
            {
                Control oSameControl = GetSameControl(control, ctr);
                if (oSameControl != null)
                    return oSameControl;
            }
            return null;
        }


        protected override void OnDragEnter(DragEventArgs de)
        {
            // Uses the same type tests as OnDragDrop to pick the cursor effect: Move when the
            // first dragged component, or an object deserialized from a format, is a Label or
            // RichLabel.
            try
            {
                base.OnDragEnter(de);
                {
                    Type oType = de.Data.GetType();
                    if (oType.Name == "BehaviorDataObject")
                    {
                        PropertyInfo oPropertyInfo = oType.GetProperty("DragComponents");
                        ArrayList lstComponents = oPropertyInfo.GetValue(de.Data, null) as ArrayList;
                        if (lstComponents != null && lstComponents.Count > 0)
                        {
                            object oComponent = lstComponents[0];
                            if (oComponent.GetType() == typeof(Label) || oComponent.GetType() == typeof(RichLabel))
                            {
                                de.Effect = DragDropEffects.Move;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Unlike OnDragDrop, this loop goes on to later formats when one yields no
                        // label, and errors while reading the deserialized objects are ignored.
                        string[] aFormats = de.Data.GetFormats();
                        foreach (string sDataFormat in aFormats)
                        {
                            object oData = de.Data.GetData(sDataFormat);
                            if (oData != null)
                            {
                                ICollection oDrag = m_oDesignerSerializationService.Deserialize(oData);
                                try
                                {
                                    foreach (object oObject in oDrag)
                                    {
                                        if (oObject is Label || oObject is RichLabel)
                                        {
                                            de.Effect = DragDropEffects.Move;
                                            return;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
            catch { }
            // Reached by every other outcome, exceptions included, so those drags show no drop
            // effect.
            de.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Each preset notifies the designer before and after applying its style so the new Style
        /// is serialized; null is passed as the old value.
        /// </summary>
        private void OnDefaultStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["Style"]);
            }
            catch { }
            // The preset changes the picker's Style between the two notifications; the same
            // sequence is repeated by the other preset handlers below.
            m_ColorPicker.SetDefaultStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["Style"],
                null, m_ColorPicker.Style);
            }
            catch { }
        }

        private void OnOrangeBoxStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["Style"]);
            }
            catch { }
            m_ColorPicker.SetOrangeBoxStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["Style"],
                null, m_ColorPicker.Style);
            }
            catch { }
        }

        private void OnRedAlertStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["Style"]);
            }
            catch { }
            m_ColorPicker.SetRedAlertStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["Style"],
                null, m_ColorPicker.Style);
            }
            catch { }
        }

        private void OnLightSkyStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["Style"]);
            }
            catch { }
            m_ColorPicker.SetLightSkyStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["Style"],
                null, m_ColorPicker.Style);
            }
            catch { }
        }

        private void OnMoneyBlueStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_ColorPicker)["Style"]);
            }
            catch { }
            m_ColorPicker.SetMoneyBlueStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_ColorPicker)["Style"],
                null, m_ColorPicker.Style);
            }
            catch { }
        }

        public override SelectionRules SelectionRules
        {
            // Any ContainerPanel ancestor with LockSubcontrols set, not just the nearest, reduces
            // the picker to SelectionRules.Visible, so it shows a selection frame but offers no
            // move or resize handles; without a locked ancestor the base rules apply.
            get
            {
                // Loop through the parents until we run out.
                for (Control oParentControl = base.Control.Parent;
                    oParentControl != null; oParentControl = oParentControl.Parent)
                {
                    if (oParentControl == null)
                        break;

                    // If the parent is a container panel, we have to check the lock subcontrols property.
                    if (oParentControl is ContainerPanel)
                    {
                        ContainerPanel oContainerPanel = oParentControl as ContainerPanel;
                        if (oContainerPanel.LockSubcontrols)
                            return SelectionRules.Visible;
                    }
                }
                return base.SelectionRules;
            }
        }


        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            // m_ContainerPanel was cached by the Verbs getter, the only place this handler is
            // attached, so it is set whenever the verb can be invoked.
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

            // Select the control to get back the handles.
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            // Selecting the panel and then the picker again makes the designer read SelectionRules
            // anew after the flag has flipped.
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }
        public override DesignerVerbCollection Verbs
        {
            // Rebuilt on every read, so the caption follows the panel's current state: Unlock when
            // locked, Lock otherwise. Only the nearest ContainerPanel is used, and in that case
            // the base verbs are not offered.
            get
            {
                // Search the parent controls for a container panel.
                for (Control oParentControl = Control.Parent;
                    oParentControl != null; oParentControl = oParentControl.Parent)
                {
                    if (oParentControl is ContainerPanel)
                    {
                        m_ContainerPanel = oParentControl as ContainerPanel;
                        DesignerVerbCollection oVerbs = new DesignerVerbCollection();

                        if (m_ContainerPanel.LockSubcontrols)
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        else
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));

                        oVerbs.Add(m_VerbLock);
                        return oVerbs;
                    }
                }

                return base.Verbs;
            }
        }

        protected override bool GetHitTest(Point point)
        {
            // Returning false keeps all mouse input over the picker with the designer instead of
            // passing it to the control; the refresh repaints the picker on each hit test.
            m_ColorPicker.Refresh();
            return false;
        }

        protected override void WndProc(ref Message m)
        {
            // Drives the help button from raw mouse messages; every message, handled or not, is
            // passed on to the base designer at the end.
            if (m.Msg == WM_MOUSEMOVE)
            {
                // The button is added lazily on the first mouse move and placed 2 pixels from the
                // left edge and 16 pixels above the bottom.
                if (!m_ColorPicker.Controls.Contains(m_HelpMeButtonCtrl))
                {
                    m_HelpMeButtonCtrl.Left = 2;
                    m_HelpMeButtonCtrl.Top = m_ColorPicker.Height - 16;
                    m_ColorPicker.Controls.Add(m_HelpMeButtonCtrl);
                    m_HelpMeButtonCtrl.BringToFront();
                }
                // Cursor.Position is in screen coordinates, so the button receives screen
                // positions, not client ones.
                m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
                m_ColorPicker.Refresh();
            }
            else if (m.Msg == WM_LBUTTONUP)
            {
                m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
                m_ColorPicker.Refresh();
            }
            else if (m.Msg == WM_MOUSELEAVE)
            {
                // When DoMouseMove reports false as the mouse leaves, every HelpMeButtonCtrl child
                // is removed; they are gathered into a list first so the collection is not changed
                // during its own enumeration.
                if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
                {
                    List<Control> lstRemove = new List<Control>();
                    foreach (Control ctr in Control.Controls)
                        if (ctr is HelpMeButtonCtrl)
                            lstRemove.Add(ctr);
                    foreach (Control ctr in lstRemove)
                        Control.Controls.Remove(ctr);
                }
                m_ColorPicker.Refresh();
            }
            base.WndProc(ref m);
        }

        private void m_ColorPicker_LocationChanged(object sender, EventArgs e)
        {
            // Repaints after a move or resize so the picker's design-time drawing follows its new
            // bounds.
            m_ColorPicker.Refresh();
        }

        private void m_ColorPicker_SizeChanged(object sender, EventArgs e)
        {
            m_ColorPicker.Refresh();
        }

        #endregion
    }
	#endregion
}
