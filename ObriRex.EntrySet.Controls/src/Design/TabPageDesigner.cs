/*
 * Provides design-time behaviour for a TabPage hosted by a TabControlDesigner. It outlines the
 * page with dotted layers when the page is selected and a dashed gray frame otherwise, adds a
 * small help button whose menu applies style presets or opens help, and ends initialization of
 * certain child editors. Initialize must run first: it fetches the selection service, subscribes
 * to its changes, builds the button and sets m_TabPage, and later handlers rely on all of these.
 * Each selection change triggers a repaint so the outline can be redrawn for the new state.
 * WndProc adds the button to the page when needed, routes mouse input to it, and removes it when
 * the button reports that the pointer has left.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace ObriRex.EntrySet.Controls.Design
{
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
    internal class TabPageDesigner : ParentControlDesigner
    {
		/// <summary>
		/// Fetched in Initialize. It is used to subscribe to selection changes and, when painting,
		/// to test whether this page is selected; Dispose unsubscribes through it.
		/// </summary>
		private ISelectionService m_SelectionService;
        /// <summary>
        /// Created once in Initialize but added to the page's Controls only when WndProc handles a
        /// mouse move; it can be removed and re-added many times afterwards.
        /// </summary>
        private HelpMeButtonCtrl m_HelpMeButtonCtrl;

        /// <summary>
        /// Set from the designed control with an as-cast, so it is null if the component is not a
        /// TabPage; the style handlers and WndProc dereference it without checking.
        /// </summary>
        private TabPage m_TabPage = null;

        public TabPageDesigner()
        {
        }

        public override void Initialize(IComponent component)
        {
            // Base initialization comes first because Control and GetService depend on it.
            base.Initialize(component);

            m_SelectionService = (ISelectionService) GetService(typeof(ISelectionService));

            m_SelectionService.SelectionChanged += new EventHandler(OnSelectionChanged);

            m_TabPage = this.Control as TabPage;

            // Each menu entry holds a group caption, an item caption, an empty string and a click
            // handler; entries given a null handler get no action from this designer.
            ArrayList arrHM = new ArrayList();

            arrHM.Add(new HelpMeItem("Predefined Styles"    , "Default"                     , "", new EventHandler(OnDefaultStyle)));
            arrHM.Add(new HelpMeItem("Predefined Styles"    , "Royal Blue"                  , "", new EventHandler(OnRoyalBlueStyle)));
            arrHM.Add(new HelpMeItem("Predefined Styles"    , "Money Moccasin"              , "", new EventHandler(OnMoneyMoccasinStyle)));
            arrHM.Add(new HelpMeItem("Predefined Styles"    , "Light Sky"                   , "", new EventHandler(OnLightSkyStyle)));
            arrHM.Add(new HelpMeItem("How Do I"             , "Using Form Templates"        , "", new EventHandler(OnUsingFormTemplates)));
            arrHM.Add(new HelpMeItem("Help"                 , "Basic Documentation"         , "", new EventHandler(OnBasicDoc)));
            arrHM.Add(new HelpMeItem("Help"                 , "Class Reference"             , "", new EventHandler(OnClassRef)));
            arrHM.Add(new HelpMeItem("Help"                 , "Show Online FAQ"             , "", null));
            arrHM.Add(new HelpMeItem("Help"                 , "Discussion Forum"            , "", null));
            arrHM.Add(new HelpMeItem("Help"                 , "Request Support"             , "", null));
            arrHM.Add(new HelpMeItem("About"                , "Buy Online Now!"             , "", null));
            arrHM.Add(new HelpMeItem("About"                , "About EntrySet Controls"     , "", new EventHandler(OnAbout)));


            m_HelpMeButtonCtrl = new HelpMeButtonCtrl(
                "TabControl",
                arrHM,
                170);

            // The button is fixed at 14 by 14 pixels, and WndProc's placement at Height - 16
            // relies on this to leave a 2-pixel gap below it.
            m_HelpMeButtonCtrl.Width    = 14;
            m_HelpMeButtonCtrl.Height   = 14;

            // Walks the page's whole child tree when the designer attaches, so controls of the
            // listed editor types get EndInit called.
            RunEndInit(m_TabPage);

        }

        private void OnUsingFormTemplates(object sender, System.EventArgs e)
        {
            IHelpService helpService = (IHelpService) this.GetService(typeof(IHelpService));

            helpService.ClearContextAttributes();

            helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
        }

        private void OnBasicDoc(object sender, System.EventArgs e)
        {
            IHelpService helpService = (IHelpService) this.GetService(typeof(IHelpService));

            helpService.ClearContextAttributes();

            helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/TabControl.htm");
        }

        private void OnClassRef(object sender, System.EventArgs e)
        {
            IHelpService helpService = (IHelpService) this.GetService(typeof(IHelpService));

            helpService.ClearContextAttributes();

            // Looks up the class reference by keyword rather than by URL, using the control's full
            // type name.
            helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.TabControl");

        }
        private void OnAbout(object sender, System.EventArgs e)
        {
            AboutForm about = new AboutForm();

            about.ShowDialog();
        }
       
        public override void InitializeNonDefault()
        {
            base.InitializeNonDefault();
        }

        public override bool CanBeParentedTo(IDesigner parentDesigner)
        {
            // Only a TabControlDesigner may parent this designer, so the page cannot be dropped
            // onto any other container.
            return (parentDesigner is TabControlDesigner);
        }

        private void RunEndInit(Control ctrl)
        {
            // Only these editor types are ended, and the cast assumes each of them implements
            // ISupportInitialize; the recursion below visits every descendant depth-first, so
            // nested containers are covered.
            if (ctrl is EditBox ||
                ctrl is ComboBox ||
                ctrl is DatePicker  ||
                ctrl is RichEditBox ||
                ctrl is RichComboBox)
            {
                ((ISupportInitialize) ctrl).EndInit();
            }

            foreach(Control child in ctrl.Controls)
            {
                RunEndInit(child);
            }
        }

        /// <summary>
        /// Invalidating on every selection change makes OnPaintAdornments run again, which switches
        /// between the selected and unselected outline.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            ((Control) Control).Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate over the same method and instance is equal to the one subscribed, so
            // this removes the handler added in Initialize.
            m_SelectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);

            base.Dispose (disposing);
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            if (m_SelectionService.GetComponentSelected(this.Control))
            {
                Pen thePen;

                thePen = new Pen(Color.Black, 1);
                thePen.DashStyle = DashStyle.Dot;

                // For a 100 by 50 page, the four rectangles run from (0,-4) at 99x53 down to
                // (3,-1) at 93x47. Each one is inset a pixel on every side from the previous one
                // and starts above the client top, giving a thick dotted band along the edges.
                pe.Graphics.DrawRectangle(thePen, 0, -4, Control.Width - 1, Control.Height + 3);
                pe.Graphics.DrawRectangle(thePen, 1, -3, Control.Width - 3, Control.Height + 1);
                pe.Graphics.DrawRectangle(thePen, 2, -2, Control.Width - 5, Control.Height - 1);
                pe.Graphics.DrawRectangle(thePen, 3, -1, Control.Width - 7, Control.Height - 3);

                thePen.Dispose();
                thePen = null;
            }
            else
            {
                Pen thePen = new Pen(Color.Gray);
               
                thePen.DashStyle = DashStyle.Dash;

                // Unselected pages get a single dashed gray frame inset one pixel from each edge.
                pe.Graphics.DrawRectangle(thePen, 1, 1, Control.Width - 3, Control.Height - 3);

                thePen.Dispose();
                thePen = null;
            }
        }
       
        /// <summary>
        /// Raises changing for Style, applies the preset, then raises changed so the designer marks
        /// the form dirty and writes the new values to code. Failures are swallowed so a missing Style
        /// property does not break the menu.
        /// </summary>
        private void OnLightSkyStyle(object sender, System.EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch{ }
            m_TabPage.SetLightSkyStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"], null, m_TabPage.Style);
            }
            catch{ }
        }

        /// <summary>
        /// Same changing, apply, changed sequence as the Light Sky handler; the old value is passed
        /// as null because the previous Style is not captured before the preset runs.
        /// </summary>
        private void OnMoneyMoccasinStyle(object sender, System.EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch{ }
            m_TabPage.SetMoneyMoccasinStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"], null, m_TabPage.Style);
            }
            catch{ }
        }

        private void OnRoyalBlueStyle(object sender, System.EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch{ }
            m_TabPage.SetRoyalBlueStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"], null, m_TabPage.Style);
            }
            catch{ }
        }

        private void OnDefaultStyle(object sender, System.EventArgs e)
        {
            try
            {
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_TabPage)["Style"]);
            }
            catch{ }
            m_TabPage.SetDefaultStyle();

            try
            {
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_TabPage)["Style"], null, m_TabPage.Style);
            }
            catch{ }
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                // Visible alone carries no move or resize flags, so the page shows a selection
                // frame but cannot be dragged or sized.
                return SelectionRules.Visible;
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                // The code treats this message as a mouse move. On first use it attaches the
                // button at the bottom-left, for example at Top 184 on a page 200 pixels high, and
                // it then passes the screen cursor position to the button.
                if (m.Msg == 0x200)
                {
                    if (!m_TabPage.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left     = 2;
                        m_HelpMeButtonCtrl.Top      = m_TabPage.Height - 16;

                        m_TabPage.Controls.Add(m_HelpMeButtonCtrl);

                        // Brought to front so it sits above the page's own child controls in
                        // z-order.
                        m_HelpMeButtonCtrl.BringToFront();
                    }

                    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
                }
                else if (m.Msg   ==   0x202)
                {
                    // When the button consumes the click, DefWndProc runs instead of base.WndProc,
                    // so the designer's own handling of the message is skipped.
                    if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position))
                    {
                        base.DefWndProc(ref m);

                        return;
                    }
                }
                else if (m.Msg   ==   0x201)
                {
                    // The button's location is relative to its parent, so it is converted to
                    // screen coordinates before being compared with Cursor.Position; a press
                    // inside the button bypasses the designer in the same way as a consumed click.
                    Rectangle OverlayListWindowRect = new Rectangle(m_HelpMeButtonCtrl.Parent.PointToScreen(m_HelpMeButtonCtrl.Location), m_HelpMeButtonCtrl.Size);
                    if (OverlayListWindowRect.Contains(Cursor.Position))
                    {
                        base.DefWndProc(ref m);

                        return;
                    }
                }
                else if (m.Msg   ==   0x2A3)
                {
                    // When DoMouseMove returns false here, every HelpMeButtonCtrl child is
                    // removed, and the next mouse move adds the button again.
                    if (m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position) == false)
                    {
                        // Matches are collected first so the Controls collection is not modified
                        // while it is being enumerated.
                        ArrayList arrRemove = new ArrayList();

                        foreach (Control ctrl in Control.Controls)
                        {
                            if (ctrl is HelpMeButtonCtrl)
                            {
                                arrRemove.Add(ctrl);
                            }
                        }

                        foreach (Control ctrl in arrRemove)
                        {
                            Control.Controls.Remove(ctrl);
                        }

                    }
                }

                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                // Any exception is written to trace output, and the message is still passed to
                // base.WndProc.
                Trace.WriteLine(ex.ToString());

                base.WndProc(ref m);
            }
        }
    }
}
