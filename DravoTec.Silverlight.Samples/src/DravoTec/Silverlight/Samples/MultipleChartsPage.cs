/*
 * Binds four charts and two text blocks declared in the page markup to fields when the page loads,
 * and adds no behaviour of its own.
 */
namespace DravoTec.Silverlight.Samples {
    using DravoTec.Silverlight.Client;
    using System.Windows;
    using System.Windows.Controls;

    public class MultipleChartsPage : Canvas {
        private Chart MainChart;
        private Chart ClientChart2;
        private Chart ClientChart3;
        private Chart SecondaryChart;
        private TextBlock Title;
        private TextBlock Content;

        public void Page_Loaded(object o, System.EventArgs e) {
            // Required to initialize variables
            InitializeComponent();
        }

        /// <summary>
        /// FindName with as leaves a field null when the name is missing or the element is not of
        /// that type.
        /// </summary>
        private void InitializeComponent() {
            MainChart = FindName("MainChart") as Chart;
            ClientChart2 = FindName("ClientChart2") as Chart;
            ClientChart3 = FindName("ClientChart3") as Chart;
            SecondaryChart = FindName("SecondaryChart") as Chart;
            Title = FindName("Title") as TextBlock;
            Content = FindName("Content") as TextBlock;
        }
    }
}
