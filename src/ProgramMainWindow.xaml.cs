/*
 * Hosts the application's single content area. On startup it sets the title to the tool's name and
 * shows a home page created once and kept in a shared holder. OpenPage swaps whichever UserControl
 * fills the area, and closing the window asks for confirmation first.
 */
using System.ComponentModel;
using System.Runtime.Versioning;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using DocumentOprations;
using DocumentOprations.Common;

namespace Document_Viewer.Views
{
    /// <summary>
    /// Interaction logic for ProgramMainWindow.xaml
    /// </summary>
    public partial class ProgramMainWindow : Window
    {
        string toolName;
        public ProgramMainWindow()
        {
            InitializeComponent();
            this.Title = ApplicationConfig.GetObject.GetToolObject().GetToolName();
            // A new home view is made only when the holder is empty, so an existing instance, with
            // whatever state it holds, is shown again rather than replaced.
            if (GetHomeObject.HomeViewObject == null)
            {
                GetHomeObject.HomeViewObject = new HomePagee();
            }
            OpenPage(GetHomeObject.HomeViewObject);
        }
        public void OpenPage(UserControl page)
        {
            // Replacing Content removes the previous page from the visual tree. That page object
            // stays alive only if something else still references it, as the holder does for the
            // home page.
            MainContent.Content = page;
        }

        private void ProgramMainWindow_Closing(object sender, CancelEventArgs e)
        {
            // Closing is raised before the window goes away, so setting e.Cancel below keeps it
            // open. The prompt uses the tool name as its caption.
            var result = MessageBox.Show("Are you sure you want to close the application?",
                ApplicationConfig.GetObject.GetToolObject().GetToolName(),
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (result == MessageBoxResult.No)
            {
                e.Cancel = true; // Prevent the window from closing
            }
        }
    }
}
