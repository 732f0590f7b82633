/*
 * Builds a control whose visual tree comes from XAML stored as an embedded resource in the same
 * assembly.
 */
namespace Samples {
    using System.Windows.Controls;
    using System.IO;
    
    public class Adorner : Control {
        public Adorner() {
            // The resource name must match the embedded file's full name; a missing resource gives
            // a null stream, and the reader constructor throws.
            Stream textStream = GetType().Assembly.GetManifestResourceStream("Samples.Adorner.xaml");
            string xaml;
            using (StreamReader reader = new StreamReader (textStream))
                xaml = reader.ReadToEnd();
            base.InitializeFromXaml(xaml);
        }
    }
}
