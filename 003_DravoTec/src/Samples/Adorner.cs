namespace Samples {
    using System.Windows.Controls;
    using System.IO;
    
    public class Adorner : Control {
        public Adorner() {
            // The resource name must match the embedded markup's manifest name.
            Stream textStream = GetType().Assembly.GetManifestResourceStream("Samples.Adorner.xaml");
            string xaml = new StreamReader (textStream).ReadToEnd();
            base.InitializeFromXaml(xaml);
        }
    }
}
