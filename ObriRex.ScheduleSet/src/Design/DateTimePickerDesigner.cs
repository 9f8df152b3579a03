/*
 * Adds a small help button to a DateTimePicker on the design surface. The button shows only while
 * the mouse is over the control. Initialize keeps the picker, gets the designer services and
 * builds a 14x14 button whose menu has help and about entries. WndProc then handles the mouse: the
 * first mouse move adds the button to the picker's Controls, later moves and left-button releases
 * are passed to it, and a mouse leave removes it when DoMouseMove returns false. WndProc uses the
 * picker and button fields, so Initialize must have set them first.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;

using ObriRex.ScheduleSet.Common;

namespace ObriRex.ScheduleSet.Calendars.Design
{
    /// <summary>
    /// Summary description for DateTimePickerDesigner.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)] 
    internal class DateTimePickerDesigner : ControlDesigner 
    {
        #region Variables
        /// <summary>
        /// These window message ids are compared with Message.Msg in WndProc; the mouse-enter id is
        /// matched but does nothing.
        /// </summary>
        private const int WM_MOUSEENTER = 0x02A1;
        private const int WM_MOUSELEAVE = 0x02A3;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONUP = 0x0202;
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
        private DateTimePicker m_DateTimePicker;
        private IComponentChangeService m_oComponentChangeService;
        private ISelectionService m_oSelectionService;
        private IDesignerHost m_oDesignerHost;
        #endregion

        #region Constructor & Initialize
        public DateTimePickerDesigner()   {}

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // For any other kind of component this returns before a field is set, so no help
            // button is created.
            if (!(component is DateTimePicker))
                return;
            m_DateTimePicker = component as DateTimePicker;
            m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            // Entries built with a null handler get no click action here; only the documentation,
            // class reference and about entries have handlers.
            ArrayList menuItems=new ArrayList();
            menuItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            menuItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));         
            menuItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            menuItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            menuItems.Add(new HelpMeItem("Help", "Request Support", "", null));
            menuItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            menuItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));
            // Only the size is set here; the position is set in WndProc from the picker's height
            // at the time of the first mouse move.
            m_HelpMeButtonCtrl= new HelpMeButtonCtrl("DateTimePicker", menuItems,200);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/DateTimePicker.html");
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
            helpService.ClearContextAttributes();
            helpService.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.DateTimePicker");
        }

        private void OnAbout(object sender, EventArgs e)
        {
            // ShowDialog blocks until the about form is closed.
            AboutForm about= new AboutForm();
            about.ShowDialog();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)	
        {
            base.Dispose(disposing); 
        }
        #endregion
		
        #region Methods
        private void OnDefaultStyle(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region WndProc
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WM_MOUSEENTER)
                {
                }
                else if (m.Msg == WM_MOUSEMOVE)
                {
                    // Adding the button only when it is missing keeps a single copy in Controls
                    // across repeated moves.
                    if (!m_DateTimePicker.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        // Height minus 16 puts the 14-pixel button 2 pixels above the bottom edge;
                        // for example, a picker 20 pixels high gives Top 4, so the button covers 4
                        // to 18.
                        m_HelpMeButtonCtrl.Top = m_DateTimePicker.Height - 16;
                        m_DateTimePicker.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }
                    // Cursor.Position is passed in screen coordinates; the message's own
                    // parameters are not used.
                    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
                }
                else if (m.Msg == WM_LBUTTONUP)
                {
                    m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
                }
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
                    {
                        m_DateTimePicker.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                    // Returning here keeps mouse-leave from reaching base.WndProc.
                    return;
                }
            }
            catch
            {
            }
            // Every other message reaches the base designer, including one whose handling threw,
            // because the empty catch ignores the exception.
            base.WndProc(ref m);
        }
        #endregion
    }
}
