namespace JaldaVia.My {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        
        private static global::System.Collections.Generic.List<global::System.WeakReference> __ENCList = new global::System.Collections.Generic.List<global::System.WeakReference>();
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static void __ENCAddToList(object value) {
            global::System.Collections.Generic.List<global::System.WeakReference> list = __ENCList;
            lock (list) {
                if ((__ENCList.Count == __ENCList.Capacity)) {
                    int index = 0;
                    int lastIndex = (__ENCList.Count - 1);
                    int i = 0;
                    for (i = 0; (i <= lastIndex); i = (i + 1)) {
                        global::System.WeakReference wr = __ENCList[i];
                        if (wr.IsAlive) {
                            if ((i != index)) {
                                __ENCList[index] = __ENCList[i];
                            }
                            index = (index + 1);
                        }
                    }
                    __ENCList.RemoveRange(index, (__ENCList.Count - index));
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new global::System.WeakReference(value));
            }
        }
        
        [global::System.STAThread()]
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining|global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        internal static void Main(string[] Args) {
            try {
                global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
            }
            finally {
            }
            global::JaldaVia.My.MyProject.Application.Run(Args);
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public MyApplication() : 
                base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            this.Startup += new global::Microsoft.VisualBasic.ApplicationServices.StartupEventHandler(this.MyApplication_Startup);
            this.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(this.MyApplication_Shutdown);
            __ENCAddToList(this);
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        protected override void OnCreateMainForm() {
            this.MainForm = global::JaldaVia.My.MyProject.Forms.Launch;
        }
        
        private void MyApplication_Startup(object sender, global::Microsoft.VisualBasic.ApplicationServices.StartupEventArgs e)
        {
            // Setting Licence Keys for all ObriRex used in current project
            ObriRex.ActionSet.Licensing.RunTimeLicenseKey = "<ACTIONSET_RUNTIME_LICENSE_KEY>";
            ObriRex.EntrySet.Licensing.RunTimeLicenseKey = "<ENTRYSET_RUNTIME_LICENSE_KEY>";
            ObriRex.ScheduleSet.Licensing.RunTimeLicenseKey = "<SCHEDULESET_RUNTIME_LICENSE_KEY>";
        }

        private void MyApplication_Shutdown(object sender, global::System.EventArgs e)
        {
            // Dialogs shown modally stay undisposed; under Mono their controls' finalizers throw once the X11 driver has gone.
            MyProject.Forms.OptionDialog = null;
            MyProject.Forms.CreateAmazonS3 = null;
            MyProject.Forms.CreateStorageAccount = null;
            MyProject.Forms.BackupWizard = null;
            MyProject.Forms.RestoreWizard = null;
        }
    }
}
