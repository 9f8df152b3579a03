/*
 * Wires the dialog's events: loading sets the form and ribbon captions and the 48-pixel S3
 * picture, Close shuts the dialog, and Add and Edit both open the same CreateAmazonS3 form
 * modally.
 */
using JaldaVia.UI.Base;

namespace JaldaVia.UI.StorageAccount;

public partial class CreateStorageAccount
{
    private void CreateStorageAccount_Load(object sender, System.EventArgs e)
    {
        Text = Common.TitleBackupWizardDialog;
        RibbonFormCreate.Text = Common.TitleCreateStorageAccountDialog;
        PictureBox1.Image = My.Resources.Resources.amazon_s3_icon48;
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    private void Button1_Click(object sender, System.EventArgs e)
    {
        // ShowDialog blocks here until that form is closed.
        My.MyProject.Forms.CreateAmazonS3.ShowDialog();
    }

    private void Button2_Click(object sender, System.EventArgs e)
    {
        My.MyProject.Forms.CreateAmazonS3.ShowDialog();
    }
}
