/*
 * Supplies the Reactivate screen's data context. The constructor copies fixed en-US resource
 * strings into plain settable properties once: the email, current and new password labels and the
 * tooltips. It also copies captions for the activate button, the forgot-password option and
 * resend.
 */
using DNAProtectionLibWpf.Properties;

namespace DNAProtectionLibWpf.ViewModel
{
    /// <summary>
    /// DataContext for Reactivate
    /// </summary>
    internal class ReactivateVm
    {
        /// <summary>
        /// Initializes a new instance of the ReactivateVm class.
        /// </summary>
        public ReactivateVm()
        {
            EmailId = Resources_en_US.EnterEmailId;
            // The email tooltip comes from a reactivate-specific resource, unlike the one
            // ActivateVm uses.
            EmailIdToolTip = Resources_en_US.EmailIdToolTipOnReativate;
            CurrentPassword = Resources_en_US.CurrentPassword;
            CurrentPasswordTooltip = Resources_en_US.CurrentPasswordTooltip;
            NewPassword = Resources_en_US.NewPassword;
            // The button caption reuses the same Activate resource as ActivateVm, so changing it
            // affects both screens.
            txtActivate = Resources_en_US.Activate;
            ForgotPassword = Resources_en_US.ForgotPassword;
            txtResend = Resources_en_US.Resend;
        }

        public string EmailId
        {
            get;
            set;
        }

        public string EmailIdToolTip
        {
            get;
            set;
        }

        public string CurrentPassword
        {
            get;
            set;
        }

        public string CurrentPasswordTooltip
        {
            get;
            set;
        }

        public string NewPassword
        {
            get;
            set;
        }

        public string txtActivate
        {
            get;
            set;
        }

        public string ForgotPassword
        {
            get;
            set;
        }

        public string txtResend
        {
            get;
            set;
        }
    }
}
