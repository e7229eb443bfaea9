/*
 * Shows an upgrade offer for a given ToolVersion. The subtitle comes from the current tool object,
 * and the rest binds to an UpgradePopupViewModel, which ends the dialog through a CloseAction
 * callback carrying its result. A Buy Now click opens the tool's purchase link with the shell. A
 * missing tool, a blank link or a launch failure is reported in a message box instead of being
 * thrown.
 */
using LicenseApi;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DocumentOprations;
using DocumentOprations.Common;

namespace Document_Viewer.Views
{
    public partial class UpgradePopup : Window
    {
        public UpgradePopup(ToolVersion toolVersion)
        {
            InitializeComponent();

            ApplicationConfig.ITool? iTool = ApplicationConfig.GetObject.GetToolObject();
            subtitle.Text = iTool.GetUpgradSubTitile();
            var vm = new DocumentOprations.ViewModels.UpgradePopupViewModel(toolVersion);
            // The view model closes the window through this delegate rather than holding the
            // window itself. Setting DialogResult first makes the caller's ShowDialog return that
            // value, which requires the popup to be shown modally.
            vm.CloseAction = (result) => {
                DialogResult = result;
                Close();
            };
            DataContext = vm;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false.
            Close();
        }

        private void BuyNow_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ApplicationConfig.ITool? iTool = ApplicationConfig.GetObject.GetToolObject();

                if (iTool == null)
                {
                    MessageBox.Show("Tool information could not be loaded.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                string? buyLink = iTool.GetBuyLink();

                // A null, empty or whitespace-only link stops here with a warning before any
                // process is started.
                if (string.IsNullOrWhiteSpace(buyLink))
                {
                    MessageBox.Show("Purchase link is not available.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // UseShellExecute lets the shell choose the handler for the link, such as the
                // default browser for a web address. Without it, Process.Start would try to run
                // the link as an executable file.
                Process.Start(new ProcessStartInfo
                {
                    FileName = buyLink,
                    UseShellExecute = true
                });
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // A Win32Exception here means the shell could not find or start a handler for the
                // link.
                MessageBox.Show(
                    "Unable to open the purchase link.\n\n" + ex.Message,
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "An unexpected error occurred.\n\n" + ex.Message,
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
    }
}
