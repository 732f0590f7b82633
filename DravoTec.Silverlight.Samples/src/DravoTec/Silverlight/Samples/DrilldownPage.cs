/*
 * Hosts a master and a details chart found in the page markup; a drilldown hit event reloads the
 * details chart from a server page that is given a month number.
 */
namespace DravoTec.Silverlight.Samples {
    using DravoTec.Silverlight.Client;
    using System.Windows;
    using System.Windows.Controls;

    public class DrilldownPage : Canvas {
        private Chart Master;
        private Chart Details;
        private TextBlock Title;
        private TextBlock Content;

        public void Page_Loaded(object o, System.EventArgs e) {
            InitializeComponent();
        }

        void OnDrilldown (object sender, HitTestEventArgs e) {
            // The hit's Point is offset by one, so Point 0 requests Month=1.
            Details.Source = "http://localhost/DravoTecSilverlight/Server/Details.aspx?Month=" + (e.Point + 1);
        }

        private void InitializeComponent() {
            Master = FindName("Master") as Chart;
            Details = FindName("Details") as Chart;
            Title = FindName("Title") as TextBlock;
            Content = FindName("Content") as TextBlock;
        }
    }
}
