/*
 * Hosts three fixed tab header items on a black strip and validates the licence when constructed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Windows.Forms;

namespace Fusion.Controls
{
    [LicenseProviderAttribute(typeof(SerialLicenceProvider))]
    public partial class TabContainerHeaderControl : UserControl
    {
        License _License;

        public TabContainerHeaderControl()
        {
            InitializeComponent();

            //We must instance the license
            _License = LicenseManager.Validate(typeof(TabContainerHeaderControl), this);
        }

        /// <summary>
        /// Runs once on first load; Tab1 is the item the designer marks as selected.
        /// </summary>
        private void TabContainerHeaderControl_Load(object sender, EventArgs e)
        {
            //We need to have Tab1 shown
            Tab1.Show();
        }
    }
}
