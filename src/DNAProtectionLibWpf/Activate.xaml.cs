using System.Windows;
using System.Windows.Controls;
using DNAProtectionLibWpf.ViewModel;
using DNAProtectionLib;

namespace DNAProtectionLibWpf
{
    /// <summary>
    /// Interaction logic for Activate.xaml
    /// </summary>
    public partial class Activate : UserControl
    {
        /// <summary>
        /// Hold reference of Main Window
        /// </summary>
        private MainWindow parentWnd { get; set; }

        /// <summary>
        /// Initializes a new instance of the Activate class.
        /// </summary>
        /// <param name="parent"> Reference of Main Window </param>
        public Activate(MainWindow parent)
        {
            parentWnd = parent;
            InitializeComponent();
            this.DataContext = new ActivateVm();
        }

        /// <summary>
        /// Activate button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnActivate_Click(object sender, RoutedEventArgs e)
        {
            // The window closes only when registration returns true; on false the user stays on
            // this screen.
            if(Helper.Instance.RegisterSoftware(false, txtEmailId.Text, txtPassword.Text, string.Empty))
            {
                parentWnd?.Close();
            }
        }
    }
}
