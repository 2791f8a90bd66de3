using DNAProtectionLibWpf.Properties;

namespace DNAProtectionLibWpf.ViewModel
{
    /// <summary>
    /// DataContext for EnterLicense
    /// </summary>
    internal class EnterLicenseVm
    {
        /// <summary>
        /// Initializes a new instance of the EnterLicenseVm class.
        /// </summary>
        public EnterLicenseVm()
        {
            // Set once; the view reads these only when it binds.
            txtEnterLicenseCode = Resources_en_US.EnterLicenseCode;
            txtNext = Resources_en_US.Next;
        }

        public string txtEnterLicenseCode
        {
            get;
            set;
        }

        public string txtNext
        {
            get;
            set;
        }
    }
}
