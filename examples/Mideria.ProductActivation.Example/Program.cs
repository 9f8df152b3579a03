using System;
using System.Windows.Forms;
using Mideria.Cryptography;

namespace Mideria.ProductActivation.Example
{
    /// <summary>
    /// Starts a program behind the activation wizard: while no activated serial is stored the wizard
    /// shows the trial days left (counted from the first run kept in the registry); the program
    /// runs while the trial lasts or once a serial is activated, and ends when the trial is over.
    /// </summary>
    static class Program
    {
        const string Product = "Example";
        const string ProductCode = "ABF";
        const string PurchasePage = "http://localhost/purchase";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            if (!ActivationWizard.CheckSerial(Product, ProductCode))
            {
                using (ActivationWizard wizard = new ActivationWizard(Product, ProductCode, PurchasePage))
                {
                    wizard.ShowDialog();
                }
            }

            bool activated = ActivationWizard.CheckSerial(Product, ProductCode);
            int days = ActivationWizard.DaysRemaining(Product);
            if (!activated && days == 0)
            {
                MessageBox.Show("The trial period is over.", Product, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            Form main = new Form();
            main.Text = Product + (activated ? " (activated)" : " (trial: " + days + " days left)");
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            string serial = ActivationWizard.GetSerial(Product);
            label.Text = "Serial stored: " + (string.IsNullOrEmpty(serial) ? "none" : serial + (Crypter.Validate(serial) ? " (valid)" : " (invalid)"));
            main.Controls.Add(label);
            Application.Run(main);
        }
    }
}
