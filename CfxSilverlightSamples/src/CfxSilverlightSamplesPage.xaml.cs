/*
 * Shows one chart sample at a time inside chartCanvas. Each button handler builds a fresh sample
 * control, empties the canvas and adds the new control, so earlier samples never stack. The simple
 * chart is shown first when the canvas loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace CfxSilverlightSamples
{
    public partial class CfxSilverlightSamplesPage : UserControl
    {
        public CfxSilverlightSamplesPage()
        {
            InitializeComponent();            
        }
        
        private void simpleChart_Click(object sender, RoutedEventArgs e)
        {
            SimpleChart chart = new SimpleChart();
            // Removing the old sample raises its Unloaded event, which for RealTime stops its
            // timer.
            chartCanvas.Children.Clear();
            chartCanvas.Children.Add(chart);
        }

        private void realTimeChart_Click(object sender, RoutedEventArgs e)
        {
            RealTime chart = new RealTime();
            chartCanvas.Children.Clear();
            chartCanvas.Children.Add(chart);
        }

        private void drilldownChart_Click(object sender, RoutedEventArgs e)
        {
            DrilldownChart chart = new DrilldownChart();
            chartCanvas.Children.Clear();
            chartCanvas.Children.Add(chart);
        }

        private void chartCanvas_Loaded(object sender, RoutedEventArgs e)
        {
            // This is the default view shown before any button is pressed.
            SimpleChart chart = new SimpleChart();
            chartCanvas.Children.Clear();
            chartCanvas.Children.Add(chart);
        }        
    }
}
