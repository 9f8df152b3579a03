/*
 * A user control that pairs a flat image button with a caption label, where each click on the
 * button flips State between Down and Up, swaps the arrow image and then raises ChevronPressed.
 * Both the State setter and the click handler call UpdateChevronControl, which keeps the image in
 * step with _State, while Text reads and writes the label caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mideria.Common.Controls
{
    public partial class ChevronControl : UserControl
    {
        public delegate void ChevronPressedEvent(object sender, EventArgs e);

        public enum ChevronState
        {
            Down,
            Up
        }

        //
        // Member variables for property and event
        //

        private ChevronState _State;
        public ChevronState State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
                UpdateChevronControl();
            }
        }

        /// <summary>
        /// The mapping is crossed, so Up shows the ChevronDown image and Down shows ChevronUp,
        /// which matches the ChevronUp image the designer sets for the default Down state.
        /// </summary>
        private void UpdateChevronControl()
        {
            if (_State == ChevronState.Up)
            {
                ChevronButton.Image = Properties.Resources.ChevronDown;
            }
            else if (_State == ChevronState.Down)
            {
                ChevronButton.Image = Properties.Resources.ChevronUp;
            }
        }

        public ChevronControl()
        {
            InitializeComponent();
            // State is set through the property so that UpdateChevronControl runs, and the width
            // of 200 replaces the designer's 238.
            State = ChevronState.Down;
            this.Width = 200;
            this.Height = 29;
        }

        private void ChevronControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The add and remove accessors are Synchronized, so subscribing and unsubscribing lock on
        /// this instance.
        /// </summary>
        private ChevronPressedEvent _ChevronPressed;
        public event ChevronPressedEvent ChevronPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _ChevronPressed += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _ChevronPressed -= value;
            }
        }

        // Caption shown beside the chevron

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Bindable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true)
        ]
        public override string Text
        {
            // The caption lives in the ButtonText label, so the designer or code sets the text
            // shown beside the button rather than the UserControl's own Text.
            get
            {
                return ButtonText.Text;
            }
            set
            {
                ButtonText.Text = value;
            }
        }

        /// <summary>
        /// The handler toggles the field directly, which skips the setter, so the image must be
        /// refreshed by the explicit call that follows.
        /// </summary>
        private void ChevronButton_Click(object sender, EventArgs e)
        {
            if (_State == ChevronState.Down)
            {
                _State = ChevronState.Up;
            }
            else if (_State == ChevronState.Up)
            {
                _State = ChevronState.Down;
            }

            UpdateChevronControl();

            // With no subscribers the click only toggles the state, and otherwise the handlers
            // receive this control and an empty EventArgs.
            if (_ChevronPressed != null)
                _ChevronPressed(this, new EventArgs());
        }
    }
}
