/*
 * Provides design-time editors for the property grid: a user control that edits a StringCollection
 * as multiline text, one item per line, and a UITypeEditor that shows a slider drop-down for
 * double values. The slider editor passes the current value to the control, waits while the
 * drop-down is open, then returns the control's value.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Design {
    #region UI type editor for string collection objects
    [ToolboxItem(false),
    Serializable,
    DesignTimeVisible(false)]
    internal class StringCollectionUIEditorCtrl : UserControl {
        public StringCollectionUIEditorCtrl() {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(235, 155);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            // 
            // StringCollectionUIEditorCtrl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.textBox1});
            this.Name = "StringCollectionUIEditorCtrl";
            this.Size = new System.Drawing.Size(235, 155);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Keeps the editor service that opens this control.
        /// </summary>
        public StringCollectionUIEditorCtrl(IWindowsFormsEditorService editorService) : this() {
            m_EditorService = editorService;
        }

        /// <summary>
        /// Puts the caret at the end of any text already loaded, with nothing selected.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            BackColor = SystemColors.Control;
            if (textBox1.Text != String.Empty) {
                textBox1.SelectionStart = textBox1.Text.Length;
                textBox1.SelectionLength = 0;
            }
        }
        /// <summary>
        /// Each get builds a new collection from the text box lines, so edits never change the
        /// collection that was assigned.
        /// </summary>
        public System.Collections.Specialized.StringCollection Value {
            get {
                System.Collections.Specialized.StringCollection tmpCollection = new System.Collections.Specialized.StringCollection();
                tmpCollection.AddRange(textBox1.Lines);
                return tmpCollection;
            }
            // Appends each string on its own line after any text already present; the assigned
            // collection is kept in m_Collection.
            set {
                m_Collection = value;
                foreach(string s in m_Collection) {
                    if (textBox1.Text != String.Empty) {
                        textBox1.Text += "\r\n";
                    }
                    textBox1.Text += s;
                }
                if (textBox1.Text != String.Empty) {
                    // Puts the caret one character before the end of the text.
                    textBox1.SelectionStart = textBox1.Text.Length - 1;
                    textBox1.SelectionLength = 0;
                }
            }
        }

        #region Private data members
        private StringCollection m_Collection;
        private IWindowsFormsEditorService m_EditorService;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.Container components = null;
        #endregion
    }
    #endregion

    #region Slider drop down
    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class SliderUIEditor : UITypeEditor {
        public SliderUIEditor() {
        }

        /// <summary>
        /// The drop-down style is used only when a descriptor context is given; without one the
        /// base style is returned.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if (context != null) {
                return UITypeEditorEditStyle.DropDown; 
            }
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// Falls back to the base behaviour when there is no context, provider or editor service,
        /// so the value comes back unchanged.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if (context == null || provider == null) {
                return base.EditValue(context, provider, value);
            }

            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (svc == null) {
                return base.EditValue(context, provider, value);
            }

            string propName = context.PropertyDescriptor.Name;
            SliderUIEditorCtrl ctrl = new SliderUIEditorCtrl(svc, context, propName);
            // The incoming value is unboxed as a double, so the edited property must hold a
            // double.
            ctrl.Value = (double)value;
            // DropDownControl returns only after the drop-down closes, so the value read next is
            // the one the user chose.
            svc.DropDownControl(ctrl);
            return ctrl.Value;
        }
    }
    #endregion
}
