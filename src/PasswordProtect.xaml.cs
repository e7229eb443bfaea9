/*
 * A modal prompt that shows a file name and collects a password. The caller reads Password after
 * ShowDialog returns true, because OK copies the box's text into it and Cancel leaves it empty.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DocumentOprations;
using DocumentOprations.Common;
using Microsoft.CSharp;
using Microsoft.Win32;

namespace Document_Viewer.Views
{
    /// <summary>
    /// Interaction logic for PasswordProtect.xaml
    /// </summary>
    public partial class PasswordProtect : Window
    {
        public string Password { get; private set; } = string.Empty;

        public PasswordProtect(string fileName)
        {
            InitializeComponent();
            // The owner is the application's main window, so this dialog stays above that window
            // and closes with it.
            this.Owner = Application.Current.MainWindow;

            FileNameText.Text = fileName;
        }

        #region Functions
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            Password = PstPasswordBox.Password;
            // Setting DialogResult is only allowed on a window opened with ShowDialog, so OK needs
            // this dialog to be shown modally.
            DialogResult = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        #endregion
    }
}
