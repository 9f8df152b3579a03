#define DEBUG

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.Items;
using ObriRex.ActionSet.Controls;
using JaldaVia.UI.Base;
using JaldaVia.UI.TabViews;


namespace JaldaVia {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Launch : BaseForm {
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("RibbonForm")]
        private ObriRex.ActionSet.RibbonUI.Ribbon _RibbonForm;
        [AccessedThroughProperty("RibbonScrollablePanelMain")]
        private ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel _RibbonScrollablePanelMain;
        [AccessedThroughProperty("RibbonPanelMain")]
        private ObriRex.ActionSet.RibbonUI.RibbonPanel _RibbonPanelMain;
        [AccessedThroughProperty("RibbonTabDashboard")]
        private ObriRex.ActionSet.RibbonUI.RibbonTab _RibbonTabDashboard;
        [AccessedThroughProperty("RibbonGroupPanelStorage")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanelStorage;
        [AccessedThroughProperty("RibbonStatusBarButton1")]
        private ObriRex.ActionSet.RibbonUI.RibbonStatusBarButton _RibbonStatusBarButton1;
        [AccessedThroughProperty("RibbonTabStorageAccount")]
        private ObriRex.ActionSet.RibbonUI.RibbonTab _RibbonTabStorageAccount;
        [AccessedThroughProperty("RibbonTabBackup")]
        private ObriRex.ActionSet.RibbonUI.RibbonTab _RibbonTabBackup;
        [AccessedThroughProperty("RibbonTabHistory")]
        private ObriRex.ActionSet.RibbonUI.RibbonTab _RibbonTabHistory;
        [AccessedThroughProperty("RibbonButtonStorageAccount")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonStorageAccount;
        [AccessedThroughProperty("RibbonGroupPanelWizard")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanelWizard;
        [AccessedThroughProperty("RibbonButtonRestoreWizard")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonRestoreWizard;
        [AccessedThroughProperty("RibbonButtonBackupWizard")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonBackupWizard;
        [AccessedThroughProperty("RibbonButtonAmazonS3")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonAmazonS3;
        [AccessedThroughProperty("RibbonMenuTopLevelItemSetup")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItemSetup;
        [AccessedThroughProperty("RibbonMenuItem1")]
        private ObriRex.ActionSet.Items.RibbonMenuItem _RibbonMenuItem1;
        [AccessedThroughProperty("RibbonMenuItem2")]
        private ObriRex.ActionSet.Items.RibbonMenuItem _RibbonMenuItem2;
        [AccessedThroughProperty("RibbonGroupPanelAmazonS3")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanelAmazonS3;
        [AccessedThroughProperty("RibbonButtonDefaultAccount")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonDefaultAccount;
        [AccessedThroughProperty("RibbonDropDownButtonS3Account")]
        private ObriRex.ActionSet.RibbonUI.RibbonDropDownButton _RibbonDropDownButtonS3Account;
        [AccessedThroughProperty("RibbonGroupPanelManageAccount")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanelManageAccount;
        [AccessedThroughProperty("RibbonButtonRestore")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonRestore;
        [AccessedThroughProperty("RibbonButtonDownload")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonDownload;
        [AccessedThroughProperty("RibbonButtonSync")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonSync;
        [AccessedThroughProperty("RibbonButtonAccountRefresh")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonAccountRefresh;
        [AccessedThroughProperty("RibbonButtonDelete")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonDelete;
        [AccessedThroughProperty("RibbonGroupPanelDashboard")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanelDashboard;
        [AccessedThroughProperty("RibbonButtonDashboardRefresh")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonDashboardRefresh;
        [AccessedThroughProperty("RibbonDropDownButtonService")]
        private ObriRex.ActionSet.RibbonUI.RibbonDropDownButton _RibbonDropDownButtonService;
        [AccessedThroughProperty("RibbonMenuTopLevelItemStartService")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItemStartService;
        [AccessedThroughProperty("RibbonMenuTopLevelItemStopService")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItemStopService;
        [AccessedThroughProperty("RibbonStatusBarButton2")]
        private ObriRex.ActionSet.RibbonUI.RibbonStatusBarButton _RibbonStatusBarButton2;
        [AccessedThroughProperty("RibbonMenuTopLevelItemStorage")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItemStorage;
        [AccessedThroughProperty("RibbonMenuItem3")]
        private ObriRex.ActionSet.Items.RibbonMenuItem _RibbonMenuItem3;
        [AccessedThroughProperty("RibbonMenuItem4")]
        private ObriRex.ActionSet.Items.RibbonMenuItem _RibbonMenuItem4;
        [AccessedThroughProperty("RibbonMenuTopLevelItemWizard")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItemWizard;
        [AccessedThroughProperty("RibbonMenuItemLaunchBackupWizard")]
        private ObriRex.ActionSet.Items.RibbonMenuItem _RibbonMenuItemLaunchBackupWizard;
        [AccessedThroughProperty("RibbonMenuItemLaunchRestoreWizard")]
        private ObriRex.ActionSet.Items.RibbonMenuItem _RibbonMenuItemLaunchRestoreWizard;
        [AccessedThroughProperty("RibbonGroupPanelBackup")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanelBackup;
        [AccessedThroughProperty("RibbonButtonRestoreWizard2")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonRestoreWizard2;
        [AccessedThroughProperty("RibbonButtonBackupWizard2")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonBackupWizard2;
        [AccessedThroughProperty("RibbonButton1")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButton1;
        [AccessedThroughProperty("RibbonMenuSeparator1")]
        private ObriRex.ActionSet.Items.RibbonMenuSeparator _RibbonMenuSeparator1;
        [AccessedThroughProperty("RibbonMenuTopLevelItemClose")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItemClose;
        [AccessedThroughProperty("RibbonGroupPanelHistory")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanelHistory;
        [AccessedThroughProperty("RibbonButtonRefreshHistory")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonRefreshHistory;
        [AccessedThroughProperty("RibbonButtonDeleteHistory")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonDeleteHistory;
        [AccessedThroughProperty("RibbonGroupPanel1")]
        private ObriRex.ActionSet.RibbonUI.RibbonGroupPanel _RibbonGroupPanel1;
        [AccessedThroughProperty("RibbonDropDownButton3")]
        private ObriRex.ActionSet.RibbonUI.RibbonDropDownButton _RibbonDropDownButton3;
        [AccessedThroughProperty("RibbonDropDownButton2")]
        private ObriRex.ActionSet.RibbonUI.RibbonDropDownButton _RibbonDropDownButton2;
        [AccessedThroughProperty("RibbonButtonStorageAccount2")]
        private ObriRex.ActionSet.RibbonUI.RibbonButton _RibbonButtonStorageAccount2;
        [AccessedThroughProperty("RibbonMenuTopLevelItem1")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItem1;
        [AccessedThroughProperty("RibbonMenuTopLevelItem2")]
        private ObriRex.ActionSet.Items.RibbonMenuTopLevelItem _RibbonMenuTopLevelItem2;

        [DebuggerStepThrough()]
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Launch));
            this.RibbonForm = new global::ObriRex.ActionSet.RibbonUI.Ribbon();
            this.RibbonMenuTopLevelItemSetup = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            this.RibbonMenuItem1 = new global::ObriRex.ActionSet.Items.RibbonMenuItem();
            this.RibbonMenuItem2 = new global::ObriRex.ActionSet.Items.RibbonMenuItem();
            this.RibbonMenuTopLevelItemStorage = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            this.RibbonMenuItem3 = new global::ObriRex.ActionSet.Items.RibbonMenuItem();
            this.RibbonMenuItem4 = new global::ObriRex.ActionSet.Items.RibbonMenuItem();
            this.RibbonMenuTopLevelItemWizard = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            this.RibbonMenuItemLaunchBackupWizard = new global::ObriRex.ActionSet.Items.RibbonMenuItem();
            this.RibbonMenuItemLaunchRestoreWizard = new global::ObriRex.ActionSet.Items.RibbonMenuItem();
            this.RibbonMenuSeparator1 = new global::ObriRex.ActionSet.Items.RibbonMenuSeparator();
            this.RibbonMenuTopLevelItemClose = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            this.RibbonScrollablePanelMain = new global::ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel();
            this.RibbonPanelMain = new global::ObriRex.ActionSet.RibbonUI.RibbonPanel();
            this.RibbonTabDashboard = new global::ObriRex.ActionSet.RibbonUI.RibbonTab();
            this.RibbonGroupPanelStorage = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonButtonStorageAccount = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonAmazonS3 = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonGroupPanelDashboard = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonDropDownButtonService = new global::ObriRex.ActionSet.RibbonUI.RibbonDropDownButton();
            this.RibbonMenuTopLevelItemStartService = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            this.RibbonMenuTopLevelItemStopService = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            this.RibbonButtonDashboardRefresh = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonGroupPanelWizard = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonButtonRestoreWizard = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonBackupWizard = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonTabStorageAccount = new global::ObriRex.ActionSet.RibbonUI.RibbonTab();
            this.RibbonGroupPanelAmazonS3 = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonButtonStorageAccount2 = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonDefaultAccount = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonDropDownButtonS3Account = new global::ObriRex.ActionSet.RibbonUI.RibbonDropDownButton();
            this.RibbonGroupPanelManageAccount = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonButtonRestore = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonDownload = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonSync = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonAccountRefresh = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonDelete = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonTabBackup = new global::ObriRex.ActionSet.RibbonUI.RibbonTab();
            this.RibbonGroupPanelBackup = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonButton1 = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonRestoreWizard2 = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonBackupWizard2 = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonTabHistory = new global::ObriRex.ActionSet.RibbonUI.RibbonTab();
            this.RibbonGroupPanel1 = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonDropDownButton3 = new global::ObriRex.ActionSet.RibbonUI.RibbonDropDownButton();
            this.RibbonDropDownButton2 = new global::ObriRex.ActionSet.RibbonUI.RibbonDropDownButton();
            this.RibbonGroupPanelHistory = new global::ObriRex.ActionSet.RibbonUI.RibbonGroupPanel();
            this.RibbonButtonRefreshHistory = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonButtonDeleteHistory = new global::ObriRex.ActionSet.RibbonUI.RibbonButton();
            this.RibbonStatusBarButton1 = new global::ObriRex.ActionSet.RibbonUI.RibbonStatusBarButton();
            this.RibbonStatusBarButton2 = new global::ObriRex.ActionSet.RibbonUI.RibbonStatusBarButton();
            this.RibbonMenuTopLevelItem1 = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            this.RibbonMenuTopLevelItem2 = new global::ObriRex.ActionSet.Items.RibbonMenuTopLevelItem();
            ActionScreenTip ActionScreenTip3 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip4 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip2 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip5 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip6 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip7 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip8 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip9 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip10 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip1 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip11 = new ActionScreenTip();
            ActionScreenTip ActionScreenTip12 = new ActionScreenTip();
            ((System.ComponentModel.ISupportInitialize)this.RibbonForm).BeginInit();
            this.RibbonForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanelMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabDashboard).BeginInit();
            this.RibbonTabDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelStorage).BeginInit();
            this.RibbonGroupPanelStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelDashboard).BeginInit();
            this.RibbonGroupPanelDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelWizard).BeginInit();
            this.RibbonGroupPanelWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabStorageAccount).BeginInit();
            this.RibbonTabStorageAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelAmazonS3).BeginInit();
            this.RibbonGroupPanelAmazonS3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelManageAccount).BeginInit();
            this.RibbonGroupPanelManageAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabBackup).BeginInit();
            this.RibbonTabBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelBackup).BeginInit();
            this.RibbonGroupPanelBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabHistory).BeginInit();
            this.RibbonTabHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanel1).BeginInit();
            this.RibbonGroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelHistory).BeginInit();
            this.RibbonGroupPanelHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonForm
            // 
            this.RibbonForm.ApplicationButton.Icon = ((System.Drawing.Image)(resources.GetObject("RibbonForm.ApplicationButton.Icon")));
            this.RibbonForm.ApplicationButton.MenuItems.Add(this.RibbonMenuTopLevelItemSetup);
            this.RibbonForm.ApplicationButton.MenuItems.Add(this.RibbonMenuTopLevelItemStorage);
            this.RibbonForm.ApplicationButton.MenuItems.Add(this.RibbonMenuTopLevelItemWizard);
            this.RibbonForm.ApplicationButton.MenuItems.Add(this.RibbonMenuSeparator1);
            this.RibbonForm.ApplicationButton.MenuItems.Add(this.RibbonMenuTopLevelItemClose);
            this.RibbonForm.ApplicationButton.OptionsButtonVisible = true;
            this.RibbonForm.ApplicationButton.RecentFilesText = "";
            this.RibbonForm.ClientContainer = this.RibbonScrollablePanelMain;
                       this.RibbonForm.Controls.Add(this.RibbonScrollablePanelMain);
                       this.RibbonForm.Controls.Add(this.RibbonTabDashboard);
                       this.RibbonForm.Controls.Add(this.RibbonTabStorageAccount);
                       this.RibbonForm.Controls.Add(this.RibbonTabBackup);
                       this.RibbonForm.Controls.Add(this.RibbonTabHistory);
            this.RibbonForm.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.RibbonForm.Dock = DockStyle.Fill;
            this.RibbonForm.DropShadow = false;
            this.RibbonForm.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.Blue;
            this.RibbonForm.Location = new System.Drawing.Point(0, 0);
            this.RibbonForm.MinimumSize = new System.Drawing.Size(480, 480);
            this.RibbonForm.Name = "RibbonForm";
            this.RibbonForm.QuickAccessToolbar.Text = "";
            this.RibbonForm.RibbonTabsHeight = 106;
            this.RibbonForm.Size = new System.Drawing.Size(800, 600);
            this.RibbonForm.StatusBar.Items.Add(this.RibbonStatusBarButton1);
            this.RibbonForm.StatusBar.Items.Add(this.RibbonStatusBarButton2);
            this.RibbonForm.StatusBar.Text = "Ready";
            this.RibbonForm.TabIndex = 0;
            this.RibbonForm.Tabs.Add(this.RibbonTabDashboard);
            this.RibbonForm.Tabs.Add(this.RibbonTabStorageAccount);
            this.RibbonForm.Tabs.Add(this.RibbonTabBackup);
            this.RibbonForm.Tabs.Add(this.RibbonTabHistory);
            this.RibbonForm.Text = "";
            // 
            // RibbonMenuTopLevelItemSetup
            // 
            this.RibbonMenuTopLevelItemSetup.Description = "Setup online backup";
            this.RibbonMenuTopLevelItemSetup.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItemSetup.Image")));
                       this.RibbonMenuTopLevelItemSetup.Subitems.Add(this.RibbonMenuItem1);
                       this.RibbonMenuTopLevelItemSetup.Subitems.Add(this.RibbonMenuItem2);
            this.RibbonMenuTopLevelItemSetup.Text = "Setup";
            // 
            // RibbonMenuItem1
            // 
            this.RibbonMenuItem1.Description = "Create backup storage account, use your Amazon S3 account";
            this.RibbonMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuItem1.Image")));
            this.RibbonMenuItem1.Text = "Create Storage account";
            // 
            // RibbonMenuItem2
            // 
            this.RibbonMenuItem2.Description = "Create backup plan to start your online backup today";
            this.RibbonMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuItem2.Image")));
            this.RibbonMenuItem2.Text = "Setup Backup plan";
            // 
            // RibbonMenuTopLevelItemStorage
            // 
            this.RibbonMenuTopLevelItemStorage.Description = "Create online storage accont";
            this.RibbonMenuTopLevelItemStorage.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItemStorage.Image")));
                       this.RibbonMenuTopLevelItemStorage.Subitems.Add(this.RibbonMenuItem3);
                       this.RibbonMenuTopLevelItemStorage.Subitems.Add(this.RibbonMenuItem4);
            this.RibbonMenuTopLevelItemStorage.Text = "Storage";
            // 
            // RibbonMenuItem3
            // 
            this.RibbonMenuItem3.Description = "Create Amazon S3 Account";
            this.RibbonMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuItem3.Image")));
            this.RibbonMenuItem3.Text = "Amazon S3 Account";
            // 
            // RibbonMenuItem4
            // 
            this.RibbonMenuItem4.Description = "View Default storage account";
            this.RibbonMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuItem4.Image")));
            this.RibbonMenuItem4.Text = "Default Account";
            // 
            // RibbonMenuTopLevelItemWizard
            // 
            this.RibbonMenuTopLevelItemWizard.Description = "Simple wizard to backup or restore data";
            this.RibbonMenuTopLevelItemWizard.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItemWizard.Image")));
                       this.RibbonMenuTopLevelItemWizard.Subitems.Add(this.RibbonMenuItemLaunchBackupWizard);
                       this.RibbonMenuTopLevelItemWizard.Subitems.Add(this.RibbonMenuItemLaunchRestoreWizard);
            this.RibbonMenuTopLevelItemWizard.Text = "Wizard";
            // 
            // RibbonMenuItemLaunchBackupWizard
            // 
            this.RibbonMenuItemLaunchBackupWizard.Description = "Backup your data";
            this.RibbonMenuItemLaunchBackupWizard.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuItemLaunchBackupWizard.Image")));
            this.RibbonMenuItemLaunchBackupWizard.Text = "Backup Wizard";
            // 
            // RibbonMenuItemLaunchRestoreWizard
            // 
            this.RibbonMenuItemLaunchRestoreWizard.Description = "Restore your data";
            this.RibbonMenuItemLaunchRestoreWizard.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuItemLaunchRestoreWizard.Image")));
            this.RibbonMenuItemLaunchRestoreWizard.Text = "Restore Wizard";
            // 
            // RibbonMenuTopLevelItemClose
            // 
            this.RibbonMenuTopLevelItemClose.Description = "Close application";
            this.RibbonMenuTopLevelItemClose.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItemClose.Image")));
            this.RibbonMenuTopLevelItemClose.Text = "Close";
            // 
            // RibbonScrollablePanelMain
            // 
            this.RibbonScrollablePanelMain.BackColor = System.Drawing.Color.Transparent;
            this.RibbonScrollablePanelMain.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.Blue;
            this.RibbonScrollablePanelMain.InnerControl = this.RibbonPanelMain;
            this.RibbonScrollablePanelMain.Location = new System.Drawing.Point(1, 163);
            this.RibbonScrollablePanelMain.Name = "RibbonScrollablePanelMain";
            this.RibbonScrollablePanelMain.Size = new System.Drawing.Size(797, 415);
            this.RibbonScrollablePanelMain.TabIndex = 7;
            // 
            // RibbonPanelMain
            // 
            this.RibbonPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.RibbonPanelMain.FormBackground = ObriRex.ActionSet.RibbonUI.RibbonBackground.Blue;
            this.RibbonPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RibbonPanelMain.Name = "RibbonPanelMain";
            this.RibbonPanelMain.Size = new System.Drawing.Size(797, 415);
            this.RibbonPanelMain.TabIndex = 0;
            // 
            // RibbonTabDashboard
            // 
                       this.RibbonTabDashboard.Controls.Add(this.RibbonGroupPanelStorage);
                       this.RibbonTabDashboard.Controls.Add(this.RibbonGroupPanelDashboard);
                       this.RibbonTabDashboard.Controls.Add(this.RibbonGroupPanelWizard);
            this.RibbonTabDashboard.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonTabDashboard.Name = "RibbonTabDashboard";
            this.RibbonTabDashboard.TabIndex = 5;
            this.RibbonTabDashboard.Text = "Dashboard";
            // 
            // RibbonGroupPanelStorage
            // 
                       this.RibbonGroupPanelStorage.Controls.Add(this.RibbonButtonStorageAccount);
                       this.RibbonGroupPanelStorage.Controls.Add(this.RibbonButtonAmazonS3);
            this.RibbonGroupPanelStorage.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanelStorage.DialogLauncherScreenTip = ActionScreenTip3;
            this.RibbonGroupPanelStorage.Location = new System.Drawing.Point(3, 3);
            this.RibbonGroupPanelStorage.Name = "RibbonGroupPanelStorage";
            this.RibbonGroupPanelStorage.Size = new System.Drawing.Size(136, 99);
            this.RibbonGroupPanelStorage.TabIndex = 2;
            this.RibbonGroupPanelStorage.Text = "Storage";
            // 
            // RibbonButtonStorageAccount
            // 
            this.RibbonButtonStorageAccount.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonStorageAccount.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonStorageAccount.Image")));
            this.RibbonButtonStorageAccount.Location = new System.Drawing.Point(3, 3);
            this.RibbonButtonStorageAccount.Name = "RibbonButtonStorageAccount";
            this.RibbonButtonStorageAccount.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonStorageAccount.TabIndex = 2;
            this.RibbonButtonStorageAccount.Text = "Storage Account";
            // 
            // RibbonButtonAmazonS3
            // 
            this.RibbonButtonAmazonS3.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonAmazonS3.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonAmazonS3.Image")));
            this.RibbonButtonAmazonS3.Location = new System.Drawing.Point(67, 3);
            this.RibbonButtonAmazonS3.Name = "RibbonButtonAmazonS3";
            this.RibbonButtonAmazonS3.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonAmazonS3.TabIndex = 3;
            this.RibbonButtonAmazonS3.Text = "Amazon S3";
            // 
            // RibbonGroupPanelDashboard
            // 
                       this.RibbonGroupPanelDashboard.Controls.Add(this.RibbonDropDownButtonService);
                       this.RibbonGroupPanelDashboard.Controls.Add(this.RibbonButtonDashboardRefresh);
            this.RibbonGroupPanelDashboard.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanelDashboard.DialogLauncherScreenTip = ActionScreenTip4;
            this.RibbonGroupPanelDashboard.Location = new System.Drawing.Point(142, 3);
            this.RibbonGroupPanelDashboard.Name = "RibbonGroupPanelDashboard";
            this.RibbonGroupPanelDashboard.ShowDialogLauncher = false;
            this.RibbonGroupPanelDashboard.Size = new System.Drawing.Size(136, 99);
            this.RibbonGroupPanelDashboard.TabIndex = 6;
            this.RibbonGroupPanelDashboard.Tag = "";
            this.RibbonGroupPanelDashboard.Text = "Dashboard";
            // 
            // RibbonDropDownButtonService
            // 
            this.RibbonDropDownButtonService.AssociatedMenu = null;
            this.RibbonDropDownButtonService.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonDropDownButtonService.Image = ((System.Drawing.Image)(resources.GetObject("RibbonDropDownButtonService.Image")));
            this.RibbonDropDownButtonService.Location = new System.Drawing.Point(3, 3);
                       this.RibbonDropDownButtonService.MenuItems.Add(this.RibbonMenuTopLevelItemStartService);
                       this.RibbonDropDownButtonService.MenuItems.Add(this.RibbonMenuTopLevelItemStopService);
            this.RibbonDropDownButtonService.Name = "RibbonDropDownButtonService";
            ActionScreenTip2.Active = true;
            ActionScreenTip2.Description = "Backup Job service is required to run scheduled backup jobs, this service can be" +
            " stopped or started.";
            ActionScreenTip2.Image = ((System.Drawing.Image)(resources.GetObject("ActionScreenTip2.Image")));
            ActionScreenTip2.Text = "Start or Stop Backup Job service";
            this.RibbonDropDownButtonService.ScreenTip = ActionScreenTip2;
            this.RibbonDropDownButtonService.Size = new System.Drawing.Size(64, 78);
            this.RibbonDropDownButtonService.TabIndex = 7;
            this.RibbonDropDownButtonService.Text = "Backup Service";
            // 
            // RibbonMenuTopLevelItemStartService
            // 
            this.RibbonMenuTopLevelItemStartService.Description = "Start backup service, this service is required to run backup jobs.";
            this.RibbonMenuTopLevelItemStartService.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItemStartService.Image")));
            this.RibbonMenuTopLevelItemStartService.Text = "Start Service";
            // 
            // RibbonMenuTopLevelItemStopService
            // 
            this.RibbonMenuTopLevelItemStopService.Description = "Stop backup service, backup scheduled jobs will not run.";
            this.RibbonMenuTopLevelItemStopService.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItemStopService.Image")));
            this.RibbonMenuTopLevelItemStopService.Text = "Stop Service";
            // 
            // RibbonButtonDashboardRefresh
            // 
            this.RibbonButtonDashboardRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonDashboardRefresh.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonDashboardRefresh.Image")));
            this.RibbonButtonDashboardRefresh.Location = new System.Drawing.Point(67, 3);
            this.RibbonButtonDashboardRefresh.Name = "RibbonButtonDashboardRefresh";
            ActionScreenTip7.Active = true;
            ActionScreenTip7.Description = "Some ScreenTip description, further informing about the action.";
            ActionScreenTip7.Image = null;
            ActionScreenTip7.Text = "ScreenTip";
            this.RibbonButtonDashboardRefresh.ScreenTip = ActionScreenTip7;
            this.RibbonButtonDashboardRefresh.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonDashboardRefresh.TabIndex = 6;
            this.RibbonButtonDashboardRefresh.Text = "Refresh Dashboard";
            // 
            // RibbonGroupPanelWizard
            // 
                       this.RibbonGroupPanelWizard.Controls.Add(this.RibbonButtonRestoreWizard);
                       this.RibbonGroupPanelWizard.Controls.Add(this.RibbonButtonBackupWizard);
            this.RibbonGroupPanelWizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanelWizard.DialogLauncherScreenTip = ActionScreenTip5;
            this.RibbonGroupPanelWizard.Location = new System.Drawing.Point(281, 3);
            this.RibbonGroupPanelWizard.Name = "RibbonGroupPanelWizard";
            this.RibbonGroupPanelWizard.ShowDialogLauncher = false;
            this.RibbonGroupPanelWizard.Size = new System.Drawing.Size(136, 99);
            this.RibbonGroupPanelWizard.TabIndex = 3;
            this.RibbonGroupPanelWizard.Text = "Wizard";
            // 
            // RibbonButtonRestoreWizard
            // 
            this.RibbonButtonRestoreWizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonRestoreWizard.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonRestoreWizard.Image")));
            this.RibbonButtonRestoreWizard.Location = new System.Drawing.Point(3, 3);
            this.RibbonButtonRestoreWizard.Name = "RibbonButtonRestoreWizard";
            this.RibbonButtonRestoreWizard.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonRestoreWizard.TabIndex = 4;
            this.RibbonButtonRestoreWizard.Text = "Restore Wizard";
            // 
            // RibbonButtonBackupWizard
            // 
            this.RibbonButtonBackupWizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonBackupWizard.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonBackupWizard.Image")));
            this.RibbonButtonBackupWizard.Location = new System.Drawing.Point(67, 3);
            this.RibbonButtonBackupWizard.Name = "RibbonButtonBackupWizard";
            this.RibbonButtonBackupWizard.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonBackupWizard.TabIndex = 3;
            this.RibbonButtonBackupWizard.Text = "Backup Wizard";
            // 
            // RibbonTabStorageAccount
            // 
                       this.RibbonTabStorageAccount.Controls.Add(this.RibbonGroupPanelAmazonS3);
                       this.RibbonTabStorageAccount.Controls.Add(this.RibbonGroupPanelManageAccount);
            this.RibbonTabStorageAccount.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonTabStorageAccount.Name = "RibbonTabStorageAccount";
            this.RibbonTabStorageAccount.TabIndex = 11;
            this.RibbonTabStorageAccount.Text = "Storage Account";
            // 
            // RibbonGroupPanelAmazonS3
            // 
                       this.RibbonGroupPanelAmazonS3.Controls.Add(this.RibbonButtonStorageAccount2);
                       this.RibbonGroupPanelAmazonS3.Controls.Add(this.RibbonButtonDefaultAccount);
                       this.RibbonGroupPanelAmazonS3.Controls.Add(this.RibbonDropDownButtonS3Account);
            this.RibbonGroupPanelAmazonS3.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanelAmazonS3.DialogLauncherScreenTip = ActionScreenTip6;
            this.RibbonGroupPanelAmazonS3.Location = new System.Drawing.Point(11, 3);
            this.RibbonGroupPanelAmazonS3.Name = "RibbonGroupPanelAmazonS3";
            this.RibbonGroupPanelAmazonS3.Size = new System.Drawing.Size(200, 99);
            this.RibbonGroupPanelAmazonS3.TabIndex = 3;
            this.RibbonGroupPanelAmazonS3.Text = "Storage Account";
            // 
            // RibbonButtonStorageAccount2
            // 
            this.RibbonButtonStorageAccount2.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonStorageAccount2.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonStorageAccount2.Image")));
            this.RibbonButtonStorageAccount2.Location = new System.Drawing.Point(3, 3);
            this.RibbonButtonStorageAccount2.Name = "RibbonButtonStorageAccount2";
            this.RibbonButtonStorageAccount2.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonStorageAccount2.TabIndex = 4;
            this.RibbonButtonStorageAccount2.Text = "Storage Account";
            // 
            // RibbonButtonDefaultAccount
            // 
            this.RibbonButtonDefaultAccount.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonDefaultAccount.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonDefaultAccount.Image")));
            this.RibbonButtonDefaultAccount.Location = new System.Drawing.Point(67, 3);
            this.RibbonButtonDefaultAccount.Name = "RibbonButtonDefaultAccount";
            this.RibbonButtonDefaultAccount.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonDefaultAccount.TabIndex = 2;
            this.RibbonButtonDefaultAccount.Text = "Default Account";
            // 
            // RibbonDropDownButtonS3Account
            // 
            this.RibbonDropDownButtonS3Account.AssociatedMenu = null;
            this.RibbonDropDownButtonS3Account.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonDropDownButtonS3Account.Image = ((System.Drawing.Image)(resources.GetObject("RibbonDropDownButtonS3Account.Image")));
            this.RibbonDropDownButtonS3Account.Location = new System.Drawing.Point(131, 3);
            this.RibbonDropDownButtonS3Account.Name = "RibbonDropDownButtonS3Account";
            this.RibbonDropDownButtonS3Account.Size = new System.Drawing.Size(64, 78);
            this.RibbonDropDownButtonS3Account.TabIndex = 3;
            this.RibbonDropDownButtonS3Account.Text = "Amazon S3";
            // 
            // RibbonGroupPanelManageAccount
            // 
                       this.RibbonGroupPanelManageAccount.Controls.Add(this.RibbonButtonRestore);
                       this.RibbonGroupPanelManageAccount.Controls.Add(this.RibbonButtonDownload);
                       this.RibbonGroupPanelManageAccount.Controls.Add(this.RibbonButtonSync);
                       this.RibbonGroupPanelManageAccount.Controls.Add(this.RibbonButtonAccountRefresh);
                       this.RibbonGroupPanelManageAccount.Controls.Add(this.RibbonButtonDelete);
            this.RibbonGroupPanelManageAccount.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanelManageAccount.DialogLauncherScreenTip = ActionScreenTip8;
            this.RibbonGroupPanelManageAccount.FillLayout = true;
            this.RibbonGroupPanelManageAccount.Location = new System.Drawing.Point(0, 0);
            this.RibbonGroupPanelManageAccount.Name = "RibbonGroupPanelManageAccount";
            this.RibbonGroupPanelManageAccount.ShowDialogLauncher = false;
            this.RibbonGroupPanelManageAccount.Size = new System.Drawing.Size(331, 99);
            this.RibbonGroupPanelManageAccount.TabIndex = 15;
            this.RibbonGroupPanelManageAccount.Text = "Manage Account";
            // 
            // RibbonButtonRestore
            // 
            this.RibbonButtonRestore.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonRestore.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonRestore.Image")));
            this.RibbonButtonRestore.Location = new System.Drawing.Point(3, 3);
            this.RibbonButtonRestore.Name = "RibbonButtonRestore";
            this.RibbonButtonRestore.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonRestore.TabIndex = 8;
            this.RibbonButtonRestore.Text = "Restore";
            // 
            // RibbonButtonDownload
            // 
            this.RibbonButtonDownload.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonDownload.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonDownload.Image")));
            this.RibbonButtonDownload.Location = new System.Drawing.Point(67, 3);
            this.RibbonButtonDownload.Name = "RibbonButtonDownload";
            this.RibbonButtonDownload.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonDownload.TabIndex = 7;
            this.RibbonButtonDownload.Text = "Download";
            // 
            // RibbonButtonSync
            // 
            this.RibbonButtonSync.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonSync.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonSync.Image")));
            this.RibbonButtonSync.Location = new System.Drawing.Point(131, 3);
            this.RibbonButtonSync.Name = "RibbonButtonSync";
            this.RibbonButtonSync.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonSync.TabIndex = 6;
            this.RibbonButtonSync.Text = "Sync";
            // 
            // RibbonButtonAccountRefresh
            // 
            this.RibbonButtonAccountRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonAccountRefresh.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonAccountRefresh.Image")));
            this.RibbonButtonAccountRefresh.Location = new System.Drawing.Point(195, 3);
            this.RibbonButtonAccountRefresh.Name = "RibbonButtonAccountRefresh";
            this.RibbonButtonAccountRefresh.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonAccountRefresh.TabIndex = 4;
            this.RibbonButtonAccountRefresh.Text = "Refresh";
            // 
            // RibbonButtonDelete
            // 
            this.RibbonButtonDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonDelete.Image")));
            this.RibbonButtonDelete.Location = new System.Drawing.Point(259, 3);
            this.RibbonButtonDelete.Name = "RibbonButtonDelete";
            this.RibbonButtonDelete.Size = new System.Drawing.Size(68, 78);
            this.RibbonButtonDelete.TabIndex = 5;
            this.RibbonButtonDelete.Text = "Delete";
            // 
            // RibbonTabBackup
            // 
                       this.RibbonTabBackup.Controls.Add(this.RibbonGroupPanelBackup);
            this.RibbonTabBackup.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonTabBackup.Name = "RibbonTabBackup";
            this.RibbonTabBackup.TabIndex = 9;
            this.RibbonTabBackup.Text = "Backup Schedule";
            // 
            // RibbonGroupPanelBackup
            // 
                       this.RibbonGroupPanelBackup.Controls.Add(this.RibbonButton1);
                       this.RibbonGroupPanelBackup.Controls.Add(this.RibbonButtonRestoreWizard2);
                       this.RibbonGroupPanelBackup.Controls.Add(this.RibbonButtonBackupWizard2);
            this.RibbonGroupPanelBackup.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanelBackup.DialogLauncherScreenTip = ActionScreenTip11;
            this.RibbonGroupPanelBackup.Location = new System.Drawing.Point(3, 3);
            this.RibbonGroupPanelBackup.Name = "RibbonGroupPanelBackup";
            this.RibbonGroupPanelBackup.ShowDialogLauncher = false;
            this.RibbonGroupPanelBackup.Size = new System.Drawing.Size(200, 99);
            this.RibbonGroupPanelBackup.TabIndex = 4;
            this.RibbonGroupPanelBackup.Text = "Backup";
            // 
            // RibbonButton1
            // 
            this.RibbonButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButton1.Image")));
            this.RibbonButton1.Location = new System.Drawing.Point(3, 3);
            this.RibbonButton1.Name = "RibbonButton1";
            this.RibbonButton1.Size = new System.Drawing.Size(64, 78);
            this.RibbonButton1.TabIndex = 5;
            this.RibbonButton1.Text = "Refresh";
            // 
            // RibbonButtonRestoreWizard2
            // 
            this.RibbonButtonRestoreWizard2.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonRestoreWizard2.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonRestoreWizard2.Image")));
            this.RibbonButtonRestoreWizard2.Location = new System.Drawing.Point(67, 3);
            this.RibbonButtonRestoreWizard2.Name = "RibbonButtonRestoreWizard2";
            this.RibbonButtonRestoreWizard2.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonRestoreWizard2.TabIndex = 4;
            this.RibbonButtonRestoreWizard2.Text = "Restore Wizard";
            // 
            // RibbonButtonBackupWizard2
            // 
            this.RibbonButtonBackupWizard2.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonBackupWizard2.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonBackupWizard2.Image")));
            this.RibbonButtonBackupWizard2.Location = new System.Drawing.Point(131, 3);
            this.RibbonButtonBackupWizard2.Name = "RibbonButtonBackupWizard2";
            this.RibbonButtonBackupWizard2.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonBackupWizard2.TabIndex = 3;
            this.RibbonButtonBackupWizard2.Text = "Backup Wizard";
            // 
            // RibbonTabHistory
            // 
                       this.RibbonTabHistory.Controls.Add(this.RibbonGroupPanel1);
                       this.RibbonTabHistory.Controls.Add(this.RibbonGroupPanelHistory);
            this.RibbonTabHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonTabHistory.Name = "RibbonTabHistory";
            this.RibbonTabHistory.TabIndex = 16;
            this.RibbonTabHistory.Text = "History";
            // 
            // RibbonGroupPanel1
            // 
                       this.RibbonGroupPanel1.Controls.Add(this.RibbonDropDownButton3);
                       this.RibbonGroupPanel1.Controls.Add(this.RibbonDropDownButton2);
            this.RibbonGroupPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanel1.DialogLauncherScreenTip = ActionScreenTip12;
            this.RibbonGroupPanel1.FillLayout = true;
            this.RibbonGroupPanel1.Location = new System.Drawing.Point(3, 3);
            this.RibbonGroupPanel1.Name = "RibbonGroupPanel1";
            this.RibbonGroupPanel1.ShowDialogLauncher = false;
            this.RibbonGroupPanel1.Size = new System.Drawing.Size(138, 99);
            this.RibbonGroupPanel1.TabIndex = 17;
            this.RibbonGroupPanel1.Text = "Filter";
            // 
            // RibbonDropDownButton3
            // 
            this.RibbonDropDownButton3.AssociatedMenu = null;
            this.RibbonDropDownButton3.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("RibbonDropDownButton3.Image")));
            this.RibbonDropDownButton3.Location = new System.Drawing.Point(3, 3);
                       this.RibbonDropDownButton3.MenuItems.Add(this.RibbonMenuTopLevelItem1);
                       this.RibbonDropDownButton3.MenuItems.Add(this.RibbonMenuTopLevelItem2);
            this.RibbonDropDownButton3.Name = "RibbonDropDownButton3";
            this.RibbonDropDownButton3.Size = new System.Drawing.Size(65, 78);
            this.RibbonDropDownButton3.TabIndex = 9;
            this.RibbonDropDownButton3.Text = "Filter";
            // 
            // RibbonDropDownButton2
            // 
            this.RibbonDropDownButton2.AssociatedMenu = null;
            this.RibbonDropDownButton2.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("RibbonDropDownButton2.Image")));
            this.RibbonDropDownButton2.Location = new System.Drawing.Point(68, 3);
            this.RibbonDropDownButton2.Name = "RibbonDropDownButton2";
            this.RibbonDropDownButton2.Size = new System.Drawing.Size(66, 78);
            this.RibbonDropDownButton2.TabIndex = 8;
            this.RibbonDropDownButton2.Text = "Backup Schedule";
            // 
            // RibbonGroupPanelHistory
            // 
                       this.RibbonGroupPanelHistory.Controls.Add(this.RibbonButtonRefreshHistory);
                       this.RibbonGroupPanelHistory.Controls.Add(this.RibbonButtonDeleteHistory);
            this.RibbonGroupPanelHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonGroupPanelHistory.DialogLauncherScreenTip = ActionScreenTip1;
            this.RibbonGroupPanelHistory.FillLayout = true;
            this.RibbonGroupPanelHistory.Location = new System.Drawing.Point(144, 3);
            this.RibbonGroupPanelHistory.Name = "RibbonGroupPanelHistory";
            this.RibbonGroupPanelHistory.ShowDialogLauncher = false;
            this.RibbonGroupPanelHistory.Size = new System.Drawing.Size(136, 99);
            this.RibbonGroupPanelHistory.TabIndex = 16;
            this.RibbonGroupPanelHistory.Text = "History/Log";
            // 
            // RibbonButtonRefreshHistory
            // 
            this.RibbonButtonRefreshHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonRefreshHistory.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonRefreshHistory.Image")));
            this.RibbonButtonRefreshHistory.Location = new System.Drawing.Point(3, 3);
            this.RibbonButtonRefreshHistory.Name = "RibbonButtonRefreshHistory";
            this.RibbonButtonRefreshHistory.Size = new System.Drawing.Size(64, 78);
            this.RibbonButtonRefreshHistory.TabIndex = 4;
            this.RibbonButtonRefreshHistory.Text = "Refresh";
            // 
            // RibbonButtonDeleteHistory
            // 
            this.RibbonButtonDeleteHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.RibbonButtonDeleteHistory.Image = ((System.Drawing.Image)(resources.GetObject("RibbonButtonDeleteHistory.Image")));
            this.RibbonButtonDeleteHistory.Location = new System.Drawing.Point(67, 3);
            this.RibbonButtonDeleteHistory.Name = "RibbonButtonDeleteHistory";
            this.RibbonButtonDeleteHistory.Size = new System.Drawing.Size(65, 78);
            this.RibbonButtonDeleteHistory.TabIndex = 5;
            this.RibbonButtonDeleteHistory.Text = "Delete";
            // 
            // RibbonStatusBarButton1
            // 
            this.RibbonStatusBarButton1.Image = ((System.Drawing.Image)(resources.GetObject("RibbonStatusBarButton1.Image")));
            ActionScreenTip9.Active = true;
            ActionScreenTip9.Description = "Network is available";
            ActionScreenTip9.Image = null;
            ActionScreenTip9.Text = "Network Status";
            this.RibbonStatusBarButton1.ScreenTip = ActionScreenTip9;
            this.RibbonStatusBarButton1.Toggle = false;
            // 
            // RibbonStatusBarButton2
            // 
            this.RibbonStatusBarButton2.Image = ((System.Drawing.Image)(resources.GetObject("RibbonStatusBarButton2.Image")));
            ActionScreenTip10.Active = true;
            ActionScreenTip10.Description = "Backup service is running";
            ActionScreenTip10.Image = null;
            ActionScreenTip10.Text = "Backup Service";
            this.RibbonStatusBarButton2.ScreenTip = ActionScreenTip10;
            this.RibbonStatusBarButton2.Toggle = false;
            // 
            // RibbonMenuTopLevelItem1
            // 
            this.RibbonMenuTopLevelItem1.Description = "Show Backup history only";
            this.RibbonMenuTopLevelItem1.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItem1.Image")));
            this.RibbonMenuTopLevelItem1.Text = "Backup History";
            // 
            // RibbonMenuTopLevelItem2
            // 
            this.RibbonMenuTopLevelItem2.Description = "Show Restore history only";
            this.RibbonMenuTopLevelItem2.Image = ((System.Drawing.Image)(resources.GetObject("RibbonMenuTopLevelItem2.Image")));
            this.RibbonMenuTopLevelItem2.Text = "Restore History";
            // 
            // Launch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.RibbonForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(480, 480);
            this.Name = "Launch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Launch";
            ((System.ComponentModel.ISupportInitialize)this.RibbonForm).EndInit();
            this.RibbonForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonScrollablePanelMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabDashboard).EndInit();
            this.RibbonTabDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelStorage).EndInit();
            this.RibbonGroupPanelStorage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelDashboard).EndInit();
            this.RibbonGroupPanelDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelWizard).EndInit();
            this.RibbonGroupPanelWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabStorageAccount).EndInit();
            this.RibbonTabStorageAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelAmazonS3).EndInit();
            this.RibbonGroupPanelAmazonS3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelManageAccount).EndInit();
            this.RibbonGroupPanelManageAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabBackup).EndInit();
            this.RibbonTabBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelBackup).EndInit();
            this.RibbonGroupPanelBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonTabHistory).EndInit();
            this.RibbonTabHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanel1).EndInit();
            this.RibbonGroupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RibbonGroupPanelHistory).EndInit();
            this.RibbonGroupPanelHistory.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Windows Form Designer generated code

        public Launch()
            : base() {
            Load += Launch_Load;

            DashboardWelcome = null;
            Dashboard = null;
            StorageAccount = null;
            BackupSchedule = null;
            History = null;

            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }


        internal virtual ObriRex.ActionSet.RibbonUI.Ribbon RibbonForm {
            [DebuggerNonUserCode()]
            get {
                return _RibbonForm;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler ribbonApplicationMenuOptionsButtonClickHandler = RibbonForm_RibbonApplicationMenuOptionsButtonClick;
                EventHandler ribbonApplicationMenuExitButtonClickHandler = Ribbon1_RibbonApplicationMenuExitButtonClick;
                EventHandler activeTabChangedHandler = Ribbon1_ActiveTabChanged;
                ObriRex.ActionSet.RibbonUI.RibbonMenuItemEventHandler ribbonApplicationMenuItemClickHandler = RibbonForm_RibbonApplicationMenuItemClick;
                if (_RibbonForm != null) {
                    _RibbonForm.RibbonApplicationMenuOptionsButtonClick -= ribbonApplicationMenuOptionsButtonClickHandler;
                    _RibbonForm.RibbonApplicationMenuExitButtonClick -= ribbonApplicationMenuExitButtonClickHandler;
                    _RibbonForm.ActiveTabChanged -= activeTabChangedHandler;
                    _RibbonForm.RibbonApplicationMenuItemClick -= ribbonApplicationMenuItemClickHandler;
                }
                _RibbonForm = value;
                if (_RibbonForm != null) {
                    _RibbonForm.RibbonApplicationMenuOptionsButtonClick += ribbonApplicationMenuOptionsButtonClickHandler;
                    _RibbonForm.RibbonApplicationMenuExitButtonClick += ribbonApplicationMenuExitButtonClickHandler;
                    _RibbonForm.ActiveTabChanged += activeTabChangedHandler;
                    _RibbonForm.RibbonApplicationMenuItemClick += ribbonApplicationMenuItemClickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonScrollablePanel RibbonScrollablePanelMain {
            [DebuggerNonUserCode()]
            get {
                return _RibbonScrollablePanelMain;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonScrollablePanelMain = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonPanel RibbonPanelMain {
            [DebuggerNonUserCode()]
            get {
                return _RibbonPanelMain;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonPanelMain = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonTab RibbonTabDashboard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonTabDashboard;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonTabDashboard = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanelStorage {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanelStorage;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler dialogLauncherClickHandler = RibbonGroupPanelStorage_DialogLauncherClick;
                if (_RibbonGroupPanelStorage != null) {
                    _RibbonGroupPanelStorage.DialogLauncherClick -= dialogLauncherClickHandler;
                }
                _RibbonGroupPanelStorage = value;
                if (_RibbonGroupPanelStorage != null) {
                    _RibbonGroupPanelStorage.DialogLauncherClick += dialogLauncherClickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonStatusBarButton RibbonStatusBarButton1 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonStatusBarButton1;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonStatusBarButton1 = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonTab RibbonTabStorageAccount {
            [DebuggerNonUserCode()]
            get {
                return _RibbonTabStorageAccount;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonTabStorageAccount = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonTab RibbonTabBackup {
            [DebuggerNonUserCode()]
            get {
                return _RibbonTabBackup;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonTabBackup = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonTab RibbonTabHistory {
            [DebuggerNonUserCode()]
            get {
                return _RibbonTabHistory;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonTabHistory = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonStorageAccount {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonStorageAccount;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler clickHandler = RibbonButtonStorageAccount_Click;
                if (_RibbonButtonStorageAccount != null) {
                    _RibbonButtonStorageAccount.Click -= clickHandler;
                }
                _RibbonButtonStorageAccount = value;
                if (_RibbonButtonStorageAccount != null) {
                    _RibbonButtonStorageAccount.Click += clickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanelWizard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanelWizard;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonGroupPanelWizard = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonRestoreWizard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonRestoreWizard;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler clickHandler = RibbonButtonRestoreWizard_Click;
                if (_RibbonButtonRestoreWizard != null) {
                    _RibbonButtonRestoreWizard.Click -= clickHandler;
                }
                _RibbonButtonRestoreWizard = value;
                if (_RibbonButtonRestoreWizard != null) {
                    _RibbonButtonRestoreWizard.Click += clickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonBackupWizard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonBackupWizard;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler clickHandler = RibbonButtonBackupWizard_Click;
                if (_RibbonButtonBackupWizard != null) {
                    _RibbonButtonBackupWizard.Click -= clickHandler;
                }
                _RibbonButtonBackupWizard = value;
                if (_RibbonButtonBackupWizard != null) {
                    _RibbonButtonBackupWizard.Click += clickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonAmazonS3 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonAmazonS3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler clickHandler = RibbonButtonAmazonS3_Click;
                if (_RibbonButtonAmazonS3 != null) {
                    _RibbonButtonAmazonS3.Click -= clickHandler;
                }
                _RibbonButtonAmazonS3 = value;
                if (_RibbonButtonAmazonS3 != null) {
                    _RibbonButtonAmazonS3.Click += clickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItemSetup {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItemSetup;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItemSetup = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuItem RibbonMenuItem1 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuItem1;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuItem1 = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuItem RibbonMenuItem2 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuItem2;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuItem2 = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanelAmazonS3 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanelAmazonS3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler dialogLauncherClickHandler = RibbonGroupPanelAmazonS3_DialogLauncherClick;
                if (_RibbonGroupPanelAmazonS3 != null) {
                    _RibbonGroupPanelAmazonS3.DialogLauncherClick -= dialogLauncherClickHandler;
                }
                _RibbonGroupPanelAmazonS3 = value;
                if (_RibbonGroupPanelAmazonS3 != null) {
                    _RibbonGroupPanelAmazonS3.DialogLauncherClick += dialogLauncherClickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonDefaultAccount {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonDefaultAccount;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonDefaultAccount = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonDropDownButton RibbonDropDownButtonS3Account {
            [DebuggerNonUserCode()]
            get {
                return _RibbonDropDownButtonS3Account;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonDropDownButtonS3Account = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanelManageAccount {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanelManageAccount;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonGroupPanelManageAccount = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonRestore {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonRestore;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonRestore = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonDownload {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonDownload;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonDownload = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonSync {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonSync;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonSync = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonAccountRefresh {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonAccountRefresh;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonAccountRefresh = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonDelete {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonDelete;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonDelete = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanelDashboard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanelDashboard;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonGroupPanelDashboard = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonDashboardRefresh {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonDashboardRefresh;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonDashboardRefresh = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonDropDownButton RibbonDropDownButtonService {
            [DebuggerNonUserCode()]
            get {
                return _RibbonDropDownButtonService;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                ObriRex.ActionSet.RibbonUI.RibbonMenuItemEventHandler menuItemClickHandler = RibbonDropDownButtonService_MenuItemClick;
                if (_RibbonDropDownButtonService != null) {
                    _RibbonDropDownButtonService.MenuItemClick -= menuItemClickHandler;
                }
                _RibbonDropDownButtonService = value;
                if (_RibbonDropDownButtonService != null) {
                    _RibbonDropDownButtonService.MenuItemClick += menuItemClickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItemStartService {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItemStartService;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItemStartService = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItemStopService {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItemStopService;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItemStopService = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonStatusBarButton RibbonStatusBarButton2 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonStatusBarButton2;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonStatusBarButton2 = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItemStorage {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItemStorage;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItemStorage = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuItem RibbonMenuItem3 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuItem3;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuItem3 = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuItem RibbonMenuItem4 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuItem4;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuItem4 = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItemWizard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItemWizard;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItemWizard = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuItem RibbonMenuItemLaunchBackupWizard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuItemLaunchBackupWizard;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuItemLaunchBackupWizard = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuItem RibbonMenuItemLaunchRestoreWizard {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuItemLaunchRestoreWizard;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuItemLaunchRestoreWizard = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanelBackup {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanelBackup;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonGroupPanelBackup = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonRestoreWizard2 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonRestoreWizard2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler clickHandler = RibbonButtonRestoreWizard2_Click;
                if (_RibbonButtonRestoreWizard2 != null) {
                    _RibbonButtonRestoreWizard2.Click -= clickHandler;
                }
                _RibbonButtonRestoreWizard2 = value;
                if (_RibbonButtonRestoreWizard2 != null) {
                    _RibbonButtonRestoreWizard2.Click += clickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonBackupWizard2 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonBackupWizard2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler clickHandler = RibbonButtonBackupWizard2_Click;
                if (_RibbonButtonBackupWizard2 != null) {
                    _RibbonButtonBackupWizard2.Click -= clickHandler;
                }
                _RibbonButtonBackupWizard2 = value;
                if (_RibbonButtonBackupWizard2 != null) {
                    _RibbonButtonBackupWizard2.Click += clickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButton1 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButton1;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButton1 = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuSeparator RibbonMenuSeparator1 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuSeparator1 = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItemClose {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItemClose;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItemClose = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanelHistory {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanelHistory;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonGroupPanelHistory = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonRefreshHistory {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonRefreshHistory;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonRefreshHistory = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonDeleteHistory {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonDeleteHistory;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonButtonDeleteHistory = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonGroupPanel RibbonGroupPanel1 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonGroupPanel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonGroupPanel1 = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonDropDownButton RibbonDropDownButton3 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonDropDownButton3;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonDropDownButton3 = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonDropDownButton RibbonDropDownButton2 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonDropDownButton2;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonDropDownButton2 = value;
            }
        }

        internal virtual ObriRex.ActionSet.RibbonUI.RibbonButton RibbonButtonStorageAccount2 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonButtonStorageAccount2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                EventHandler clickHandler = RibbonButtonStorageAccount2_Click;
                if (_RibbonButtonStorageAccount2 != null) {
                    _RibbonButtonStorageAccount2.Click -= clickHandler;
                }
                _RibbonButtonStorageAccount2 = value;
                if (_RibbonButtonStorageAccount2 != null) {
                    _RibbonButtonStorageAccount2.Click += clickHandler;
                }
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItem1 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItem1;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItem1 = value;
            }
        }

        internal virtual ObriRex.ActionSet.Items.RibbonMenuTopLevelItem RibbonMenuTopLevelItem2 {
            [DebuggerNonUserCode()]
            get {
                return _RibbonMenuTopLevelItem2;
            }

            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set {
                _RibbonMenuTopLevelItem2 = value;
            }
        }

        #endregion

#region UserDefinedVariables

        private JaldaVia.UI.TabViews.Welcome DashboardWelcome;
        private JaldaVia.UI.TabViews.Dashboard Dashboard;
        private JaldaVia.UI.TabViews.StorageAccount StorageAccount;
        private JaldaVia.UI.TabViews.BackupSchedule BackupSchedule;
        private JaldaVia.UI.TabViews.History History;
#endregion

#region UserDefinedMethods

        private void ActiveTabInterface(string ActiveTabText) {
            this.RibbonPanelMain.Controls.Clear();
            if ((Operators.CompareString(ActiveTabText, "Welcome", false) == 0)) {
                if ((DashboardWelcome == null)) {
                    DashboardWelcome = new JaldaVia.UI.TabViews.Welcome();
                    DashboardWelcome.Location = new System.Drawing.Point(0, 0);
                    DashboardWelcome.Dock = DockStyle.Fill;
                }
                this.RibbonPanelMain.Controls.Add(DashboardWelcome);
            } else if ((Operators.CompareString(ActiveTabText, "Dashboard", false) == 0)) {
                if ((Dashboard == null)) {
                    Dashboard = new JaldaVia.UI.TabViews.Dashboard();
                    Dashboard.Location = new System.Drawing.Point(0, 0);
                    Dashboard.Dock = DockStyle.Fill;
                }
                this.RibbonPanelMain.Controls.Add(Dashboard);
            } else if ((Operators.CompareString(ActiveTabText, "Storage Account", false) == 0)) {
                if ((StorageAccount == null)) {
                    StorageAccount = new JaldaVia.UI.TabViews.StorageAccount();
                    StorageAccount.Location = new System.Drawing.Point(0, 0);
                    StorageAccount.Dock = DockStyle.Fill;
                }
                this.RibbonPanelMain.Controls.Add(StorageAccount);
            }  else if ((Operators.CompareString(ActiveTabText, "Backup Schedule", false) == 0)) {
                if ((BackupSchedule == null)) {
                    BackupSchedule = new JaldaVia.UI.TabViews.BackupSchedule();
                    BackupSchedule.Location = new System.Drawing.Point(0, 0);
                    BackupSchedule.Dock = DockStyle.Fill;
                }
                this.RibbonPanelMain.Controls.Add(BackupSchedule);
            } else if ((Operators.CompareString(ActiveTabText, "History", false) == 0)) {
                if ((History == null)) {
                    History = new JaldaVia.UI.TabViews.History();
                    History.Location = new System.Drawing.Point(0, 0);
                    History.Dock = DockStyle.Fill;
                }
                this.RibbonPanelMain.Controls.Add(History);
            } 
        }
        private void LaunchOptionDialog() {
            My.MyProject.Forms.OptionDialog.ShowDialog();
        }

        private void LaunchBackupWizard() {
            My.MyProject.Forms.BackupWizard.ShowDialog();
        }

        private void LaunchRestoreWizard() {
            My.MyProject.Forms.RestoreWizard.ShowDialog();
        }
        private void LaunchCreateStorageAccount() {
            My.MyProject.Forms.CreateStorageAccount.ShowDialog();
        }

        private void LaunchCreateS3Account() {
            My.MyProject.Forms.CreateAmazonS3.ShowDialog();
        }

#endregion

#region HandlesClauseMethods

        private void Ribbon1_ActiveTabChanged(object sender, EventArgs e) {
            ActiveTabInterface((RibbonForm.ActiveTab.Text));
        }

        private void Ribbon1_RibbonApplicationMenuExitButtonClick(object sender, EventArgs e) {
            Application.Exit();
        }

        private void Launch_Load(object sender, EventArgs e) {
            this.Text = Common.TitleApplication;
            RibbonForm.Text = Common.TitleApplication;
            RibbonForm.DropShadow = true;
            ActiveTabInterface("Dashboard");
            ObriRex.ActionSet.Items.RibbonMenuItem tempMenuItem = null;
            int index = 1;
            do {
                tempMenuItem = new ObriRex.ActionSet.Items.RibbonMenuItem();
                tempMenuItem.Text = "Sample Account " + index.ToString();
                tempMenuItem.Description = "Select account to view data";
                tempMenuItem.Image = RibbonDropDownButtonS3Account.Image;
                RibbonDropDownButtonS3Account.MenuItems.Add(tempMenuItem);
                index += 1;
            } while (!(index == 4));

            index = 1;
            do {

                tempMenuItem = new ObriRex.ActionSet.Items.RibbonMenuItem();
                tempMenuItem.Text = "Backup Job " + index.ToString();
                tempMenuItem.Description = "Select backup job to view data";
                tempMenuItem.Image = RibbonDropDownButton2.Image;
                RibbonDropDownButton2.MenuItems.Add(tempMenuItem);
                index += 1;
            } while (!(index == 6));

        }

        private void RibbonForm_RibbonApplicationMenuOptionsButtonClick(object sender, EventArgs e) {
            LaunchOptionDialog();
        }

        private void RibbonDropDownButtonService_MenuItemClick(object sender, ObriRex.ActionSet.RibbonUI.RibbonMenuItemEventArgs e) {
            if (e.MenuItem == RibbonMenuTopLevelItemStartService) {
                Dashboard.StartService();
            } else if (e.MenuItem == RibbonMenuTopLevelItemStopService) {
                Dashboard.StopService();
            }

        }

        private void RibbonForm_RibbonApplicationMenuItemClick(object sender, ObriRex.ActionSet.RibbonUI.RibbonMenuItemEventArgs e) {
            // handle button clicks
            if (e.MenuItem == RibbonMenuTopLevelItemClose) {
                RibbonForm.ApplicationButton.Hide();
            } else if (e.MenuItem == RibbonMenuItemLaunchBackupWizard) {
                LaunchBackupWizard();
            } else if (e.MenuItem == RibbonMenuItemLaunchRestoreWizard) {
                LaunchRestoreWizard();
            }
        }

        private void RibbonButtonRestoreWizard_Click(object sender, System.EventArgs e) {
            LaunchRestoreWizard();
        }

        private void RibbonButtonBackupWizard_Click(object sender, System.EventArgs e) {
            LaunchBackupWizard();
        }

        private void RibbonButtonRestoreWizard2_Click(object sender, System.EventArgs e) {
            LaunchRestoreWizard();
        }

        private void RibbonButtonBackupWizard2_Click(object sender, System.EventArgs e) {
            LaunchBackupWizard();
        }

        private void RibbonButtonStorageAccount_Click(object sender, System.EventArgs e) {
            LaunchCreateStorageAccount();
        }

        private void RibbonButtonStorageAccount2_Click(object sender, System.EventArgs e) {
            LaunchCreateStorageAccount();
        }

        private void RibbonButtonAmazonS3_Click(object sender, System.EventArgs e) {
            LaunchCreateS3Account();
        }

        private void RibbonGroupPanelStorage_DialogLauncherClick(object sender, System.EventArgs e) {
            LaunchCreateStorageAccount();
        }

        private void RibbonGroupPanelAmazonS3_DialogLauncherClick(object sender, System.EventArgs e) {
            LaunchCreateS3Account();
        }

#endregion
    }

}
