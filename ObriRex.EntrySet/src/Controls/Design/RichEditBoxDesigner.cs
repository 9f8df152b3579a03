/*
 * Provides the design-time behaviour of a RichEditBox on a forms design surface. Initialize must
 * run first: it casts the designed control, fetches the host services, swaps the host's Copy
 * command for one that leaves the sticky label out, enables drag and drop, and builds the help
 * button's menu. Dragging a Label or RichLabel onto the box attaches the same-named control on the
 * form as its sticky label, using OnDragEnter to accept and OnDragDrop to attach. WndProc lets the
 * box's own scroll bars take mouse input and shows or hides the help button, while verbs and
 * help-menu entries open the formatted text editor, apply preset styles, show help or lock an
 * enclosing ContainerPanel. Dispose puts the original Copy command back.
 */
namespace ObriRex.EntrySet.Controls.Design
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Xml.Serialization;

    using ObriRex.EntrySet;
    using ObriRex.EntrySet.Controls;
    using ObriRex.EntrySet.Common;
    using Label = ObriRex.EntrySet.Controls.Label;
    using IDataObject = System.Windows.Forms.IDataObject;

    #endregion
    
    /// <summary>
    /// Keeps the designer class out of the toolbox and hides it as a design-time component; it is
    /// only reached as the designer of the edit box.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal class RichEditBoxDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        /// <summary>
        /// Verb that opens the formatted text editor, created in Initialize and always returned
        /// first by Verbs.
        /// </summary>
        System.ComponentModel.Design.DesignerVerb m_EditText;
        /// <summary>
        /// The designed control, cast once in Initialize; nearly every member dereferences it and
        /// so depends on Initialize having run.
        /// </summary>
        RichEditBox m_EditBox;
        /// <summary>
        /// Mouse message codes that WndProc filters on; other messages go straight to the base
        /// designer.
        /// </summary>
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        const int WM_LBUTTONDBLCLK = 0x0203;
        const int WM_MOUSEMOVE = 0x0200;
        const int WM_MOUSEENTER = 0x02A1;
        const int WM_MOUSELEAVE = 0x02A3;

        /// <summary>
        /// Services obtained from the design host in Initialize and used by the drag, drop and
        /// selection code.
        /// </summary>
        ISelectionService m_oSelectionService;
        IDesignerSerializationService m_oDesignerSerializationService;
        IToolboxService m_oToolboxService;
        /// <summary>
        /// Help button shown inside the edit box; built in Initialize, added as a child on the
        /// first mouse move and removed again on mouse leave.
        /// </summary>
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
        IDesignerHost m_DesignerHost;

        bool m_SelectionChanging;

        /// <summary>
        /// Change service subscribed in Initialize for component removal.
        /// </summary>
        IComponentChangeService m_ComponentChangeService = null;
        IMenuCommandService m_MenuService = null;
        /// <summary>
        /// The host's own Copy command, kept so OnCopy can call it and Dispose can re-register it.
        /// </summary>
        MenuCommand m_OldCmdCopy;
        /// <summary>
        /// Replacement Copy command registered under the same StandardCommands.Copy ID, so the host
        /// routes Copy to OnCopy.
        /// </summary>
        MenuCommand m_CopyCmd;
        /// <summary>
        /// Both are set by the Verbs getter whenever it finds an enclosing ContainerPanel;
        /// OnLockUnlockControls acts on the panel found by the last read of Verbs.
        /// </summary>
        DesignerVerb m_VerbLock;
        ContainerPanel m_ContainerPanel;

        public RichEditBoxDesigner()
        {
        }

        /// <summary>
        /// Runs for a newly created control, after the base sets defaults: it clears the text and
        /// takes the font of the root component so the new box matches its form.
        /// </summary>
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            m_EditBox.Text = string.Empty;
            // When the root component is not a Control, the style font is left as the base
            // initialization set it.
            if (m_DesignerHost.RootComponent is Control == true)
                m_EditBox.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
        }

        /// <summary>
        /// Calls Initialized on the edit box on every adornment paint, after the base has drawn its
        /// adornments.
        /// </summary>
        protected override void OnPaintAdornments(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);
            m_EditBox.Initialized();
        }

        /// <summary>
        /// Disposal from a finalizer (disposing false) skips the command swap and only calls the
        /// base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                try
                {
                    // The replacement Copy command is removed and the standard one restored when
                    // the designer is disposed. Errors are ignored so disposal always reaches the base call.
                    m_MenuService.RemoveCommand(m_CopyCmd);
                    m_MenuService.AddCommand(m_OldCmdCopy);
                }
                catch
                {
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters: the base call sets Control, which the cast below needs, and the services
        /// must be fetched before the events and commands that use them.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            m_EditText = new DesignerVerb("Edit Formatted Text...", new EventHandler(OnEditText));
            m_EditBox = (RichEditBox)Control;
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oDesignerSerializationService = (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));
            m_oToolboxService = (IToolboxService)GetService(typeof(IToolboxService));
            m_DesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

            m_ComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            // Hooks selection-changing and component-removing notifications for the life of the
            // designer.
            m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
            m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

            m_MenuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
            // The standard Copy command is captured before it is removed, so OnCopy can still
            // delegate to it. The swap is wrapped because it may fail.
            m_OldCmdCopy = m_MenuService.FindCommand(StandardCommands.Copy);
            // The new command takes over Copy only if the removal and addition below succeed; a
            // failure leaves the host's command in place silently.
            m_CopyCmd = new MenuCommand(new EventHandler(OnCopy), StandardCommands.Copy);
            try
            {
                m_MenuService.RemoveCommand(m_OldCmdCopy);
                m_MenuService.AddCommand(m_CopyCmd);
            }
            catch
            {
            }

            // Calls EndInit on the edit box once the designer is attached.
            m_EditBox.EndInit();
            // Without this the design surface would not deliver OnDragEnter and OnDragDrop to this
            // designer.
            EnableDragDrop(true);

            // Help-menu entries grouped by their first string; entries built from only three
            // strings are passed no click handler.
            List<HelpMeItem> oList = new List<HelpMeItem>();
            oList.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
            oList.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
            oList.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
            oList.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
            oList.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));
            oList.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
            oList.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(OnUsingStickyLabels)));
            oList.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            oList.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            oList.Add(new HelpMeItem("Help", "Show Online FAQ", ""));
            oList.Add(new HelpMeItem("Help", "Discussion Forum", ""));
            oList.Add(new HelpMeItem("Help", "Request Support", ""));
            oList.Add(new HelpMeItem("About", "Buy Online Now!", ""));
            oList.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));
            // The button is made 14 by 14 pixels here but is not placed in the edit box until
            // WndProc sees a mouse move.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RichEditBox", oList, 180);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        /// <summary>
        /// Runs in place of the host Copy command; the host's command copies the current selection
        /// while LabelControl is null, then the previous sticky label is put back.
        /// </summary>
        void OnCopy(Object sender, EventArgs e)
        {
            // Keep the sticky label out of the copied data, then restore it.
            Control ctlLabel = m_EditBox.StickyLabel.LabelControl;
            m_EditBox.StickyLabel.LabelControl = null;

            m_OldCmdCopy.Invoke();
            m_EditBox.StickyLabel.LabelControl = ctlLabel;
        }

        /// <summary>
        /// Each help handler fetches IHelpService, clears any context attributes and then shows one
        /// topic, by URL here and in the next two handlers.
        /// </summary>
        private void OnUsingStickyLabels(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingStickyLabelsHowDoI.html");
        }
        private void OnUsingFormTemplates(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/RichEditBox.html");
        }

        /// <summary>
        /// Looks help up by keyword, using the full type name of the edit box.
        /// </summary>
        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.RichEditBox");
        }

        /// <summary>
        /// Shows the about dialog modally; its result is not used.
        /// </summary>
        private void OnAbout(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Handles two kinds of drop. A drag of existing design-surface components comes as a data
        /// object whose runtime type name is BehaviorDataObject, and its DragComponents list is
        /// read by reflection. Any other data is deserialized format by format through the designer
        /// serialization service. Either way, only the first Label or RichLabel found is attached,
        /// and any exception ends the drop quietly.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs de)
        {
            try
            {
                base.OnDragDrop(de);
                // The data object's type is matched by its name string and its property by
                // reflection, so a renamed type or property sends the drop down the other path,
                // and a missing property ends up in the outer catch.
                if (de.Data.GetType().Name == "BehaviorDataObject")
                {
                    Type T = de.Data.GetType();
                    PropertyInfo prop = T.GetProperty("DragComponents");
                    ArrayList list = prop.GetValue(de.Data, null) as ArrayList;
                    if (list != null && list.Count > 0)
                    {
                        // Only the first dragged component is checked, and by exact type, so a
                        // subclass of Label or RichLabel does not match on this path.
                        object oComp = list[0];
                        if (oComp.GetType() == typeof(Label))
                        {
                            Label oLabel = oComp as Label;
                            // The dragged object is swapped for the control on the form with the
                            // same Name, which can be null when no such control exists.
                            Label oSameLabel = GetSameControl(oLabel) as Label;
                            // The edit box becomes the only selected component, so the drop ends
                            // with the box, not the label, selected.
                            m_oSelectionService.SetSelectedComponents(new Control[] { m_EditBox }, SelectionTypes.Replace);

                            // The old value is kept for the changed notification; raising changing
                            // and changed around the assignment lets the designer record the
                            // change and re-serialize LabelControl, and failures of either
                            // notification are ignored.
                            object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
                            try
                            {
                                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
                            }
                            catch
                            {
                            }
                            m_EditBox.StickyLabel.LabelControl = oSameLabel;
                            // Called after the assignment so the box acts on the newly attached
                            // label.
                            m_EditBox.UpdateLabelControl();

                            // Puts the edit box on top of the z-order, above the label it now
                            // carries.
                            m_EditBox.BringToFront();
                            try
                            {
                                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oSameLabel);
                            }
                            catch
                            {
                            }
                            // Stops after the first match; any further dragged components are
                            // ignored.
                            return;
                        }
                        else if (oComp.GetType() == typeof(RichLabel))
                        {
                            RichLabel oRichLabel = oComp as RichLabel;
                            RichLabel oSameRichLabel = GetSameControl(oRichLabel) as RichLabel;
                            m_oSelectionService.SetSelectedComponents(new Control[] { m_EditBox }, SelectionTypes.Replace);

                            object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
                            try
                            {
                                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
                            }
                            catch
                            {
                            }
                            m_EditBox.StickyLabel.LabelControl = oSameRichLabel;
                            m_EditBox.UpdateLabelControl();

                            m_EditBox.BringToFront();
                            try
                            {
                                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oSameRichLabel);
                            }
                            catch
                            {
                            }
                            return;
                        }
                    }// if(list.Count>0)
                }
                else
                {

                    // Fallback for data that is not an internal component drag, such as pasted or
                    // serialized components.
                    string[] obFormats = de.Data.GetFormats();

                    foreach (string s in obFormats)
                    {
                        object oData = de.Data.GetData(s);
                        if (oData != null)
                        {
                            // Each format's data is deserialized into components; the first Label
                            // or RichLabel found wins.
                            System.Collections.ICollection oComponents = m_oDesignerSerializationService.Deserialize(oData);

                            try
                            {
                                foreach (Object o in oComponents)
                                {
                                    // Here the check is on the standard WinForms Label with is, so
                                    // subclasses match, unlike the exact-type test on the other
                                    // path.
                                    if (o is System.Windows.Forms.Label)
                                    {
                                        System.Windows.Forms.Label oLabel = o as System.Windows.Forms.Label;
                                        System.Windows.Forms.Label oSameLabel = GetSameControl(oLabel) as System.Windows.Forms.Label;
                                        m_oSelectionService.SetSelectedComponents(new Control[] { m_EditBox }, SelectionTypes.Replace);
                                        object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
                                        try
                                        {
                                            this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
                                        }
                                        catch
                                        {
                                        }
                                        m_EditBox.StickyLabel.LabelControl = oSameLabel;
                                        m_EditBox.UpdateLabelControl();

                                        m_EditBox.BringToFront();
                                        try
                                        {
                                            this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oSameLabel);
                                        }
                                        catch
                                        {
                                        }
                                        return;
                                    }
                                    else if (o is RichLabel)
                                    {
                                        RichLabel oRichLabel = o as RichLabel;
                                        RichLabel oSameRichLabel = GetSameControl(oRichLabel) as RichLabel;
                                        m_oSelectionService.SetSelectedComponents(new Control[] { m_EditBox }, SelectionTypes.Replace);
                                        object oldLabelControl = m_EditBox.StickyLabel.LabelControl;
                                        try
                                        {
                                            this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"]);
                                        }
                                        catch
                                        {
                                        }
                                        m_EditBox.StickyLabel.LabelControl = oSameRichLabel;
                                        m_EditBox.UpdateLabelControl();

                                        m_EditBox.BringToFront();
                                        try
                                        {
                                            this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["LabelControl"], oldLabelControl, oSameRichLabel);
                                        }
                                        catch
                                        {
                                        }
                                        return;
                                    }
                                }//foreach
                                // Only the first format with non-null data is tried: the loop ends
                                // after it whether or not it held a label, and also after an
                                // exception, which is written to the console.
                                break;
                            }
                            catch (Exception oE)
                            {
                                Console.Out.WriteLine(oE.ToString());
                                break;
                            }
                        }
                    }
                }// if(GetType()==...

            }// try

            catch
            {
            }

        }

        /// <summary>
        /// Finds a control on the form with the same Name as the given one. It climbs from the edit
        /// box to its topmost parent, then searches that root's children depth first in Controls
        /// order, returning the first match or null. For example, a dropped label named label1 that
        /// sits in a panel on the form is found as root, then panel, then label1. With duplicate
        /// names the first found wins, and the root itself is never compared.
        /// </summary>
        System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control)
        {
            System.Windows.Forms.Control oCurControl = control;
            System.Windows.Forms.Control oCurParent = m_EditBox;
            while (oCurParent.Parent != null)
            {
                oCurParent = oCurParent.Parent;
            }
            System.Windows.Forms.Control oRootControl = oCurParent;
            foreach (System.Windows.Forms.Control oControl in oRootControl.Controls)
            {
                System.Windows.Forms.Control oLookForControl = GetSameControl(oCurControl, oControl);
                if (oLookForControl != null)
                {
                    return oLookForControl;
                }
            }
            return null;
        }
        /// <summary>
        /// Pre-order search: subControl itself is compared before its children, and the first match
        /// in the subtree is returned, or null when none matches.
        /// </summary>
        System.Windows.Forms.Control GetSameControl(System.Windows.Forms.Control control, System.Windows.Forms.Control subControl)
        {
            if (control.Name == subControl.Name)
            {
                return subControl;
            }
            foreach (System.Windows.Forms.Control oControl in subControl.Controls)
            {
                System.Windows.Forms.Control oLookForControl = GetSameControl(control, oControl);
                if (oLookForControl != null)
                {
                    return oLookForControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets a Move effect when the drag carries a Label or RichLabel, checked the same two ways
        /// as OnDragDrop; anything else, including an exception, falls through to None.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs de)
        {
            try
            {
                base.OnDragEnter(de);
                if (de.Data.GetType().Name == "BehaviorDataObject")
                {
                    Type T = de.Data.GetType();
                    PropertyInfo prop = T.GetProperty("DragComponents");
                    ArrayList list = prop.GetValue(de.Data, null) as ArrayList;
                    if (list != null && list.Count > 0)
                    {
                        object oComp = list[0];
                        // The exact-type test on the first component matches the check in
                        // OnDragDrop, so whatever is accepted here is also attached there.
                        if (oComp.GetType() == typeof(Label) ||
                            oComp.GetType() == typeof(RichLabel))
                        {
                            de.Effect = DragDropEffects.Move;
                            return;
                        }
                    }
                }
                else
                {
                    // A toolbox item being dragged is deserialized. Its components are not created
                    // during drag enter.
                    if (m_oToolboxService.IsToolboxItem(de.Data) == true)
                    {
                        ToolboxItem oToolboxItem = m_oToolboxService.DeserializeToolboxItem(de.Data);
                        Type TToolBoxItem = de.Data.GetType();
                        MethodInfo[] oList = TToolBoxItem.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

                        Type TToolboxTemp = oToolboxItem.GetType();
                        oList = TToolboxTemp.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                    }

                    string[] obFormats = de.Data.GetFormats();

                    foreach (string s in obFormats)
                    {

                        object oData = de.Data.GetData(s);
                        // MemoryStream data is skipped here before deserializing, while OnDragDrop
                        // passes every non-null format to Deserialize.
                        if (oData != null && oData is MemoryStream == false)
                        {
                            System.Collections.ICollection oComponents = m_oDesignerSerializationService.Deserialize(oData);

                            try
                            {
                                foreach (Object o in oComponents)
                                {
                                    // Label here is the alias from the using directives at the
                                    // top, not the standard WinForms Label that OnDragDrop tests
                                    // in its fallback.
                                    if (o is Label || o is RichLabel)
                                    {
                                        de.Effect = DragDropEffects.Move;
                                        return;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }// if(GetType()==...

            }// try

            catch
            {
            }
            // Reached only when no return above ran, so the surface refuses drops that carry no
            // usable label.
            de.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// For the six mouse messages the cursor is placed in client coordinates. Over a visible
        /// scroll bar the cursor is an arrow and the message goes to DefWndProc, then returns early
        /// without base.WndProc, so the box scrolls instead of being selected or dragged. Elsewhere
        /// the cursor shows SizeAll and the help button is updated before base handling.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN ||
                m.Msg == WM_LBUTTONUP ||
                m.Msg == WM_MOUSEMOVE ||
                m.Msg == WM_LBUTTONDBLCLK ||
                m.Msg == WM_MOUSEENTER ||
                m.Msg == WM_MOUSELEAVE)
            {
                // Uses the current cursor position rather than the message's lParam, converted
                // from screen to client coordinates of the edit box.
                Point p = System.Windows.Forms.Cursor.Position;
                RichEditBox oButton = Control as RichEditBox;
                p = oButton.PointToClient(p);

                if (oButton.VScrolBarVisible == true && oButton.VScrolBarRect.Contains(p) == true)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                }
                else if (oButton.HScrolBarVisible == true && oButton.HScrolBarRect.Contains(p) == true)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeAll;
                }

                // The vertical bar is tested first, so where the two rectangles overlap the
                // vertical bar takes the message.
                if (oButton.VScrolBarVisible == true)
                {
                    if (oButton.VScrolBarRect.Contains(p) == true)
                    {

                        DefWndProc(ref m);
                        return;
                    }
                }

                if (oButton.HScrolBarVisible == true)
                {
                    if (oButton.HScrolBarRect.Contains(p) == true)
                    {
                        DefWndProc(ref m);
                        return;
                    }
                }


                if (m.Msg == WM_MOUSEMOVE)
                {
                    // Added only once and placed at the bottom-left corner with a 2-pixel margin:
                    // for a box 100 high, Top is 84, so the 14-pixel button ends at 98.
                    if (m_EditBox.Controls.Contains(m_HelpMeButtonCtrl) == false)
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_EditBox.Height - 16;
                        m_EditBox.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }
                    // The help button receives screen coordinates, not the client point computed
                    // above.
                    m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);
                }

                else if (m.Msg == WM_LBUTTONUP)
                {
                    // Every left-button release is passed to the help button, which gets the click
                    // position in screen coordinates.
                    m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
                }

                else if (m.Msg == WM_MOUSELEAVE)
                {
                    // When DoMouseMove returns false, every HelpMeButtonCtrl child is removed. The
                    // children are gathered into a list first because removing them while
                    // enumerating Controls would change the collection mid-loop.
                    if (m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position) == false)
                    {
                        ArrayList oToRemove = new ArrayList();
                        foreach (Control oChild in Control.Controls)
                        {
                            if (oChild is HelpMeButtonCtrl)
                            {
                                oToRemove.Add(oChild);
                            }
                        }
                        foreach (Control oChild in oToRemove)
                        {
                            Control.Controls.Remove(oChild);
                        }
                    }
                }
            }
            base.WndProc(ref m);
        }

        private void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
        {
        }

        private void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
        {
        }

        /// <summary>
        /// Each predefined style handler raises changing, changes Style directly and then raises
        /// changed, so the designer marks the form dirty and serializes the new Style.
        /// The old value is passed as null.
        /// </summary>
        private void OnDefaultStyle(object sender, EventArgs e)
        {
            // A failed changing or changed notification is swallowed, so the preset is still
            // applied without a change service.
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
            }
            catch
            {
            }
            m_EditBox.SetDefaultStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
            }
            catch
            {
            }
        }

        private void OnOrangeBoxStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
            }
            catch
            {
            }
            m_EditBox.SetOrangeBoxStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
            }
            catch
            {
            }
        }

        private void OnRedAlertStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
            }
            catch
            {
            }
            m_EditBox.SetRedAlertStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
            }
            catch
            {
            }
        }

        private void OnLightSkyStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
            }
            catch
            {
            }
            m_EditBox.SetLightSkyStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
            }
            catch
            {
            }
        }

        private void OnMoneyBlueStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["Style"]);
            }
            catch
            {
            }
            m_EditBox.SetMoneyBlueStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["Style"], null, m_EditBox.Style);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the editor preloaded with the current Style and formatted text. On OK, changing
        /// and changed are raised with the old value read from the box and the edited value, then
        /// the property is set; on any other result nothing changes. Errors here are not caught.
        /// </summary>
        private void OnEditText(object sender, EventArgs e)
        {
            FormattedStringUIEditorForm oEditForm = new FormattedStringUIEditorForm(m_EditBox.Style);
            oEditForm.m_fse.FormattedString = m_EditBox.TextFormatted;
            if (oEditForm.ShowDialog() == DialogResult.OK)
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_EditBox)["TextFormatted"]);
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_EditBox)["TextFormatted"], m_EditBox.TextFormatted, oEditForm.m_fse.FormattedString);
                m_EditBox.TextFormatted = oEditForm.m_fse.FormattedString;
            }
        }

        /// <summary>
        /// Flips the lock on the panel found by Verbs, then selects the panel and this control in
        /// turn, so the control ends up selected again after a second selection change.
        /// </summary>
        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }

        /// <summary>
        /// Rebuilt on every read. The edit verb always comes first; the nearest enclosing
        /// ContainerPanel, if any, adds one verb whose text shows the action the click will take
        /// (Unlock when already locked), and that panel is kept for the handler.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection colVerbs = new DesignerVerbCollection();
                colVerbs.Add(m_EditText);
                for (System.Windows.Forms.Control oControl = Control.Parent; oControl != null; oControl = oControl.Parent)
                {
                    if (oControl is ContainerPanel == true)
                    {
                        m_ContainerPanel = oControl as ContainerPanel;
                        if (m_ContainerPanel.LockSubcontrols == true)
                        {
                            m_VerbLock = new System.ComponentModel.Design.DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }
                        else
                        {
                            m_VerbLock = new System.ComponentModel.Design.DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }
                        colVerbs.Add(m_VerbLock);
                        return colVerbs;
                    }
                }
                return colVerbs;
            }
        }

        /// <summary>
        /// Any ancestor ContainerPanel with LockSubcontrols set limits the rules to Visible, so the
        /// box cannot be moved or resized. Unlike Verbs, the walk goes past unlocked panels: an
        /// unlocked panel inside a locked one still locks the box.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                for (System.Windows.Forms.Control oControl = Control.Parent; oControl != null; oControl = oControl.Parent)
                {
                    if (oControl == null)
                    {
                        break;
                    }
                    if (oControl is ContainerPanel == true)
                    {
                        ContainerPanel oContainerPanel = oControl as ContainerPanel;
                        if (oContainerPanel.LockSubcontrols == true)
                        {
                            return System.Windows.Forms.Design.SelectionRules.Visible;
                        }
                    }
                }
                return base.SelectionRules;
            }
        }
        /// <summary>
        /// Created on first read with one CommonDesignActionList for the component, then reused for
        /// the life of the designer.
        /// </summary>
        DesignerActionListCollection actionLists;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new CommonDesignActionList(Component));
                }
                return actionLists;
            }
        }
    }
}
