/*
 * Design-time support for the ribbon combo box. Initialize fetches the designer's selection
 * service and hands the control a back-reference to this designer. The control can then call
 * SelectDesignMode to make itself the selected component. Mouse enter and leave over the design
 * surface are mirrored into the control's visual state, and the selection rules allow horizontal
 * resizing and moving only.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	internal class RibbonComboBoxDesigner : ControlDesignerWithEvents
	{
        private ISelectionService m_selectionService;   

		public RibbonComboBoxDesigner()
		{
		}

        public override void Initialize( IComponent component )
        {
            base.Initialize( component );

            // Stored for SelectDesignMode, so that method must not be called before Initialize has
            // run.
            m_selectionService = (ISelectionService) GetService( typeof( ISelectionService ) );

            // Gives the control a way back to this designer; SelectDesignMode is reached through
            // this link.
            ComboBox.Designer = this;
        }

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        internal void SelectDesignMode()
        {
            // Replaces the current designer selection with just this combo box.
            m_selectionService.SetSelectedComponents( new Control[] { ComboBox } );
        }

        #region Mouse To State

        protected override void OnMouseEnter()
        {
            base.OnMouseEnter();

            // The second argument (true) asks for an animated transition; the same is used when
            // returning to Default below.
            ComboBox.SetState( ControlState.Hovered, true );
        }

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();
           
            ComboBox.SetState( ControlState.Default, true );
        }

        #endregion

        /// <summary>
        /// A direct cast, so attaching this designer to anything other than a RibbonComboBox throws
        /// InvalidCastException on first use.
        /// </summary>
        protected RibbonComboBox ComboBox
        {
            get
            {
                return (RibbonComboBox)Control;
            }
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                // Top and bottom sizing handles are left out, so only the width can be dragged in
                // the designer.
                return ( SelectionRules.LeftSizeable | SelectionRules.RightSizeable | SelectionRules.Moveable | SelectionRules.Visible );
            }
        }
	}
}
