/*
 * Gives the CalendarDay control its design-time behavior: a designer verb that opens the DateItems
 * type editor inside an undoable transaction, and a small help-me overlay button shown while the
 * mouse moves over the control. The designer also serves as its own IServiceProvider and
 * IWindowsFormsEditorService, so editors it launches can show modal dialogs through it. Initialize
 * must run before any verb or mouse message, because it captures the control and the host services
 * and builds the overlay.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars.Design
{
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal class CalendarDayDesigner : ControlDesigner,
        System.IServiceProvider,
        IWindowsFormsEditorService
    {
        /// <summary>
        /// These codes are compared directly against Message.Msg in WndProc; the leave code
        /// triggers removal of the overlay.
        /// </summary>
        private const int WM_MOUSEENTER = 0x02A1;
        private const int WM_MOUSELEAVE = 0x02A3;

        /// <summary>
        /// Created in Initialize, added to the designed control on the first mouse move and removed
        /// again on mouse leave.
        /// </summary>
        protected HelpMeButtonCtrl m_HelpMeButtonCtrl;

        private CalendarDay m_CalendarDay;

        private IComponentChangeService m_oComponentChangeService;
        private ISelectionService m_oSelectionService;
        private IDesignerHost m_oDesignerHost;

        /// <summary>
        /// Built once in the constructor and returned by Verbs, so the verb list stays fixed for
        /// the designer's lifetime.
        /// </summary>
        private DesignerVerbCollection m_Verbs; 

        public CalendarDayDesigner()
        {
            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add(new DesignerVerb("Edit Date Items", new EventHandler(OnEditDateItems)));
        }

        public override void Initialize(IComponent component)
        {
            // Always call base class Initialize first. Otherwise you will lose 
            // much of the designer's base functionality.
            base.Initialize(component);

            // We only support the editing of CalendarDay controls, 
            // return if this is not the case. 
            if (!(component is CalendarDay))
                return;

            // Save away the component we're designing. 
            this.m_CalendarDay = component as CalendarDay;

            // Get the component change service.
            this.m_oComponentChangeService =
                (IComponentChangeService)this.GetService(typeof(IComponentChangeService));

            // Get the selection service.
            this.m_oSelectionService =
                (ISelectionService)this.GetService(typeof(ISelectionService));

            // Get the designer host.
            this.m_oDesignerHost =
                (IDesignerHost)this.GetService(typeof(IDesignerHost));

            // Reached only for CalendarDay components, so for any other component the overlay and
            // the service fields stay null.
            ArrayList items = new ArrayList();
            items.Add(new HelpMeItem("Predefined Styles", "Default", "",
                new EventHandler(OnDefaultStyle)));
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("CalendarDay", items, 170);
            // The 14x14 size fits the placement in WndProc, which sets Left to 2 and Top to the
            // control height minus 16, leaving a 2-pixel margin below.
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }
        private void OnBasicDoc(Object sender, EventArgs e)
        {
            IHelpService help = (IHelpService)GetService(typeof(IHelpService));
            help.ClearContextAttributes();
            help.ShowHelpFromUrl("ms-help://ObriRex.ScheduleSet.Calendars/ScheduleSetCalendarsDoc/LiteCalendar.html");
        }
        private void OnClassRef(Object sender, EventArgs e)
        {
            IHelpService help = (IHelpService)GetService(typeof(IHelpService));
            help.ClearContextAttributes();
            help.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.CalendarLite");
        } 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #region Designer Verbs

        public override DesignerVerbCollection Verbs
        {
            get { return m_Verbs; }
        }

        /// <summary>
        /// Runs as one designer transaction so the edit is undone as a unit. The editor is found
        /// through the DateItems property's Editor attribute and receives a context built from this
        /// designer.
        /// </summary>
        private void OnEditDateItems(object sender, EventArgs e)
        {
            using (DesignerTransaction dt = m_oDesignerHost.CreateTransaction("Editing date items"))
            {
                PropertyDescriptor propDesc = TypeDescriptor.GetProperties(this.Component)["DateItems"];
                object editor = propDesc.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
                System.Drawing.Design.UITypeEditor uiEditor = (System.Drawing.Design.UITypeEditor)editor;
                // Passing this as the service provider routes the editor's
                // IWindowsFormsEditorService requests back to this designer's ShowDialog.
                uiEditor.EditValue(new TypeDescriptorContextImpl(this, propDesc), this, propDesc.GetValue(this.Component));

                // Changing and changed are raised after the editor returns, with old and new
                // values given as null, so the designer host records DateItems as modified.
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CalendarDay)["DateItems"]);
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CalendarDay)["DateItems"], null, null);

                // Without Commit, disposing the transaction cancels it and rolls the edit back.
                dt.Commit();
            }
        }
        private void OnEditContent(object sender, EventArgs e)
        {
            using (DesignerTransaction dt = m_oDesignerHost.CreateTransaction("Editing content"))
            {
                PropertyDescriptor propDesc = TypeDescriptor.GetProperties(this.Component)["ContentPainter"];
                object editor = propDesc.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
                System.Drawing.Design.UITypeEditor uiEditor = (System.Drawing.Design.UITypeEditor)editor;
                uiEditor.EditValue(new TypeDescriptorContextImpl(this, propDesc), this, propDesc.GetValue(this.Component));

                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_CalendarDay)["ContentPainter"]);
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_CalendarDay)["ContentPainter"], null, null);

                dt.Commit();
            }
        }
        private void OnDefaultStyle(Object sender, EventArgs e)
        {
        }
        #endregion // Designer Verbs

        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WM_MOUSEENTER)
                {
                }
                else if (m.Msg == (int)Win32.WMessages.WM_MOUSEMOVE)
                {
                    // The first mouse move adds the overlay to the control's child controls at the
                    // bottom-left and brings it to the front. Every move then passes the screen
                    // cursor position to the overlay.
                    if (!m_CalendarDay.Controls.Contains(m_HelpMeButtonCtrl))
                    {
                        m_HelpMeButtonCtrl.Left = 2;
                        m_HelpMeButtonCtrl.Top = m_CalendarDay.Height - 16;
                        m_CalendarDay.Controls.Add(m_HelpMeButtonCtrl);
                        m_HelpMeButtonCtrl.BringToFront();
                    }
                    m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
                    
                }
                else if (m.Msg == (int)Win32.WMessages.WM_LBUTTONUP)
                {
                    // A left-button release forwards the screen cursor position to the overlay's
                    // click handling.
                    m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
                }
                
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    // The overlay is removed only when DoMouseMove returns false for the current
                    // cursor position. This message returns early and never reaches base.WndProc.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
                    {
                        m_CalendarDay.Controls.Remove(m_HelpMeButtonCtrl);
                    }
                    return;
                }
            }
            catch
            {
            }
            // Any exception in the branches above is swallowed, so every message other than mouse
            // leave still reaches the base designer.
            base.WndProc(ref m);
        }

        // IWindowsFormsEditorService methods
        public void DropDownControl(Control control)
        {
            // not needed as we are not providing a drop-down UI
        }
        public void CloseDropDown() {
            // not needed as we are not providing a drop-down UI
        }
         /// <summary>
         /// Shows the dialog modally; a type editor calls this after getting
         /// IWindowsFormsEditorService from this designer.
         /// </summary>
         public DialogResult ShowDialog(Form dialog)
        {
            return dialog.ShowDialog();
        }
        // System.IServiceProvider methods
        object IServiceProvider.GetService(Type serviceType)
        {
            // Explicit implementation: a request for IWindowsFormsEditorService returns this
            // designer, and every other request goes to the component's site.
            if (serviceType == typeof(IWindowsFormsEditorService))
            {
                return this;
            }
            else
            {
                return Component.Site.GetService(serviceType);
            }
        }

        /// <summary>
        /// Context handed to UITypeEditor.EditValue; it exposes the designed component as Instance,
        /// along with the edited property and the designer's services.
        /// </summary>
        internal class TypeDescriptorContextImpl : ITypeDescriptorContext
        {
            private CalendarDayDesigner designer;
            private PropertyDescriptor propDescriptor;

            public TypeDescriptorContextImpl(CalendarDayDesigner designer, PropertyDescriptor propDescriptor)
            {
                this.designer = designer;
                this.propDescriptor = propDescriptor;
            }

            private IComponentChangeService ComponentChangeService
            {
                get
                {
                    return (IComponentChangeService)GetService(typeof(IComponentChangeService));
                }
            }

            public object GetService(Type serviceType)
            {
                // Calls the designer's inherited GetService rather than its explicit
                // IServiceProvider implementation, so the IWindowsFormsEditorService answer given
                // there does not apply here.
                return designer.GetService(serviceType);
            }

            IContainer ITypeDescriptorContext.Container
            {
                get
                {
                    return designer.Component.Site.Container;
                }
            }

            public object Instance
            {
                get
                {
                    return designer.Component;
                }
            }

            public PropertyDescriptor PropertyDescriptor
            {
                get
                {
                    return propDescriptor;
                }
            }

            void ITypeDescriptorContext.OnComponentChanged()
            {
                // The ComponentChangeService getter looks the service up again on each access; a
                // null service turns the notification into a no-op.
                if (ComponentChangeService != null)
                {
                    ComponentChangeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
                }
            }

            bool ITypeDescriptorContext.OnComponentChanging()
            {
                if (ComponentChangeService != null)
                {
                    try
                    {
                        ComponentChangeService.OnComponentChanging(Instance, PropertyDescriptor);
                    }
                    catch (CheckoutException ce)
                    {
                        // A checkout the user cancelled returns false so the editor abandons the
                        // change; any other checkout failure is rethrown.
                        if (ce == CheckoutException.Canceled)
                        {
                            return false;
                        }
                        throw ce;
                    }
                }
                return true;
            }
        }
    }
}
