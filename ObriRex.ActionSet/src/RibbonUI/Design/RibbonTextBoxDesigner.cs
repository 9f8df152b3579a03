/*
 * Design-time support for RibbonTextBox. Initialize registers this designer on the text box, so
 * the control can ask, through SelectDesignMode, to be made the designer's selection. Mouse enter
 * and leave drive the box's hover look. The box can be moved and resized horizontally only.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;

using ObriRex.ActionSet.Common;


namespace ObriRex.ActionSet.RibbonUI.Design
{
    internal class RibbonTextBoxDesigner : ControlDesignerWithEvents
    {
        private ISelectionService m_selectionService;

        public RibbonTextBoxDesigner() : base()
		{
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            m_selectionService = (ISelectionService)GetService(typeof(ISelectionService));
            // Hands the control a back-reference to this designer, which SelectDesignMode depends
            // on. It needs the selection service cached just before it.
            TextBox.Designer = this;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        internal void SelectDesignMode()
        {
            m_selectionService.SetSelectedComponents(new Control[] { TextBox });
        }

        protected override void OnMouseEnter()
        {
            base.OnMouseEnter();
            // Leaving the box resets it to Default rather than to any earlier state.
            TextBox.SetState(ControlState.Hovered, true);
        }

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();
            TextBox.SetState(ControlState.Default, true);
        }

        protected RibbonTextBox TextBox
        {
            get
            {
                return (RibbonTextBox)Control;
            }
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                // There are no top or bottom sizing flags, so height cannot be changed by
                // dragging.
                return SelectionRules.Moveable |
                    SelectionRules.Visible |
                    SelectionRules.LeftSizeable |
                    SelectionRules.RightSizeable;
            }
        }
    }
}
