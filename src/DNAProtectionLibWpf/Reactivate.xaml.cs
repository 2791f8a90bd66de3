using System.Windows;
using System.Windows.Controls;
using DNAProtectionLibWpf.ViewModel;
using DNAProtectionLib;

namespace DNAProtectionLibWpf
{
    /// <summary>
    /// Interaction logic for Reactivate.xaml
    /// </summary>
    public partial class Reactivate : UserControl
    {
        /// <summary>
        /// Hold reference of Main Window
        /// </summary>
        private MainWindow parentWnd { get; set; }

        /// <summary>
        /// Initializes a new instance of the Reactivate class.
        /// </summary>
        /// <param name="parent"> Reference of Main Window </param>
        public Reactivate(MainWindow parent)
        {
            parentWnd = parent;
            InitializeComponent();
            // Labels come from ReactivateVm; the typed values are read straight from the text
            // boxes.
            this.DataContext = new ReactivateVm();

            // The resend button starts hidden and shows only while the forgot-password box is
            // checked.
            btnResendPwd.Visibility = Visibility.Collapsed;
            chkForgotPwd.IsChecked = false;
        }

        /// <summary>
        /// Reactivate button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReactivate_Click(object sender, RoutedEventArgs e)
        {
            // Passes true with the new password, where Activate passes false and an empty string.
            // The result is not checked and the window stays open.
            Helper.Instance.RegisterSoftware(true, txtEmailId.Text, txtCurrentPassword.Text, txtNewPassword.Text);
        }

        /// <summary>
        /// Forgot password checkbox click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkForgotPwd_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chkBox = sender as CheckBox;

            if((chkBox != null) && (chkBox.IsChecked == true))
            {
                btnResendPwd.Visibility = Visibility.Visible;
            }
            else
            {
                btnResendPwd.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Resend button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResendPwd_Click(object sender, RoutedEventArgs e)
        {
            string pszErrorMsg = string.Empty;

            // Uses the key stored by EnterLicense before this screen was created.
            bool retVal = CProtection.Instance.ResendPassword(Helper.Instance.ActivationKey, ref pszErrorMsg);
            // The message is shown whether or not the resend succeeded; the window closes only on
            // success.
            MessageBox.Show(pszErrorMsg);
            if (retVal == true)
            {
                parentWnd?.Close();
            }
        }
    }
}
