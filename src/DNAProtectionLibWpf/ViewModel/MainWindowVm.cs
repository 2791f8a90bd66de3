using DNAProtectionLibWpf.Properties;

namespace DNAProtectionLibWpf.ViewModel
{
    /// <summary>
    /// DataContext for MainWindow
    /// </summary>
    internal class MainWindowVm
    {
        /// <summary>
        /// Initializes a new instance of the MainWindowVm class.
        /// </summary>
        public MainWindowVm()
        {
            // Set once; Title is bound by MainWindow.xaml.
            Title = Resources_en_US.MainWndTitle;
        }

        public string Title
        {
            get;
            set;
        }
    }
}
