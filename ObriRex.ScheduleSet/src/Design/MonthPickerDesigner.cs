/*
 * Design-time designer for MonthPicker that places a small help button inside the control on the
 * design surface. Initialize keeps the MonthPicker, looks up designer services and builds the
 * button with menu entries grouped under Help and About. WndProc adds the button on mouse
 * movement, passes clicks to it, and takes it away on mouse leave unless the button reports the
 * pointer is still over it. The menu handlers open help through IHelpService or show the about
 * dialog.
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
    /// Summary description for MonthPickerDesigner.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class MonthPickerDesigner : ControlDesigner {
        const int WM_MOUSEENTER = 673;
        /// <summary>
        /// These are the message numbers WndProc tests; the leave message is the only one kept from
        /// base.WndProc.
        /// </summary>
        const int WM_MOUSELEAVE = 675;
        //
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
        private MonthPicker m_MonthPicker;
        System.ComponentModel.Design.IComponentChangeService m_oComponentChangeService;
        System.ComponentModel.Design.ISelectionService      m_oSelectionService;
        System.ComponentModel.Design.IDesignerHost          m_oDesignerHost;

        //-------------------------------------------------------------------------------
        public MonthPickerDesigner() {
            
        }
        //-------------------------------------------------------------------------------
        public override void Initialize(IComponent component) {
            base.Initialize(component);
            // Any other component leaves the designer with no picker, no services and no help
            // button.
            if (!(component is MonthPicker))
                return;
            //
            m_MonthPicker = component as MonthPicker;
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
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("MonthPicker", items, 170);
            // A 14 by 14 button placed at Height - 16 in WndProc leaves a 2 pixel gap below it.
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }
        //--------------------------------------------------------------------------------
        void OnBasicDoc(object sender, System.EventArgs e)
        {
            System.ComponentModel.Design.IHelpService hs = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            hs.ClearContextAttributes();
            hs.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/MonthPicker.html");

        }
        void OnClassRef(object sender, System.EventArgs e)
        {
            System.ComponentModel.Design.IHelpService hs = (System.ComponentModel.Design.IHelpService)GetService(typeof(System.ComponentModel.Design.IHelpService));
            hs.ClearContextAttributes();
            // Help is looked up by the full type name of MonthPicker rather than by a fixed page.
            hs.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.MonthPicker");
        }
        //--------------------------------------------------------------------------------
        void OnAbout(object sender, System.EventArgs e)
        {
            ObriRex.ScheduleSet.Common.AboutForm frm = new ObriRex.ScheduleSet.Common.AboutForm();
            // ShowDialog is modal, so the designer waits until the about form is closed.
            frm.ShowDialog();
        }
        //--------------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {
            //
            base.Dispose (disposing);
        }
        //--------------------------------------------------------------------------------
        protected override void WndProc(ref Message m) {
            // Exceptions from the help-button handling are swallowed so that message processing
            // still goes on to base.WndProc.
            try {
                //
                // Create the "HelpMe" facility
                //
                if (m.Msg == WM_MOUSEENTER) {
                    // do nothing here
                } else if (m.Msg == 0x200) {
                    // The button is added only when it is not already a child, so repeated moves
                    // never add it twice; it sits 2 pixels from the left edge near the bottom.
                    if (!m_MonthPicker.Controls.Contains(m_HelpMeButtonCtrl)) {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_MonthPicker.Height - 16;
                        m_MonthPicker.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }    
                    // Cursor.Position is in screen coordinates, so the button receives screen
                    // coordinates here.
                    m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position);

                } else if (m.Msg == 514) {
                    // Message 514 hands the current cursor position to the button so it can
                    // respond to the click.
                    m_HelpMeButtonCtrl.DoMouseClick(System.Windows.Forms.Cursor.Position);
                } else if (m.Msg == WM_MOUSELEAVE) { 
                    // DoMouseMove returning false leads to removal, so the button stays in place
                    // while it reports the pointer as over it.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(System.Windows.Forms.Cursor.Position)) {
                        m_MonthPicker.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                    // Returning here stops the leave message from reaching base.WndProc, unlike
                    // every other message.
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
