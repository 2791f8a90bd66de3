/*
 * Code-behind for the license-key entry screen. The constructor keeps the parent MainWindow and
 * binds captions from EnterLicenseVm. The Next handler checks that the protection library
 * initializes, that the trimmed key is not empty and that the software is not yet registered. It
 * then stores the key in Helper and asks MainWindow to show the Activate or Reactivate screen.
 */
using DNAProtectionLib;
using DNAProtectionLibWpf.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DNAProtectionLibWpf
{
    /// <summary>
    /// Interaction logic for EnterLicense.xaml
    /// </summary>
    public partial class EnterLicense : UserControl
    {
        /// <summary>
        /// Hold reference of Main Window
        /// </summary>
        private MainWindow parentWnd { get; set; }

        /// <summary>
        /// Initializes a new instance of the EnterLicense class.
        /// </summary>
        /// <param name="parent"> Reference of Main Window </param>
        public EnterLicense(MainWindow parent)
        {
            parentWnd = parent;
            InitializeComponent();
            this.DataContext = new EnterLicenseVm();
        }

        /// <summary>
        /// Next button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLicenseInfo_Click(object sender, RoutedEventArgs e)
        {
            // Each check below shows a message and returns early, so a failure leaves this screen
            // in place.
            if (CProtection.Instance.Initialize() == false)
            {
                MessageBox.Show("Could not load DNA.dll.", "Error", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            string pszLicenseKey = txtLicenceCode.Text;
            // Trimming before the empty test means a key of only spaces is rejected, since "   "
            // becomes "".
            pszLicenseKey = pszLicenseKey.Trim();
            if (string.IsNullOrEmpty(pszLicenseKey))
            {
                MessageBox.Show("Please enter License Key.", "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            bool retVal = CProtection.Instance.IsSoftwareRegistered();
            if (retVal == true)
            {
                MessageBox.Show("Software is already registered.", "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The key goes on the shared Helper before the screen switches, because the Reactivate
            // screen's resend handler reads Helper.Instance.ActivationKey.
            Helper.Instance.ActivationKey = pszLicenseKey;
            bool reActivate = CProtection.Instance.IsReactivateSoftware(pszLicenseKey);

            if (reActivate == true)
            {
                // UpdateView replaces the window content with a new control, so this EnterLicense
                // instance is no longer shown.
                parentWnd.UpdateView(MainWindow.LicenseScreens.Reactivate);
            }
            else
            {
                parentWnd.UpdateView(MainWindow.LicenseScreens.Activate);
            }
        }
    }
}
