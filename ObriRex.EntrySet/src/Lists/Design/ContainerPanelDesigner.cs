/*
 * Provides design-time behavior for a ContainerPanel. Initialize builds a small help button that
 * carries a menu of preset styles, help topics and an about box. WndProc adds the button to the
 * panel on mouse move, routes clicks over it, and removes it on mouse leave. OnPaintAdornments
 * outlines the panel when it has no visible border, the preset handlers wrap each style change in
 * component-change notifications, and SelectionRules locks the children of a panel whose
 * LockSubcontrols is set.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Lists.Design
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class ContainerPanelDesigner : ParentControlDesigner
    {
        /// <summary>
        /// These are Win32 message identifiers; WndProc matches the mouse-move, left-button and
        /// mouse-leave values.
        /// </summary>
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_MOUSEENTER = 0x02A1;
        public const int WM_MOUSELEAVE = 0x02A3;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;

        /// <summary>
        /// This is the same object as this.Control, cast once in Initialize.
        /// </summary>
        private ContainerPanel m_ContainerPanel;
        /// <summary>
        /// Built once in Initialize and reused; it sits in the panel's Controls only from a mouse
        /// move until the next mouse leave that removes it.
        /// </summary>
        private HelpMeButtonCtrl m_HelpMeButtonCtrl;

        public ContainerPanelDesigner()
            : base()
        {
        }

        public override void Initialize(IComponent component)
        {
            // base.Initialize must run first because it is what makes this.Control available; the
            // cast throws if the component is not a ContainerPanel.
            base.Initialize(component);
            this.m_ContainerPanel = (ContainerPanel)this.Control;

            // Each item holds a section, a caption, an empty third value and a click handler;
            // entries with a null handler get no action from this designer.
            List<HelpMeItem> m_Items = new List<HelpMeItem>();
            m_Items.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(this.OnDefaultStyle)));
            m_Items.Add(new HelpMeItem("Predefined Styles", "Outlook White", "", new EventHandler(this.OnOutlookWhiteStyle)));
            m_Items.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "", new EventHandler(this.OnOutlookBlueStyle)));
            m_Items.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(this.OnMoneyBlueStyle)));
            m_Items.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(this.OnRoyalBlueStyle)));
            m_Items.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(this.OnLightSkyStyle)));
            m_Items.Add(new HelpMeItem("How Do I", "Collapsible Panel", "", new EventHandler(this.OnCollapsiblePanel)));
            m_Items.Add(new HelpMeItem("How Do I", "Panel with Header and Status Bar", "", new EventHandler(this.OnPanelWithHeader)));
            m_Items.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(this.OnUsingFormTemplates)));
            m_Items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(this.OnBasicDoc)));
            m_Items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(this.OnClassRef)));
            m_Items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
            m_Items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
            m_Items.Add(new HelpMeItem("Help", "Request Support", "", null));
            m_Items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            m_Items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(this.OnAbout)));
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Container Panel", m_Items, 190);
            // The button is 14 by 14 pixels, a size WndProc relies on when it places the button 16
            // pixels above the panel's bottom edge.
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;
        }

        /// <summary>
        /// Each help handler fetches the host's IHelpService, clears its context attributes and
        /// then opens one fixed topic.
        /// </summary>
        private void OnUsingFormTemplates(object sender, EventArgs e)
        {
            IHelpService svr = (IHelpService)this.GetService(typeof(IHelpService));
            svr.ClearContextAttributes();
            svr.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html");
        }

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService svr = (IHelpService)this.GetService(typeof(IHelpService));
            svr.ClearContextAttributes();
            svr.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/ContainerPanel.html");
        }

        /// <summary>
        /// Unlike the other help handlers, this one looks the topic up by keyword, using the
        /// panel's full type name, instead of opening a fixed page.
        /// </summary>
        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService svr = (IHelpService)this.GetService(typeof(IHelpService));
            svr.ClearContextAttributes();
            svr.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.ContainerPanel");
        }

        private void OnCollapsiblePanel(object sender, EventArgs e)
        {
            IHelpService svr = (IHelpService)this.GetService(typeof(IHelpService));
            svr.ClearContextAttributes();
            svr.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/CollapsiblePanelDoI.html");
        }

        private void OnPanelWithHeader(object sender, EventArgs e)
        {
            IHelpService svr = (IHelpService)this.GetService(typeof(IHelpService));
            svr.ClearContextAttributes();
            svr.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/PanelWithHeaderAndStatusBarDoI.html");
        }

        private void OnAbout(object sender, EventArgs e)
        {
            // The form is shown modally, so the designer waits until the dialog is closed.
            AboutForm m_Form = new AboutForm();
            m_Form.ShowDialog();
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);
            // When the border is transparent or turned off, a 1-pixel dark gray dashed outline is
            // drawn so the panel's bounds stay visible on the design surface. It is a designer
            // adornment only.
            if (this.m_ContainerPanel.Style.BorderColor == Color.Transparent || this.m_ContainerPanel.Style.BorderStyle == BorderStyle.None)
            {
                Pen penBorder = new Pen(Color.DarkGray, (float)1.0);
                penBorder.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                // Width - 1 and Height - 1 are used because DrawRectangle includes the right and
                // bottom edge pixels: a 200 by 100 panel is outlined from (0,0) to (199,99).
                pe.Graphics.DrawRectangle(penBorder, 0, 0, this.m_ContainerPanel.Width - 1, this.m_ContainerPanel.Height - 1);
                penBorder.Dispose();
                penBorder = null;
            }
       }

        /// <summary>
        /// Left empty so that double-clicking the panel on the design surface does not take the
        /// base designer's default action.
        /// </summary>
        public override void DoDefaultAction()
        {

        }

        #region Styling

        /// <summary>
        /// Every preset follows the same order. ComponentChanging is raised for the Style
        /// property, the panel's Style is changed, then ComponentChanged is raised, so the
        /// designer marks the form modified and reserializes it. Exceptions from either
        /// notification are ignored, and the new style stays applied.
        /// </summary>
        private void OnLightSkyStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch { }
            m_ContainerPanel.SetLightSkyStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch { }
        }

        private void OnRoyalBlueStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch { }
            m_ContainerPanel.SetRoyalBlueStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch { }
        }

        private void OnMoneyBlueStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch { }
            m_ContainerPanel.SetMoneyBlueStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch { }
        }

        private void OnOutlookBlueStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch { }
            m_ContainerPanel.SetOutlookBlueStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch { }
        }

        private void OnOutlookWhiteStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch { }
            m_ContainerPanel.SetOutlookWhiteStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch { }
        }

        private void OnDefaultStyle(object sender, EventArgs e)
        {
            try
            {
                this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"]);
            }
            catch { }
            m_ContainerPanel.SetDefaultStyle();
            try
            {
                this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_ContainerPanel)["Style"], null, m_ContainerPanel.Style);
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Gets the SelectionRules of this designer
        /// </summary>
        public override SelectionRules SelectionRules
        {
            // Walks up from this control's parent to the nearest ContainerPanel ancestor; if there
            // is none, the base rules apply. If that ancestor has LockSubcontrols set, only
            // Visible is returned, which removes the move and resize handles. For example, a panel
            // placed inside a locking ContainerPanel cannot be dragged, while the outer panel is
            // judged by its own ancestors and not by its own flag.
            get
            {
                Control ctrl = this.Control.Parent;
                while (ctrl != null && !(ctrl is ContainerPanel))
                {
                    ctrl = ctrl.Parent;
                    if (ctrl == null)
                    {
                        return base.SelectionRules;
                    }
                    if (ctrl is ContainerPanel) break;
                }
                // ctrl is non-null here only when the loop stopped on a ContainerPanel.
                if (ctrl != null)
                {
                    ContainerPanel cp = ctrl as ContainerPanel;
                    if (cp.LockSubcontrols == true)
                    {
                        return SelectionRules.Visible;
                    }
                }
                return base.SelectionRules;
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                // The base designer handles the move first. The help button is then added at the
                // bottom-left if it is not already a child, and brought in front of the panel's
                // other controls.
                if (m.Msg == WM_MOUSEMOVE)
                {
                    base.WndProc(ref m);

                    if (!this.m_ContainerPanel.Controls.Contains(this.m_HelpMeButtonCtrl))
                    {
                        this.m_HelpMeButtonCtrl.Left = 2;
                        // With the 14-pixel button this leaves a 2-pixel margin: in a panel 100
                        // pixels high, the button spans rows 84 to 97.
                        this.m_HelpMeButtonCtrl.Top = this.m_ContainerPanel.Height - 16;
                        this.m_ContainerPanel.Controls.Add(m_HelpMeButtonCtrl);
                        this.m_HelpMeButtonCtrl.BringToFront();
                    }
                    // Cursor.Position is in screen coordinates. The return skips the base call at
                    // the end, so the message is not handled twice.
                    this.m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
                    return;
                }
                else if (m.Msg == WM_LBUTTONUP)
                {
                    // When the button reports that it handled the click, the message goes only to
                    // the default window procedure, bypassing the base designer's handling.
                    // Otherwise it falls through to the base call at the end.
                    if (m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position))
                    {
                        this.DefWndProc(ref m);
                        return;
                    }
                }
                else if (m.Msg == WM_LBUTTONDOWN)
                {
                    // The button's location is converted to screen coordinates so it can be
                    // compared with Cursor.Position; a press over the button is then kept away
                    // from the base designer's handling.
                    Rectangle rect = new Rectangle((this.m_HelpMeButtonCtrl.Parent.PointToScreen(this.m_HelpMeButtonCtrl.Location)), this.m_HelpMeButtonCtrl.Size);
                    if (rect.Contains(Cursor.Position))
                    {
                        this.DefWndProc(ref m);
                        return;
                    }
                }
                else if (m.Msg == WM_MOUSELEAVE)
                {
                    // When DoMouseMove returns false on leave, every HelpMeButtonCtrl child is
                    // removed. They are gathered into a list first because removing from Controls
                    // while enumerating it would break the enumeration.
                    if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
                    {
                        List<Control> removeCtrls = new List<Control>();
                        foreach (Control ctrl in this.Control.Controls)
                        {
                            if (ctrl is HelpMeButtonCtrl)
                            {
                                removeCtrls.Add(ctrl);
                            }
                        }
                        foreach (Control ctrl in removeCtrls)
                        {
                            this.Control.Controls.Remove(ctrl);
                        }
                    }
                }
            }
            catch
            {
                // Any exception while routing to the help button falls back to plain base
                // handling, and the return keeps the message from being processed twice.
                base.WndProc(ref m);
                return;
            }
            // Every other message, and any mouse message the button does not claim, reaches the
            // base designer here.
            base.WndProc(ref m);
        }


    }

}
