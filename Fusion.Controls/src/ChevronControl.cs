/*
 * A user control that pairs a flat image button with a label and tracks a two-value state.
 * Clicking the button flips the state, swaps the button image and then raises ChevronPressed.
 * Setting State from outside also swaps the image, but raises no event. Text reads and writes the
 * label, and the constructor checks for a license through LicenseManager before setting the
 * initial state and size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.AccessControl;

namespace Fusion.Controls
{
	[LicenseProvider(typeof(SerialLicenceProvider))]
    public class ChevronControl : System.Windows.Forms.UserControl
    {
        #region public enum ChevronState
        /// <summary>
        /// The state that the control is in
        /// </summary>
        public enum ChevronState
        {
            Down,
            Up
        }
        #endregion
        #region public delegate void ChevronPressedEvent(object sender, System.EventArgs e)
        public delegate void ChevronPressedEvent(object sender, System.EventArgs e);
        #endregion

        #region private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region private System.Windows.Forms.Button ChevronButton;
        private System.Windows.Forms.Button ChevronButton;
        #endregion
        #region private System.Windows.Forms.Label ButtonText;
        private System.Windows.Forms.Label ButtonText;
        #endregion
        #region private System.ComponentModel.License _License;
		private System.ComponentModel.License _License;
        #endregion

        #region protected override void Dispose( bool disposing )
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed whether or not managed resources were released above.
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonText = new System.Windows.Forms.Label();
            this.ChevronButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ButtonText
            // 
            this.ButtonText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ButtonText.Location = new System.Drawing.Point(25, 5);
            this.ButtonText.Name = "ButtonText";
            this.ButtonText.Size = new System.Drawing.Size(210, 20);
            this.ButtonText.TabIndex = 1;
            this.ButtonText.Text = "Click here";
            this.ButtonText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChevronButton
            // 
            this.ChevronButton.FlatAppearance.BorderSize = 0;
            this.ChevronButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.ChevronButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.ChevronButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChevronButton.Image = global::Fusion.Controls.Properties.Resources.ChevronDown;
            this.ChevronButton.Location = new System.Drawing.Point(3, 4);
            this.ChevronButton.Name = "ChevronButton";
            this.ChevronButton.Size = new System.Drawing.Size(20, 20);
            this.ChevronButton.TabIndex = 0;
            this.ChevronButton.UseVisualStyleBackColor = true;
            this.ChevronButton.Click += new System.EventHandler(this.ChevronButton_Click);
            // 
            // ChevronControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonText);
            this.Controls.Add(this.ChevronButton);
            this.Name = "ChevronControl";
            this.Size = new System.Drawing.Size(238, 29);
            this.Load += new System.EventHandler(this.ChevronControl_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region public ChevronControl()
        /// <summary>
        /// Constructor
        /// </summary>
        public ChevronControl()
        {
            // Must run before State is set, because the State setter writes ChevronButton.Image
            // and the button is created here.
            InitializeComponent();

			// LicenseManager.Validate throws a LicenseException when the provider grants no
			// license, so construction fails without one; the granted license is kept in _License.
			_License = LicenseManager.Validate(typeof(ChevronControl), this);

            // Replaces the ChevronDown image set by the designer, since UpdateChevronControl shows
            // the ChevronUp resource for Down.
            State = ChevronState.Down;
            // Overrides the designer width of 238, while the height stays 29.
            this.Width = 200;
            this.Height = 29;
        }
        #endregion

        #region public ChevronState State
        private ChevronState _State;
        /// <summary>
        /// The state that the chevron button is in
        /// </summary>
        public ChevronState State
        {
            get { return _State; }
            set
            {
                _State = value;
                // Every assignment refreshes the image, even when the value is unchanged.
                UpdateChevronControl();
            }
        }
        #endregion
        #region private void UpdateChevronControl()
        /// <summary>
        /// Updates the chevron control based on its new state
        /// </summary>
        private void UpdateChevronControl()
        {
            // The image shown is the resource for the opposite direction to the state: Up shows
            // ChevronDown and Down shows ChevronUp.
            switch (_State)
            {
                case ChevronState.Up:
                    ChevronButton.Image = global::Fusion.Controls.Properties.Resources.ChevronDown;
                    break;
                case ChevronState.Down:
                    ChevronButton.Image = global::Fusion.Controls.Properties.Resources.ChevronUp;
                    break;
            }
        }
        #endregion

        #region private void ChevronControl_Load(object sender, System.EventArgs e)
        private void ChevronControl_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        private event ChevronPressedEvent _ChevronPressed;
        /// <summary>
        /// Wraps the private delegate field with explicit add and remove, so only this class can
        /// invoke it.
        /// </summary>
        public event ChevronPressedEvent ChevronPressed
        {
            add { _ChevronPressed += value; }
            remove { _ChevronPressed -= value; }
        }

        #region public override string Text
        /// <summary>
        /// The text associated with the control
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
        {
            // The text lives only in the label; the control's own base text is neither read nor
            // written.
            get { return ButtonText.Text; }
            set { ButtonText.Text = value; }
        }
        #endregion

        #region private void ChevronButton_Click(object sender, System.EventArgs e)
        private void ChevronButton_Click(object sender, System.EventArgs e)
        {
            // Toggles the state, so a click in Down leaves the control in Up and the next click
            // returns it to Down.
            switch (_State)
            {
                case ChevronState.Up:
                    _State = ChevronState.Down;
                    break;
                case ChevronState.Down:
                    _State = ChevronState.Up;
                    break;
            }

            // The field is written directly above, bypassing the State setter, so the image is
            // refreshed here before any handler runs.
            UpdateChevronControl();
            // A null delegate means no handler is attached, so the event is raised only when at
            // least one is.
            if (_ChevronPressed != null)
                _ChevronPressed(this, new System.EventArgs());
        }
        #endregion
    }
}
