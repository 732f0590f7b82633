/*
 * Reloads a chart from a server page on a one-second timer that runs only while the control is in
 * the visual tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace CfxSilverlightSamples
{
    public partial class RealTime : UserControl
    {
        public RealTime()
        {
            InitializeComponent();

            DispatcherTimer timer1 = new DispatcherTimer();
            // Reload the chart every second while the sample is shown.
            timer1.Interval = new TimeSpan(0, 0, 1);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();
            // Restarts the timer when the control is added to the tree again after Unloaded has
            // stopped it.
            Loaded += delegate { timer1.Start(); };
            Unloaded += delegate { timer1.Stop(); };
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Appending the current time gives each tick a different address.
            chart1.Source = "/CfxSilverlightSamples_Web/RealTime.aspx?Now=" + DateTime.Now;
        }
    }
}
