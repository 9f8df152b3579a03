/*
 * Supplies design-time behaviour for SlidePanel. It keeps the panel drawn as expanded in the
 * designer, and it records each designer resize as the panel's MaxSize and reports that change to
 * the designer host. When the panel sits inside a ContainerPanel, it offers a single verb that
 * toggles that container's LockSubcontrols flag, and while that flag is set the panel can be
 * selected but not moved or resized. The Verbs getter caches the nearest ContainerPanel, which the
 * verb handler later toggles, so the verb only works after the verb list has been read.
 */
namespace ObriRex.EntrySet.Controls.Design {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class SlidePanelDesigner : ParentControlDesigner {
        private SlidePanel m_Panel;
        private System.ComponentModel.Design.ISelectionService m_SelectionService;
        private System.ComponentModel.Design.IDesignerHost m_DesignerHost;

        private const int WM_MOUSEENTER = 0x2A1;
        private const int WM_MOUSELEAVE = 0x2A3;
        private const int WM_LBUTTONDOWN = 0x201;

        private System.ComponentModel.Design.DesignerVerb m_VerbLock;
        /// <summary>
        /// Nearest ContainerPanel ancestor, cached each time Verbs finds one; OnLockUnlockControls
        /// toggles this instance.
        /// </summary>
        private ContainerPanel m_ContainerPanel;

        public SlidePanelDesigner() {
        }

        public override void Initialize(IComponent component) {
            base.Initialize(component);

            m_DesignerHost = GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
            m_SelectionService = GetService(typeof(System.ComponentModel.Design.ISelectionService)) as System.ComponentModel.Design.ISelectionService;

            m_Panel = Control as SlidePanel;
            // EndInit returns at once while the panel's DesignMode is true; otherwise it collapses
            // the panel to MinSize and hides its children.
            m_Panel.EndInit();
            // Lets resizes made in the designer become the new MaxSize.
            m_Panel.SizeChanged += new EventHandler(m_Panel_SizeChanged);
            // Writes the internal field rather than the Expanded property, so the panel paints as
            // expanded without being resized and without changing child visibility.
            m_Panel.m_Expanded = true;
            m_Panel.Invalidate();
        }

        public override SelectionRules SelectionRules {
            get {
                // Walks every ancestor, not only the direct parent, so a lock on any enclosing
                // ContainerPanel applies; Visible alone allows selection but no moving or
                // resizing.
                for (Control parent = Control.Parent; parent != null; parent = parent.Parent) {
                    if (parent == null)
                        break;
                    if (parent is ContainerPanel) {
                        ContainerPanel panel = parent as ContainerPanel;
                        if (panel.LockSubcontrols) {
                            return SelectionRules.Visible;
                        }
                    }
                }
                return base.SelectionRules;
            }
        }

        private void OnLockUnlockControls(object sender, EventArgs e) {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
            // Selecting the container and then this control again changes the selection twice and
            // leaves this control selected, so the designer applies SelectionRules again with the
            // toggled flag.
            m_SelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, System.ComponentModel.Design.SelectionTypes.Replace);
            m_SelectionService.SetSelectedComponents(new Control[] { Control }, System.ComponentModel.Design.SelectionTypes.Replace);
        }

        public override System.ComponentModel.Design.DesignerVerbCollection Verbs {
            get {
                // Only the nearest ContainerPanel counts, and its one verb replaces the base verbs
                // entirely; a new verb is built on each read so its label matches the current lock
                // state.
                for (Control parent = Control.Parent; parent != null; parent = parent.Parent) {
                    if (parent is ContainerPanel) {
                        m_ContainerPanel = parent as ContainerPanel;
                        System.ComponentModel.Design.DesignerVerbCollection parentVerbs = new System.ComponentModel.Design.DesignerVerbCollection();

                        if (m_ContainerPanel.LockSubcontrols) {
                            m_VerbLock = new System.ComponentModel.Design.DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }
                        else {
                            m_VerbLock = new System.ComponentModel.Design.DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }

                        parentVerbs.Add(m_VerbLock);
                        return parentVerbs;
                    }
                }
                return base.Verbs;
            }
        }

        protected override void WndProc(ref Message m) {
            if (m.Msg == WM_MOUSELEAVE) {
            }
            if (m.Msg == WM_MOUSEENTER) {
            }
            // Every message, of whatever type, is passed on to the base designer.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns true when some control in the collection has m_Panel as a strict ancestor; the
        /// panel itself, non-Control items and an empty collection give false. Example: a button
        /// inside a GroupBox inside m_Panel climbs to the GroupBox, then to m_Panel, and returns
        /// true.
        /// </summary>
        private bool IsSomeChildSelected(ICollection collection) {
            foreach (object o in collection) {
                if (o is Control) {
                    Control control = o as Control;
                    while (control != null && control != m_Panel) {
                        if (control == null)
                            break;
                        control = control.Parent;
                        if (control == m_Panel) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void m_Panel_SizeChanged(object sender, EventArgs e) {
            // Runs only when neither side equals MinSize, so collapsing to the strip never
            // overwrites MaxSize. Example: docked Left with MinSize 15 and resized to 220 by 400,
            // MaxSize becomes 220; at width 15 nothing happens.
            if (m_Panel.Size.Width != m_Panel.MinSize) {
                if (m_Panel.Size.Height != m_Panel.MinSize) {
                    m_Panel.UpdateMaxSize();
                    // Reporting MaxSize as changing and then changed tells the designer host that
                    // the component was modified; any exception from these notifications is
                    // ignored.
                    try {
                        RaiseComponentChanging(TypeDescriptor.GetProperties(m_Panel)["MaxSize"]);
                        RaiseComponentChanged(TypeDescriptor.GetProperties(m_Panel)["MaxSize"], null, null);
                    }
                    catch {
                    }
                }
            }
        }
    }
}
