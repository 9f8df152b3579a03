namespace Mideria.ProductActivation
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Mideria.ProductActivation.mideriawebservice;
    using Mideria.Cryptography;

    /// <summary>
    /// This is the <see cref="Form"/> that displays the Activation Wizard.
    /// </summary>
    public partial class ActivationWizard : Form
    {
        private string _Product;
        private string _ProductCode;
        private string _PurchasePageURL;
        private int _BusyAnimationFrame;

        /// <summary>
        /// The constructor which sets up the product being activated
        /// </summary>
        /// <param name="product">The name of the product.</param>
        /// <param name="productCode">The code every serial number of the product starts with.</param>
        /// <param name="purchasePageURL">The page opened by the purchase button.</param>
        public ActivationWizard(string product,string productCode,string purchasePageURL)
        {
            this._Product = product;
            this._ProductCode = productCode;
            this._PurchasePageURL = purchasePageURL;
            this.InitializeComponent();

            if (String.IsNullOrEmpty(purchasePageURL))
                this.Purchase.Enabled = false;
        }

		private void Purchase_Click(object sender, EventArgs e)
		{
            try
            {
                Process newProcess = new Process();
                newProcess.StartInfo = new ProcessStartInfo(this._PurchasePageURL);
                newProcess.StartInfo.UseShellExecute = true;
                newProcess.Start();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Activation Wizard", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static RegistryKey CreateRegRoot(string product)
        {
            Registry.CurrentUser.CreateSubKey(@"Software\Mideria");
            return Registry.CurrentUser.CreateSubKey(@"Software\Mideria\" + product);
        }
        
        /// <summary>
        /// This method calculates how many days remain til the end of the trial
        /// period. If the registry subkeys don't exist, they are created so
        /// we know when the product was first run.
        /// </summary>
        /// <returns>The number of days remaining on the trial.</returns>
        public static int DaysRemaining(string product)
        {
            RegistryKey regRoot = Registry.CurrentUser.OpenSubKey(@"Software\Mideria\" + product, true);

            // if the regKey is null, the registry keys don't exists yet.
            if (regRoot == null)
            {
                // Create the reg root and then create the create time key.
                regRoot = CreateRegRoot(product);
                regRoot.SetValue("d", DateTime.Now);
            }

            // Get the day the product was first run.
            DateTime firstRun = DateTime.Now;
            try
            {
                firstRun = DateTime.Parse((string)regRoot.GetValue("d"));
            }
            catch (Exception)
            {
                regRoot.SetValue("d", DateTime.Now.ToString());
            }


            DateTime trialEnds = firstRun.AddDays(15);
            
            int days = trialEnds.Subtract(DateTime.Now).Days;
            
            if (days < 0)
                days = 0;

            if (days > 16)
                days = 1;

            return days;
        }

        /// <summary>
        /// Displays the number of days remaining on the products trial period.
        /// </summary>
        /// <returns>True if still in trial False if trial expired or activated.</returns>
        private bool DisplayTrialDaysLeft()
        {
            int days = ActivationWizard.DaysRemaining(this._Product);
            this.DaysLeftOnTrial.Text = "You have " + days.ToString() + " days remaining to try out this program.";
            return (days > 0);
        }

        public static string GetSerial(string product)
        {
            RegistryKey regRoot = Registry.CurrentUser.OpenSubKey(@"Software\Mideria\" + product);
            if (regRoot == null)
                return string.Empty;
            return (string)regRoot.GetValue("sn");
        }

        public static bool CheckSerial(string product, string productCode)
        {
            RegistryKey regRoot = Registry.CurrentUser.OpenSubKey(@"Software\Mideria\" + product);
            if (regRoot == null) return false;
            string serialNumber = (string)regRoot.GetValue("sn");
            if (String.IsNullOrEmpty(serialNumber)) return false;
            return CheckSerial(serialNumber, product, productCode);
        }

        public static bool CheckSerial(string serialNumber, string product, string productCode)
        {
            if (String.IsNullOrEmpty(serialNumber)) return false;
            if (serialNumber.StartsWith(productCode.ToUpper()) == false) return false;
            return Crypter.Validate(serialNumber);
        }

        /// <summary>
        /// Closes the wizard at once if a valid serial number is stored,
        /// otherwise shows the days left on the trial.
        /// </summary>
        private void ActivationWizard_Load(object sender, System.EventArgs e)
        {
            // If we find a valid serial number.
            if (CheckSerial(this._Product,this._ProductCode))
            {
                this.Close();
                return;
            }

            ContinueToTry.Enabled = this.DisplayTrialDaysLeft();
        }

        private void ac_ActivateProductCompleted(object sender, ActivateProductCompletedEventArgs e)
        {
			this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources.enterserial;
            this.timer1.Enabled = false;
            Application.DoEvents();

            int result = 0;
            try
            {
                result = (int)e.Result;
            }
            catch (Exception)
            {
                // What ever caused the exception (timeout, dns error, etc), the error handler 
                // can deal with it.
                result = -1;
            }
            
            if (result == 1)
            {
                RegistryKey regRoot = Registry.CurrentUser.OpenSubKey(@"Software\Mideria\" + this._Product, true);
                if (regRoot == null)
                {
                    regRoot = CreateRegRoot(this._Product);
                }
                regRoot.SetValue("sn", this.TheSerialNumber.Text);

                MessageBox.Show("Thank you for activating this product.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // All done close the wizard.
                this.Close();
            }
            else
            {
                // We either don't have an internet connection, or the web service timed out.
                // Let the user know what is going on and give them a chance to try again
                // or cancel out altogether.
                if (result == -1)
                {
                    ActivationErrorDialog ats = new ActivationErrorDialog("Failed to connect to the web service.");
                    ats.ShowDialog();
                }
                else
                {
                    ActivationErrorDialog ats = new ActivationErrorDialog("You have entered an invalid serial number.\nErr #" + result);
                    ats.ShowDialog();
                }

                this.option1.Enabled = true;
                this.option2.Enabled = true;
                this.option3.Enabled = true;

            }

        }

		private void ActivateProduct_Click(object sender, EventArgs e)
		{
            this.option1.Enabled = false;
            this.option2.Enabled = false;
            this.option3.Enabled = false;

            int error = 1;
            
            this.Cursor = Cursors.WaitCursor;
			
            Application.DoEvents();
            
            // Make sure it's the right product code.
            if (!CheckSerial(this.TheSerialNumber.Text, _Product, _ProductCode))
            {
                ActivationErrorDialog ats = new ActivationErrorDialog("You have entered an invalid serial number.\nErr #" + error);
                ats.ShowDialog();

                this.timer1.Enabled = false;

                this.option1.Enabled = true;
                this.option2.Enabled = true;
                this.option3.Enabled = true;
            }
            else
            {
                this.timer1.Enabled = true;
                Application.DoEvents();

                activation actServer = new activation();
                actServer.ActivateProductCompleted += new ActivateProductCompletedEventHandler(this.ac_ActivateProductCompleted);
                actServer.ActivateProductAsync(this.TheSerialNumber.Text);
                Application.DoEvents();
            
            }
            
            this.Cursor = Cursors.Default;

        }

        private void ContinueToTry_Click(object sender, EventArgs e)
        {
            // Close really sets the Visible property to false. This 
            // tells the program to continue on as if nothing happened.
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.BusyAnimation.Visible = true;

            switch (this._BusyAnimationFrame)
            {
                case 0:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._1;
                    break;
                case 1:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._2;
                    break;
                case 2:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._3;
                    break;
                case 3:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._4;
                    break;
                case 4:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._5;
                    break;
                case 5:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._6;
                    break;
                case 6:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._7;
                    break;
                case 7:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._8;
                    break;
                case 8:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._9;
                    break;
                case 9:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._10;
                    break;
                case 10:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._11;
                    break;
                case 11:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._12;
                    break;
                case 12:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._13;
                    break;
                case 13:
                    this.BusyAnimation.Image = global::Mideria.ProductActivation.Properties.Resources._14;
                    break;
                default:
                    this._BusyAnimationFrame = 0;
                    break;
            }
            this._BusyAnimationFrame++;
            Application.DoEvents();
        }
    }
}
