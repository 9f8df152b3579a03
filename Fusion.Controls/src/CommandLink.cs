/*
 * Wraps a WinForms button so that its native window is created with the command-link style, and
 * forwards a note text and a shield flag to that window. The constructor sets a default size and
 * the system flat style, then checks the licence. CreateParams adds the style bit when the handle
 * is made. The Note and ShieldVisible setters each store the value first and then send one
 * message, so their getters return the stored value even when the send fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public class CommandLink : Button
    {
        /// <summary>
        /// A button style bit and two button message IDs, used by CreateParams and by the two
        /// property setters.
        /// </summary>
        private const int BS_COMMANDLINK = 0x0000000E;
        private const uint BCM_SETNOTE = 0x00001609;
        private const uint BCM_SETSHIELD = 0x0000160C;

        private System.ComponentModel.IContainer components;
        private System.ComponentModel.License _License;

        #region Interop Calls and Consts

        /// <summary>
        /// Two overloads of one entry point: the string form marshals lParam as a UTF-16 text
        /// pointer for the note, and the IntPtr form passes a plain number for the shield flag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, string lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // LargeOptionControl
            this.Name = "LargeOptionControl";
            this.Size = new System.Drawing.Size(294, 88);
            this.ResumeLayout(false);

        }

        #endregion
        private string _Note;
        private bool _ShieldVisible;
        public CommandLink()
        {
            this.Width = 233;
            this.Height = 62;
            // System flat style leaves drawing to the native control, which the command-link style
            // added in CreateParams depends on.
            this.FlatStyle = FlatStyle.System;

            InitializeComponent();

            // Validate throws if no licence is granted, so construction fails after the layout has
            // already been set up.
            _License = System.ComponentModel.LicenseManager.Validate(typeof(CommandLink), this);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= BS_COMMANDLINK;
                return createParams;
            }
        }

        public string Note
        {
            get { return _Note; }
            set
            {
                _Note = value;
                try
                {
                    // Reading Handle creates the native window if it does not exist yet, so
                    // setting Note before the control is shown forces handle creation.
                    SendMessage(new HandleRef(this, this.Handle), BCM_SETNOTE, IntPtr.Zero, _Note);
                }
                catch (TypeLoadException)
                {
                    // Mono has no native command link to hand this to; the value is kept.
                }
            }
        }
        public bool ShieldVisible
        {
            get { return _ShieldVisible; }
            set
            {
                _ShieldVisible = value;
                try
                {
                    SendMessage(new HandleRef(this, this.Handle), BCM_SETSHIELD, IntPtr.Zero, new IntPtr(_ShieldVisible ? 1 : 0));
                }
                catch (TypeLoadException)
                {
                    // Mono has no native command link to hand this to; the value is kept.
                }
            }
        }

        private void LargeOptionControl_Load(object sender, EventArgs e)
        {
        }
    }
}
