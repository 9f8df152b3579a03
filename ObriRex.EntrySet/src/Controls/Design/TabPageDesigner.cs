/*
 * Provides design-time behaviour for a TabPage inside a TabControl designer. It limits where the
 * page can be parented and how it can be selected. It draws a dotted or dashed outline depending
 * on selection, and offers a small help button whose menu applies predefined styles, opens help
 * pages or shows an about box. Initialize must run first: it wires the selection service, caches
 * the page and builds the button, which WndProc later inserts into the page and removes again.
 * Style commands wrap each change in component changing and changed notifications, and every
 * selection change repaints the page so the outline follows it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls.Design
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    class TabPageDesigner : ParentControlDesigner
    {
        /// <summary>
        /// Held so that OnPaintAdornments can ask whether the page is selected, and so that Dispose
        /// can detach the handler attached in Initialize.
        /// </summary>
        private ISelectionService m_SelectionService;
        /// <summary>
        /// Created once in Initialize. It is only added to the page's controls when WndProc handles
        /// message 0x200, and it is removed again in the 0x2A3 branch.
        /// </summary>
        private HelpMeButtonCtrl m_HelpMeButtonCtrl;
        /// <summary>
        /// The designed control cast with "as". A designed control of another type leaves this
        /// null, and the style and help button code depends on it.
        /// </summary>
        private TabPage m_TabPage;    

        public TabPageDesigner()
        {
           
        }

        public override void Initialize(IComponent component)
        {
            // The base call must come first, because Control and GetService depend on the
            // component that it attaches to this designer.
            base.Initialize(component);
            m_SelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            // Repainting on every selection change lets OnPaintAdornments switch between the
            // selected and unselected outline.
            m_SelectionService.SelectionChanged += OnSelectionChanged;
            m_TabPage = Control as TabPage;
            // Each item carries two labels, an empty string and the handler to run. The four style
            // items route to the style methods further down, and several items carry a null
            // handler.
            List<HelpMeItem> items = new List<HelpMeItem>();
            items.Add(new HelpMeItem("Predefined Styles",
            "Default", "", OnDefaultStyle));
            items.Add(new HelpMeItem("Predefined Styles",
            "Royal Blue", "", OnRoyalBlueStyle));
            items.Add(new HelpMeItem("Predefined Styles",
            "Money Moccasin", "", OnMoneyMoccasinStyle));
            items.Add(new HelpMeItem("Predefined Styles",
            "Light Sky", "", OnLightSkyStyle));
            items.Add(new HelpMeItem("How Do I", "Using Form Templates", "", OnUsingFormTemplates));
            items.Add(new HelpMeItem("Help", "Basic Documentation", "", OnBasicDoc));
            items.Add(new HelpMeItem("Help", "Class Reference", "", OnClassRef));
            items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            items.Add(new HelpMeItem("Help", "Request Support", "", null));
            items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", OnAbout));           
            // Only the 14 by 14 size is set here; the position is set later in WndProc from the
            // page height at the moment of insertion.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("TabControl", items, 170);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
            // Runs last, after the page is cached, so controls already on the page finish
            // initialization when the designer attaches.
            RunEndInit(m_TabPage);
            
        }

        /// <summary>
        /// Each help handler looks up IHelpService at click time, clears its context attributes,
        /// then opens a fixed help page.
        /// </summary>
        private void OnUsingFormTemplates(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)this.GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl(
                    "ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");

        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)this.GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl(
                    "ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/TabControl.html");
        }

        /// <summary>
        /// Unlike the two handlers above, this one opens help by keyword, using the TabControl's
        /// full type name.
        /// </summary>
        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)this.GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromKeyword(
                    "ObriRex.EntrySet.Controls.TabControl");
        }

        /// <summary>
        /// Shown modally, so the designer waits until the about box is closed.
        /// </summary>
        private void OnAbout(object sender, EventArgs e)
        {
            ObriRex.EntrySet.Controls.Design.AboutForm frm = new
            ObriRex.EntrySet.Controls.Design.AboutForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Only a TabControl designer can accept the page, so the page cannot be placed on a form
        /// or any other container.
        /// </summary>
        public override bool CanBeParentedTo(IDesigner parentDesigner)
        {
            if (parentDesigner is TabControlDesigner)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks the tree depth-first. EditBox, ComboBox, DatePicker, RichEditBox and RichComboBox
        /// get EndInit through ISupportInitialize. Every child is visited whether or not its parent
        /// matched, so a matching control nested inside a panel is still reached.
        /// </summary>
        private void RunEndInit(System.Windows.Forms.Control ctrl)
        {
            if (ctrl is EditBox || ctrl is ComboBox || ctrl is DatePicker
                    || ctrl is RichEditBox || ctrl is RichComboBox)
            {
                ((ISupportInitialize)ctrl).EndInit();
            }
            foreach (System.Windows.Forms.Control c in ctrl.Controls)
            {
                RunEndInit(c);
            }
        }

        /// <summary>
        /// The page is invalidated on any selection change, not only its own, so the outline is
        /// also redrawn when the page loses selection.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            Control.Invalidate();
        }

        /// <summary>
        /// Detaches the handler so the selection service no longer calls into this designer after
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_SelectionService.SelectionChanged -= OnSelectionChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// When selected, four dotted rectangles nested one pixel apart form a band. Otherwise one
        /// gray dashed rectangle is drawn, inset by one pixel.
        /// </summary>
        protected override void OnPaintAdornments(System.Windows.Forms.PaintEventArgs pe)
        {
            System.Drawing.Pen pen;
            if (m_SelectionService.GetComponentSelected(Control))
            {
                pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                pe.Graphics.DrawRectangle(pen, 0, -4, Control.Width - 1,
                 Control.Height + 3);
                pe.Graphics.DrawRectangle(pen, 1, -3, Control.Width - 3,
                 Control.Height + 1);
                pe.Graphics.DrawRectangle(pen, 2, -2, Control.Width - 5,
                 Control.Height - 1);
                pe.Graphics.DrawRectangle(pen, 3, -1, Control.Width - 7,
                 Control.Height - 3);
                pen.Dispose();
                pen = null;
            }
            else
            {
                // For a 100 by 50 page the dashed rectangle runs from (1,1) to (98,48).
                pen = new System.Drawing.Pen(System.Drawing.Color.Gray);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pe.Graphics.DrawRectangle(pen, 1, 1, Control.Width - 3,
                 Control.Height - 3);
                pen.Dispose();
                pen = null;
            }
        }

        /// <summary>
        /// Each style handler follows the same order: announce a change of the Style property,
        /// apply the preset, then report the change with the new Style value. Exceptions from
        /// either notification are swallowed, so the preset is still applied if a notification
        /// throws.
        /// </summary>
        private void OnLightSkyStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch { }
            m_TabPage.SetLightSkyStyle();
            try
            {
                // The old value is passed as null, because the replaced style is not kept.
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"],
                 null, m_TabPage.Style);
            }
            catch { }
        }

        private void OnMoneyMoccasinStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch { }
            m_TabPage.SetMoneyMoccasinStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"],
                 null, m_TabPage.Style);
            }
            catch { }
        }

        private void OnRoyalBlueStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch { }
            m_TabPage.SetRoyalBlueStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"],
                 null, m_TabPage.Style);
            }
            catch { }
        }

        private void OnDefaultStyle(object sender, EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch { }
            m_TabPage.SetDefaultStyle();
            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"],
                 null, m_TabPage.Style);
            }
            catch { }
        }

        /// <summary>
        /// Returns only Visible, with no move or size flags, so the designer offers no grab handles
        /// for dragging or resizing the page.
        /// </summary>
        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                System.Windows.Forms.Design.SelectionRules selRules =
                 SelectionRules.Visible;
                return selRules;
            }

        }

        /// <summary>
        /// Intercepts four message codes to drive the help button. Messages not consumed go on to
        /// base.WndProc, and an exception in any branch also ends in base.WndProc through the
        /// catch.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                if (m.Msg == 0x200)
                {
                    // The button is inserted on the first 0x200 message after creation or after a
                    // removal. It sits 2 pixels from the left and 16 from the bottom, so on a page
                    // 200 high its top is 184 and its 14-pixel body ends at 198.
                    if (!m_TabPage.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_TabPage.Height - 16;
                        m_TabPage.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }
                    // Passes screen coordinates from Cursor.Position rather than the coordinates
                    // carried in the message.
                    m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);

                }
                else if (m.Msg == 0x202)
                {
                    // When the button reports the click as its own, the message goes to DefWndProc
                    // and the method returns, so the designer's own handling of that message does
                    // not run.
                    if (m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position))
                    {
                        DefWndProc(ref m);
                        return;
                    }
                }
                else if (m.Msg == 0x201)
                {
                    // Converts the button's location to screen coordinates through its parent. A
                    // press inside it bypasses designer handling in the same way as above. If the
                    // button has not been inserted yet, Parent is null, the call throws, and the
                    // catch passes the message to base.WndProc.
                    System.Drawing.Rectangle r = new System.Drawing.Rectangle
                    (m_HelpMeButtonCtrl.Parent.PointToScreen(m_HelpMeButtonCtrl.Location),
                    m_HelpMeButtonCtrl.Size);
                    if (r.Contains(System.Windows.Forms.Cursor.Position))
                    {
                        DefWndProc(ref m);
                        return;
                    }
                }
                else if (m.Msg == 0x2A3)
                {
                    // If DoMouseMove returns false, every HelpMeButtonCtrl child is removed. They
                    // are first gathered into a separate list because removing from
                    // Control.Controls while enumerating it would change the collection under the
                    // loop.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position))
                    {
                        System.Collections.ArrayList al = new System.Collections.ArrayList();
                        foreach (System.Windows.Forms.Control c in Control.Controls)
                        {
                            if (c is HelpMeButtonCtrl)
                            {
                                al.Add(c);
                            }
                        }
                        foreach (System.Windows.Forms.Control c in al)
                        {
                            Control.Controls.Remove(c);
                        }
                    }
                }
                base.WndProc(ref m);
            }
            catch (Exception)
            {
                base.WndProc(ref m);
            }
        }

    }
}
