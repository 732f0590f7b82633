/*
 * Lets page controls change one chart at run time: after the loaded handler binds chart1, the
 * toggle handler flips its 3D view and the gallery handlers switch it between bar, area and line
 * types.
 */
namespace DravoTec.Silverlight.Samples {
    using DravoTec.Silverlight.Client;
    using System.Windows;
    using System.Windows.Controls;

    public class SimpleChartPage : Canvas {
        private Chart chart1;
        private TextBlock Title;
        private TextBlock Content;

        public void Page_Loaded(object o, System.EventArgs e) {
            // Required to initialize variables
            InitializeComponent();
        }

        /// <summary>
        /// Each call inverts the current setting, so two clicks restore the original view.
        /// </summary>
        void OnToggle3D(object sender, System.EventArgs e) {
            chart1.View3D.Enabled = !chart1.View3D.Enabled;
        }

        void OnGalleryBar(object sender, System.EventArgs e) {
            chart1.Gallery = Gallery.Bar;
        }

        void OnGalleryArea(object sender, System.EventArgs e) {
            chart1.Gallery = Gallery.Area;
        }

        void OnGalleryLines(object sender, System.EventArgs e) {
            chart1.Gallery = Gallery.Lines;
        }

        private void InitializeComponent() {
            chart1 = FindName("chart1") as Chart;
            Title = FindName("Title") as TextBlock;
            Content = FindName("Content") as TextBlock;
        }
    }
}
