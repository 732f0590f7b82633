/*
 * Starts the samples application. The constructor subscribes to the startup, exit and
 * unhandled-exception events before loading the XAML, and startup then makes the samples page the
 * root visual that fills the plug-in.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace CfxSilverlightSamples
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;            
            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Creating the page here, rather than in the constructor, means the application object
            // is fully initialized before any sample chart control is built.
            this.RootVisual = new CfxSilverlightSamplesPage();                        
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            
        }
    }
}
