/*
 * Links a master chart to a details chart: clicking a master point points the details chart at a
 * server page for that month.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using DravoTec.Silverlight.Client;

namespace CfxSilverlightSamples
{
    public partial class DrilldownChart : UserControl
    {
        public DrilldownChart()
        {
            InitializeComponent();
        }

        private void master_Click(object sender, HitTestEventArgs e)
        {            
            // The clicked point index plus one, so point 0 requests Month=1.
            details.Source = "/CfxSilverlightSamples_Web/Details.aspx?Month=" + (e.Point + 1).ToString();
        }        
    }
}
