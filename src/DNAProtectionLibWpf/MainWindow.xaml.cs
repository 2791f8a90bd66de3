using DNAProtectionLib;
using DNAProtectionLibWpf.ViewModel;
using System.Windows;

namespace DNAProtectionLibWpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Screens to show at user level
        /// </summary>
        public enum LicenseScreens
        {
            /// <summary>
            /// EnterLicense is the screen the constructor shows first.
            /// </summary>
            EnterLicense = 0,
            Activate,
            Reactivate,
        };



        /// <summary>
        /// Initializes a new instance of the MainWindow class.
        /// </summary>
        /// <param name="productUniqueKey"> Product unique key</param>
        public MainWindow(string productUniqueKey, ProdIds prodId,string countryCode)
        {
            InitializeComponent();
            this.DataContext = new MainWindowVm();

            // Product details go into Helper before the first screen is created.
            Helper.Instance.ProductId = prodId;
            Helper.Instance.ProductKey = productUniqueKey;
            Helper.Instance.countryCode = countryCode;
            UpdateView(LicenseScreens.EnterLicense);
        }

        /// <summary>
        /// Show screen to user
        /// </summary>
        /// <param name="screen"> Screen which needs to be shown </param>
        public void UpdateView(LicenseScreens screen)
        {
            // Each call builds a new control, so text typed on an earlier screen is discarded. A
            // value outside the enum leaves the current content unchanged.
            if(screen == LicenseScreens.EnterLicense)
            {
                contentControl.Content = new EnterLicense(this);
            }
            else if (screen == LicenseScreens.Activate)
            {
                contentControl.Content = new Activate(this);
            }
            else if (screen == LicenseScreens.Reactivate)
            {
                contentControl.Content = new Reactivate(this);
            }
        }

        /// <summary>
        /// Return software registration status
        /// </summary>
        /// <returns> Registration status </returns>
        public bool IsSoftwareRegistered()
        {
            return CProtection.Instance.IsSoftwareRegistered();
        }
    }
}
