using System.Windows;
using DocumentOprations.Common;

namespace Document_Viewer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Registers the tool before StartupUri opens the main window, whose title reads it.
        /// </summary>
        public App()
        {
            ApplicationConfig.GetObject.SetToolObject(new DocumentViewerTool());
        }
    }
}
