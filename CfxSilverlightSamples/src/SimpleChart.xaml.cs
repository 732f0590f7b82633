/*
 * Lets the user restyle one chart, toggling 3D and switching between bar, area and line galleries.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using DravoTec.Silverlight.Client;

namespace CfxSilverlightSamples
{
    public partial class SimpleChart : UserControl
    {
        public SimpleChart()
        {
            InitializeComponent();
        }

        private void toggle3D_Click(object sender, RoutedEventArgs e)
        {            
            // Each click flips the current state, so two clicks restore the original view.
            chart1.View3D.Enabled = !chart1.View3D.Enabled;            
        }

        private void barChart_Click(object sender, RoutedEventArgs e)
        {
            // Changing the gallery leaves the 3D setting as it is.
            chart1.Gallery = Gallery.Bar;
        }

        private void areaChart_Click(object sender, RoutedEventArgs e)
        {
            chart1.Gallery = Gallery.Area;
        }

        private void lineChart_Click(object sender, RoutedEventArgs e)
        {
            chart1.Gallery = Gallery.Lines;
        }
    }
}
