/*
 * Design-time designer for RichCalendarCombo that shows a small help button inside the combo on
 * the design surface. Initialize stores the combo, fetches the component change, selection and
 * designer host services, and builds the button with its menu entries under Help and About.
 * WndProc drives the button from window messages: mouse movement adds it if needed and forwards
 * the pointer, message 514 forwards a click, and mouse leave removes it unless the button still
 * claims the pointer. The handlers open help through IHelpService or show the about dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#pragma warning disable 1591 

namespace ObriRex.ScheduleSet.Calendars.Design {
    /// <summary>
    /// Summary description for RichCalendarComboDesigner.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class RichCalendarComboDesigner : ControlDesigner {
        const int WM_MOUSEENTER = 673;
        /// <summary>
        /// The numbers WndProc compares messages against; only the leave message is kept from
        /// base.WndProc.
        /// </summary>
        const int WM_MOUSELEAVE = 675;
        //
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
        private RichCalendarCombo m_RichCalendarCombo;
        System.ComponentModel.Design.IComponentChangeService m_oComponentChangeService;
        System.ComponentModel.Design.ISelectionService m_oSelectionService;
        System.ComponentModel.Design.IDesignerHost m_oDesignerHost;

        //-------------------------------------------------------------------------------
        public RichCalendarComboDesigner() {
            
        }
        //-------------------------------------------------------------------------------
        public override void Initialize(IComponent component) {
            base.Initialize(component);
            // For any other component the designer keeps no combo, no services and no help button.
            if (!(component is RichCalendarCombo))
                return;
            //
            m_RichCalendarCombo = component as RichCalendarCombo;
            m_oComponentChangeService = (System.ComponentModel.Design.IComponentChangeService)GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
            m_oSelectionService       = (System.ComponentModel.Design.ISelectionService)GetService(typeof(System.ComponentModel.Design.ISelectionService));
            m_oDesignerHost           = (System.ComponentModel.Design.IDesignerHost)GetService(typeof(System.ComponentModel.Design.IDesignerHost));
            //
            ArrayList items = new ArrayList();
            //
            items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            items.Add(new HelpMeItem("Help", "Request Support", "", null));
            items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));
            //
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RichCalendarCombo", items, 220);
            // The 14 pixel height pairs with the Height - 16 placement in WndProc, leaving 2
            // pixels under the button.
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }
        //--------------------------------------------------------------------------------
        void OnBasicDoc(object sender, System.EventArgs e)
        {
            System.ComponentModel.Design.IHelpService hs = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            hs.ClearContextAttributes();
            hs.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/RichCalendarCombo.html");

        }
        void OnClassRef(object sender, System.EventArgs e)
        {
            System.ComponentModel.Design.IHelpService hs = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            hs.ClearContextAttributes();
            // This entry asks for help by the full type name of RichCalendarCombo, while the entry
            // above opens a fixed page.
            hs.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.RichCalendarCombo");
        }
        //--------------------------------------------------------------------------------
        void OnAbout(object sender, System.EventArgs e)
        {
            ObriRex.ScheduleSet.Common.AboutForm frm = new ObriRex.ScheduleSet.Common.AboutForm();
            // ShowDialog is modal, so control returns to the designer only after the about form
            // closes.
            frm.ShowDialog();
        }
        //--------------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {
            //
            base.Dispose (disposing);
        }
        //--------------------------------------------------------------------------------
        void OnDefaultStyle(object sender, System.EventArgs e) {

        }
        //--------------------------------------------------------------------------------
        protected override void WndProc(ref Message m) {
            // Any exception raised while handling the help button is swallowed, so the message
            // still reaches base.WndProc afterwards.
            try {
                //
                // Create the "HelpMe" facility
                //
                if (m.Msg == WM_MOUSEENTER) {
                    // do nothing here
                } else if (m.Msg == 0x200) {
                    // Adding only when the button is not yet a child keeps repeated moves from
                    // adding it twice; it is placed 2 pixels from the left and near the bottom
                    // edge.
                    if (!m_RichCalendarCombo.Controls.Contains(m_HelpMeButtonCtrl)) {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_RichCalendarCombo.Height - 16;
                        m_RichCalendarCombo.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }    
                    // Cursor.Position gives screen coordinates, and those are what the button
                    // receives on each move.
                    m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);

                } else if (m.Msg == 514) {
                    // The click is forwarded with the cursor position at the moment the message
                    // arrives.
                    m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
                } else if (m.Msg == WM_MOUSELEAVE) { 
                    // If DoMouseMove returns true the button stays, so it is removed only when it
                    // does not report the pointer as over it.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position)) {
                        m_RichCalendarCombo.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                    // This early return keeps the leave message away from base.WndProc; every
                    // other message falls through to it.
                    return;
                }
                //==============================
            } catch {
            }
            //
            base.WndProc (ref m);
        }
    }
}
