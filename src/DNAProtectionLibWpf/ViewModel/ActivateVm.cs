/*
 * Supplies the Activate screen's data context. The constructor copies fixed en-US resource strings
 * for the email and password labels, their tooltips and the button caption into plain settable
 * properties.
 */
using DNAProtectionLibWpf.Properties;

namespace DNAProtectionLibWpf.ViewModel
{
    /// <summary>
    /// DataContext for Activate
    /// </summary>
    internal class ActivateVm
    {
        /// <summary>
        /// Initializes a new instance of the ActivateVm class.
        /// </summary>
        public ActivateVm()
        {
            // Only the en-US resource class is read here, whatever the current UI culture. There
            // is no change notification, so setting these values later will not refresh the bound
            // controls.
            txtEnterEmailId = Resources_en_US.EnterEmailId;
            EmailIdToolTip = Resources_en_US.EmailIdToolTip;
            EnterPassword = Resources_en_US.EnterPassword;
            PasswordToolTip = Resources_en_US.PasswordToolTip;
            txtActivate = Resources_en_US.Activate;
        }

        public string txtEnterEmailId
        {
            get;
            set;
        }

        public string EmailIdToolTip
        {
            get;
            set;
        }

        public string EnterPassword
        {
            get;
            set;
        }

        public string PasswordToolTip
        {
            get;
            set;
        }

        public string txtActivate
        {
            get;
            set;
        }
    }
}
