/*
 * Dialog form that docks a ribbon frame over its whole client area. The frame's scrollable panel
 * wraps an inner panel holding one label. The constructor hooks Load, records the instance in a
 * shared weak-reference list, then builds the controls. On Load, both the form and the ribbon
 * frame take their title from Common.
 */
namespace JaldaVia.UI.Wizard
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class RestoreWizard : global::JaldaVia.UI.Base.BaseDialogForm
    {
        /// <summary>
        /// Static list shared by every RestoreWizard. It holds weak references, so the recorded
        /// forms can still be garbage collected.
        /// </summary>
        private static global::System.Collections.Generic.List<global::System.WeakReference> __ENCList = new global::System.Collections.Generic.List<global::System.WeakReference>();

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public RestoreWizard() : base()
        {
            // Subscribed in the constructor, so the handler is attached before the form is first
            // shown and Load is raised.
            this.Load += this.RestoreWizard_Load;
            __ENCAddToList(this);
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Appends a weak reference to value while holding a lock on the shared list. If the list
        /// is full, dead entries are squeezed out first so it does not grow without bound.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static void __ENCAddToList(object value)
        {
            checked
            {
                lock (__ENCList)
                {
                    // Compaction runs only at full capacity. Example: capacity 4 with entries 0
                    // and 2 alive; entry 2 moves to slot 1, liveCount ends at 2, slots 2 and 3 are
                    // removed, and capacity shrinks to 2.
                    if (__ENCList.Count == __ENCList.Capacity)
                    {
                        int liveCount = 0;
                        int lastIndex = __ENCList.Count - 1;
                        for (int i = 0; i <= lastIndex; i++)
                        {
                            global::System.WeakReference weakReference = __ENCList[i];
                            if (weakReference.IsAlive)
                            {
                                if (i != liveCount)
                                {
                                    __ENCList[liveCount] = __ENCList[i];
                                }
                                liveCount++;
                            }
                        }
                        __ENCList.RemoveRange(liveCount, __ENCList.Count - liveCount);
                        // Capacity is trimmed to the live count, so the Add below grows the list
                        // again from that size.
                        __ENCList.Capacity = __ENCList.Count;
                    }
                    __ENCList.Add(new global::System.WeakReference(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value)));
                }
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on explicit disposal. base.Dispose sits in
            // finally, so it still runs if that call throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


        /// <summary>
        /// Holds non-control components; Dispose releases it when it is not null.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(RestoreWizard));
            this.RibbonForm1 = new global::ObriRex.ActionSet.RibbonUI.RibbonForm();
            this.RibbonScrollablePanel1 = new global::ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel();
            this.RibbonPanel1 = new global::ObriRex.ActionSet.RibbonUI.RibbonPanel();
            this.Label1 = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonForm1).BeginInit();
            this.RibbonForm1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanel1).BeginInit();
            this.RibbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonForm1
            // 
            this.RibbonForm1.ClientContainer = this.RibbonScrollablePanel1;
            this.RibbonForm1.Controls.Add(this.RibbonScrollablePanel1);
            this.RibbonForm1.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.RibbonForm1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RibbonForm1.FormBackground = global::ObriRex.ActionSet.RibbonUI.RibbonBackground.Default;
            this.RibbonForm1.Icon = ((global::System.Drawing.Image)(resources.GetObject("RibbonForm1.Icon")));
            this.RibbonForm1.Location = new global::System.Drawing.Point(0, 0);
            this.RibbonForm1.Name = "RibbonForm1";
            this.RibbonForm1.ShowButtonBar = false;
            this.RibbonForm1.ShowMinimizeButton = false;
            this.RibbonForm1.ShowResizeHandler = false;
            this.RibbonForm1.Size = new global::System.Drawing.Size(662, 527);
            this.RibbonForm1.TabIndex = 0;
            // 
            // RibbonScrollablePanel1
            // 
            this.RibbonScrollablePanel1.BackColor = global::System.Drawing.Color.Transparent;
            this.RibbonScrollablePanel1.FormBackground = global::ObriRex.ActionSet.RibbonUI.RibbonBackground.Default;
            this.RibbonScrollablePanel1.InnerControl = this.RibbonPanel1;
            this.RibbonScrollablePanel1.Location = new global::System.Drawing.Point(1, 28);
            this.RibbonScrollablePanel1.Name = "RibbonScrollablePanel1";
            this.RibbonScrollablePanel1.Size = new global::System.Drawing.Size(659, 496);
            this.RibbonScrollablePanel1.TabIndex = 1;
            // 
            // RibbonPanel1
            // 
            this.RibbonPanel1.BackColor = global::System.Drawing.Color.Transparent;
            this.RibbonPanel1.Controls.Add(this.Label1);
            this.RibbonPanel1.FormBackground = global::ObriRex.ActionSet.RibbonUI.RibbonBackground.Default;
            this.RibbonPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.RibbonPanel1.Name = "RibbonPanel1";
            this.RibbonPanel1.Size = new global::System.Drawing.Size(659, 496);
            this.RibbonPanel1.TabIndex = 0;
            // 
            // Label1
            // 
            this.Label1.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
            this.Label1.AutoSize = true;
            this.Label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label1.Location = new global::System.Drawing.Point(241, 118);
            this.Label1.Name = "Label1";
            this.Label1.Size = new global::System.Drawing.Size(177, 25);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Work in Progress";
            // 
            // RestoreWizard
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(662, 527);
            this.Controls.Add(this.RibbonForm1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RestoreWizard";
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonForm1).EndInit();
            this.RibbonForm1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanel1).EndInit();
            this.RibbonPanel1.ResumeLayout(false);
            this.RibbonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Each setter is marked Synchronized, so assigning a control locks on this form instance.
        /// </summary>
        internal virtual global::ObriRex.ActionSet.RibbonUI.RibbonForm RibbonForm1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }
        internal virtual global::ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel RibbonScrollablePanel1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }
        internal virtual global::ObriRex.ActionSet.RibbonUI.RibbonPanel RibbonPanel1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }
        internal virtual global::System.Windows.Forms.Label Label1 { get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set; }

        /// <summary>
        /// Replaces the fixed "RestoreWizard" text set in InitializeComponent with the shared
        /// dialog title from Common.
        /// </summary>
        private void RestoreWizard_Load(object sender, global::System.EventArgs e)
        {
            this.Text = global::JaldaVia.UI.Base.Common.TitleRestoreWizardDialog;
            this.RibbonForm1.Text = global::JaldaVia.UI.Base.Common.TitleRestoreWizardDialog;
        }
    }
}
