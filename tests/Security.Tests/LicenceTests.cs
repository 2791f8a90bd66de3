/*
 * Runs the licence steps through the shared CProtection and Helper instances and checks DNA.dll's
 * answers: the product is unregistered, the code needs no reactivation, and activation,
 * reactivation and resend are all refused. The constructor runs before each test and sets the keys
 * that these calls read from Helper.Instance.
 */
using DNAProtectionLib;
using DNAProtectionLibWpf.Properties;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Tests of the licence steps as the screens call them, against the DNA.dll stand-in.
    /// </summary>
    public class LicenceTests
    {
        /// <summary>
        /// Sets the keys as MainWindow and EnterLicense do.
        /// </summary>
        public LicenceTests()
        {
            Helper.Instance.ProductKey = "PRODUCT-KEY";
            Helper.Instance.ActivationKey = "ACTIVATION-CODE";
        }

        [Fact]
        public void LicenceKeyStepFindsSoftwareUnregisteredAndKeyNotAReactivation()
        {
            // Initialize loads DNA.dll by asking for the text of ERROR_NONE, and returns false
            // only on DllNotFoundException.
            Assert.True(CProtection.Instance.Initialize());
            Assert.False(CProtection.Instance.IsSoftwareRegistered());
            Assert.False(CProtection.Instance.IsReactivateSoftware(Helper.Instance.ActivationKey));
        }

        [Fact]
        public void ActivationIsRefused()
        {
            // With reactivate false the email goes to DNA_Activate, and newPassword is not used.
            Assert.False(Helper.Instance.RegisterSoftware(false, "user@example.com", "secret", string.Empty));
        }

        [Fact]
        public void ReactivationIsRefused()
        {
            // With reactivate true newPassword goes to DNA_Reactivate, and the email is not used.
            Assert.False(Helper.Instance.RegisterSoftware(true, "user@example.com", "secret", "newsecret"));
        }

        [Fact]
        public void ResendIsRefusedWithTheClientsMessage()
        {
            string pszErrorMsg = string.Empty;

            Assert.False(CProtection.Instance.ResendPassword(Helper.Instance.ActivationKey, ref pszErrorMsg));
            // ResendPassword sets pszErrorMsg from DNA_Error for the result code, even when it
            // returns false.
            Assert.Equal("Invalid activation code.", pszErrorMsg);
        }

        [Fact]
        public void WindowLabelsComeFromTheResource()
        {
            Assert.Equal("DNA Software Protection", Resources_en_US.MainWndTitle);
            Assert.Equal("Enter Licence Code", Resources_en_US.EnterLicenseCode);
        }
    }
}
