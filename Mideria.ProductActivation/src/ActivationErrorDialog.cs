namespace Mideria.ProductActivation
{
    using System.Windows.Forms;

    /// <summary>
    /// Tells the user why the activation failed, with the message it is given.
    /// </summary>
    public partial class ActivationErrorDialog : Form
    {
        public ActivationErrorDialog(string message)
        {
            this.InitializeComponent();
            this.ErrorMessage.Text = message;
        }
    }
}
