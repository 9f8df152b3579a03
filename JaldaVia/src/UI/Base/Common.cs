/*
 * Holds the application's window titles as public static fields, which are mutable at runtime. It
 * also has a helper that the base forms call for ribbon children.
 */
using System.Drawing;
using JaldaVia.My.Resources;

namespace JaldaVia.UI.Base
{
    public class Common
    {
        public static string TitleApplication = "JaldaVia Online Backup";
        public static string TitleOptionDialog = "JaldaVia Options";
        public static string TitleBackupWizardDialog = "JaldaVia Backup Wizard";
        public static string TitleRestoreWizardDialog = "JaldaVia Restore Wizard";
        public static string TitleCreateStorageAccountDialog = "JaldaVia Create Storage Account";
        public static string TitleCreateAmazonS3Dialog = "JaldaVia Create Amazon S3 Account";

        /// <summary>
        /// Passed by ref, but only its Icon property is set, so the caller's reference stays
        /// unchanged.
        /// </summary>
        public static void SetApplicationIcon(ref ObriRex.ActionSet.RibbonUI.RibbonForm ribbonForm)
        {
            ribbonForm.Icon = (Image)Resources.JaldaVia16;
        }
    }
}
