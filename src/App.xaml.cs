/*
 * Opens a MainWindow over a new IntfWrapper at application startup.
 */
using System.Windows;
using TeldavelMstIntfWrapper;

namespace SolmeLin
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new MainWindow(new IntfWrapper()).Show();
        }
    }
}
