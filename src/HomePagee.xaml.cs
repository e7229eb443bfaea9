/*
 * Home page control with two buttons: Open lets the reader pick an .xps or .oxps file and has the
 * main window show it in a new ViewerPage, and Upgrade shows the upgrade popup for the Demo
 * edition as a modal dialog.
 */
using System.Windows;
using System.Windows.Controls;
using LicenseApi;
using Microsoft.Win32;

namespace Document_Viewer.Views
{
    /// <summary>
    /// Interaction logic for HomePagee.xaml
    /// </summary>
    public partial class HomePagee : UserControl
    {
        public HomePagee()
        {
            InitializeComponent();
        }

        #region Functions
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XPS documents (*.xps;*.oxps)|*.xps;*.oxps";
            if (dialog.ShowDialog() == true)
            {
                ((ProgramMainWindow)Application.Current.MainWindow).OpenPage(new ViewerPage(dialog.FileName));
            }
        }

        private void Upgrade_Click(object sender, RoutedEventArgs e)
        {
            UpgradePopup popup = new UpgradePopup(ToolVersion.Demo);
            // Setting Owner keeps the dialog above the main window.
            popup.Owner = Application.Current.MainWindow;
            popup.ShowDialog();
        }
        #endregion
    }
}
