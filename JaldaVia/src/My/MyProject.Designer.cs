namespace JaldaVia.My {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class MyProject {
        
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();        
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();        
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();


        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static MyProject.MyForms Forms {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static MyProject.MyWebServices WebServices {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyForms {

            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Forms.Form, new()
            {
                bool SetProjectError(global::System.Exception exception) {
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                    return true;
                }
                if (((Instance == null) 
                            || Instance.IsDisposed)) {
                    if ((m_FormBeingCreated != null)) {
                        if (m_FormBeingCreated.ContainsKey(typeof(T))) {
                            throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate", new string[0]));
                        }
                    }
                    else {
                        m_FormBeingCreated = new global::System.Collections.Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        try {
                            return new T();
                        }
                        catch (global::System.Reflection.TargetInvocationException ex) when (SetProjectError(ex) && ex.InnerException != null) {
                            string resourceString = global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", new string[] {
                                            ex.InnerException.Message});
                            throw new global::System.InvalidOperationException(resourceString, ex.InnerException);
                        }
                    }
                    finally {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                return Instance;
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : global::System.Windows.Forms.Form {
                instance.Dispose();
                instance = null;
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms() {
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(o);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType() {
                return typeof(MyProject.MyForms);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            [global::System.ThreadStatic()]
            private static global::System.Collections.Hashtable m_FormBeingCreated;            

            public JaldaVia.UI.Wizard.BackupWizard m_BackupWizard;
            public JaldaVia.UI.Wizard.BackupWizard BackupWizard {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_BackupWizard = Create__Instance__(this.m_BackupWizard);
                    return this.m_BackupWizard;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_BackupWizard)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_BackupWizard);
                }
            }
            
            public JaldaVia.UI.Base.BaseDialogForm m_BaseDialogForm;
            public JaldaVia.UI.Base.BaseDialogForm BaseDialogForm {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_BaseDialogForm = Create__Instance__(this.m_BaseDialogForm);
                    return this.m_BaseDialogForm;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_BaseDialogForm)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_BaseDialogForm);
                }
            }
            
            public JaldaVia.UI.Base.BaseForm m_BaseForm;
            public JaldaVia.UI.Base.BaseForm BaseForm {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_BaseForm = Create__Instance__(this.m_BaseForm);
                    return this.m_BaseForm;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_BaseForm)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_BaseForm);
                }
            }
            
            public JaldaVia.UI.StorageAccount.CreateAmazonS3 m_CreateAmazonS3;
            public JaldaVia.UI.StorageAccount.CreateAmazonS3 CreateAmazonS3 {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_CreateAmazonS3 = Create__Instance__(this.m_CreateAmazonS3);
                    return this.m_CreateAmazonS3;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_CreateAmazonS3)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_CreateAmazonS3);
                }
            }
            
            public JaldaVia.UI.StorageAccount.CreateStorageAccount m_CreateStorageAccount;
            public JaldaVia.UI.StorageAccount.CreateStorageAccount CreateStorageAccount {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_CreateStorageAccount = Create__Instance__(this.m_CreateStorageAccount);
                    return this.m_CreateStorageAccount;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_CreateStorageAccount)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_CreateStorageAccount);
                }
            }
            
            public Launch m_Launch;
            public Launch Launch {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_Launch = Create__Instance__(this.m_Launch);
                    return this.m_Launch;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_Launch)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Launch);
                }
            }
            
            public JaldaVia.UI.Options.OptionDialog m_OptionDialog;
            public JaldaVia.UI.Options.OptionDialog OptionDialog {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_OptionDialog = Create__Instance__(this.m_OptionDialog);
                    return this.m_OptionDialog;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_OptionDialog)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_OptionDialog);
                }
            }
            
            public JaldaVia.UI.Wizard.RestoreWizard m_RestoreWizard;
            public JaldaVia.UI.Wizard.RestoreWizard RestoreWizard {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_RestoreWizard = Create__Instance__(this.m_RestoreWizard);
                    return this.m_RestoreWizard;
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_RestoreWizard)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_RestoreWizard);
                }
            }
        }
        
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyWebServices {
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override bool Equals(object o) {
                return base.Equals(o);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            internal new System.Type GetType() {
                return typeof(MyProject.MyWebServices);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override string ToString() {
                return base.ToString();
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                if ((instance == null)) {
                    return new T();
                }
                return instance;
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices() {
                }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()  {
            [global::System.ThreadStatic()]
            private static T m_ThreadStaticValue;

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
            }

            internal T GetInstance {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    if ((m_ThreadStaticValue == null)) {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }
        }
    }
}

// <autogenerated/>
