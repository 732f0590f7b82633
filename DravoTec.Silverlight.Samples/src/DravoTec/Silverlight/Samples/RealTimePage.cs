/*
 * Polls a server for fresh chart data: once the page loads, a browser timer fires every second,
 * and each tick points the chart at a new server URL.
 */
namespace DravoTec.Silverlight.Samples {
    using DravoTec.Silverlight.Client;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Browser;

    public class RealTimePage : Canvas {
        private Chart Chart;
        private TextBlock Title;
        private TextBlock Content;

        public void Page_Loaded(object o, System.EventArgs e) {
            // Required to initialize variables
            InitializeComponent();

            // Update the chart every second
            HtmlTimer timer = new HtmlTimer();
            // Interval is in milliseconds, so 1000 gives one tick per second.
            timer.Interval = 1000;
            timer.Tick += new System.EventHandler(timer_Tick);
            timer.Enabled = true;
            timer.Start();
        }

        private void timer_Tick(object sender, System.EventArgs e) {
            // Appending the current time gives the query a new value on each tick, so the Source
            // string changes every time.
            Chart.Source = "http://localhost/DravoTecSilverlight/Server/RealTime.aspx?Now=" + System.DateTime.Now;
        }

        private void InitializeComponent() {
            Chart = FindName("Chart") as Chart;
            Title = FindName("Title") as TextBlock;
            Content = FindName("Content") as TextBlock;
        }
    }
}
