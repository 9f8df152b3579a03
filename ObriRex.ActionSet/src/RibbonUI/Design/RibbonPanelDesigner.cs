/*
 * Design-time behaviour for a ribbon panel: when the panel itself becomes selected, selection is
 * handed to the nearest enclosing ribbon host, so the panel is never left as the designer's
 * current selection. Initialize caches the selection service and turns off snapping, and mouse-up
 * runs the selection check. Every other member depends on that cached service being set first. The
 * panel also gets a dashed outline, shows no grid, and offers no move or resize handles.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;
using System.Drawing;





namespace ObriRex.ActionSet.RibbonUI.Design
{
    internal class RibbonPanelDesigner : ParentControlDesignerWithEvents
    {
        /// <summary>
        /// Cached in Initialize; IsControlSelected and every redirect use it, so they assume
        /// Initialize has run.
        /// </summary>
        private ISelectionService m_selectionService;

        /// <summary>
        /// Start at -1, so the 200 ms test in DelayedDeselectProc passes at once (for example 5000
        /// - (-1) = 5001 &gt; 200).
        /// </summary>
        private int m_PrevSelectionTry;
        private int m_PrevClickTime;

        public RibbonPanelDesigner() : base()
		{
            m_PrevSelectionTry = -1;
            m_PrevClickTime = -1;
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            m_selectionService = (ISelectionService)GetService(typeof(ISelectionService));

            // The property is read through TypeDescriptor, so a designer-shadowed SnapToGrid is
            // found. It stays untouched when the lookup returns null.
            System.ComponentModel.PropertyDescriptor pd = System.ComponentModel.TypeDescriptor.GetProperties(Control)["SnapToGrid"];
            if (pd != null)
            {
                pd.SetValue(Control, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);
            
            Pen p = new Pen(Color.Black);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // The dashed box is inset one pixel at the top-left and shrunk by (3, 2). For a 100x50
            // client area it is drawn at (1,1) with size 97x48, which keeps both the right and
            // bottom edges inside the control.
            pe.Graphics.DrawRectangle(p, new Rectangle(Control.ClientRectangle.Location + new Size(1, 1), Control.ClientRectangle.Size - new Size(3, 2)));
            p.Dispose();
        }

        /// <summary>
        /// Returns true only when the selection was moved elsewhere. The third test also matches
        /// both earlier chains, so its order matters: an enclosing RibbonForm or Ribbon is
        /// preferred over the bare RibbonScrollablePanel.
        /// </summary>
        private bool AssureControlIsNotSelectedImproperly()
        {
            if (IsControlSelected)
            {
                // Repaints the panel so its adornments refresh after the selection changes.
                Control.Invalidate();

                if (Control.Parent != null && Control.Parent is RibbonPanel &&
                    Control.Parent.Parent != null && Control.Parent.Parent is RibbonScrollablePanel &&
                    Control.Parent.Parent.Parent != null && Control.Parent.Parent.Parent is RibbonForm)
                {
                    m_selectionService.SetSelectedComponents(new Control[] {Control.Parent.Parent.Parent}, SelectionTypes.Replace);
                    return true;
                }
                else if (Control.Parent != null && Control.Parent is RibbonPanel &&
                    Control.Parent.Parent != null && Control.Parent.Parent is RibbonScrollablePanel &&
                    Control.Parent.Parent.Parent != null && Control.Parent.Parent.Parent is Ribbon)
                {
                    m_selectionService.SetSelectedComponents(new Control[] {Control.Parent.Parent.Parent}, SelectionTypes.Replace);
                    return true;
                }
                else if (Control.Parent != null && Control.Parent is RibbonPanel &&
                    Control.Parent.Parent != null && Control.Parent.Parent is RibbonScrollablePanel)
                {
                    m_selectionService.SetSelectedComponents(new Control[] {Control.Parent.Parent}, SelectionTypes.Replace);
                    return true;
                }
            }

            return false;
        }

        private delegate bool BoolParameterlessDelegate();

        private void DelayedDeselectProc()
        {
            bool MouseUsed = (System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left;

            // Runs the check only when more than 200 ms have passed since m_PrevSelectionTry, the
            // left button is up, and the helper reports that the control can invoke. Invoke then
            // runs the check on the control's thread.
            if (Environment.TickCount - m_PrevSelectionTry > 200 && !MouseUsed && CommonProcs.IsControlThatCanInvoke(Control))
            {
                Control.Invoke(new BoolParameterlessDelegate(AssureControlIsNotSelectedImproperly));
            }
        }

        protected override bool OnMouseDown(IntPtr senderHandle, MouseEventArgs e)
        {
            base.OnMouseDown(senderHandle, e);

            m_PrevClickTime = Environment.TickCount;

            return false;
        }

        protected override bool OnMouseUp(IntPtr senderHandle, MouseEventArgs e)
        {
            base.OnMouseUp(senderHandle, e);

            // The check runs after the base handling, so a click that just selected the panel is
            // redirected on release.
            AssureControlIsNotSelectedImproperly();

            return false;
        }

        bool IsControlSelected
        {
            get
            {
                return m_selectionService.GetComponentSelected(Control);
            }
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules rules = SelectionRules.None;
                rules |= SelectionRules.Visible;
                return rules;
            }
        }

        protected override bool DrawGrid
        {
            get
            {
                return false;
            }
            set
            {
                base.DrawGrid = value;
            }
        }
    }
}
