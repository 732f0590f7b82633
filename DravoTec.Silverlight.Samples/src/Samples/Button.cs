/*
 * Defines a control drawn from embedded XAML with a text label and a border rectangle; the
 * constructor loads the XAML and keeps its root, property setters update the label inside it, and
 * the Loaded handler sizes the border to the control.
 */
namespace Samples {
    using System.Windows.Controls;
    using System.Windows;
    using System.IO;
    using System.Windows.Shapes;

    public class Button : Control {
        string _text;
        /// <summary>
        /// Root element returned by InitializeFromXaml; every setter and the Loaded handler look up
        /// named parts through it.
        /// </summary>
        FrameworkElement _fe;
        double _top;
        double _left;
        
        public string Text {
            get {
                return _text;
            }
            set {
                _text = value;
                TextBlock text = (TextBlock)_fe.FindName("ButtonText");
                text.Text = value;
            }
        }

        public double Top {
            get {
                return _top;
            }
            set {
                _top = value;
                TextBlock text = (TextBlock)_fe.FindName("ButtonText");
                // Positions the label relative to its parent canvas, not the control itself.
                text.SetValue(Canvas.TopProperty, _top);
            }
        }

        public double Left {
            get {
                return _left;
            }
            set {
                _left = value;
                TextBlock text = (TextBlock)_fe.FindName("ButtonText");
                text.SetValue(Canvas.LeftProperty, _left);
            }
        }

        public Button() {
            Loaded += new System.EventHandler (OnButtonLoaded);
            
            Width = 130;
            Height = 40;

            // These defaults are what the getters return until a setter runs; the label itself is
            // not touched here.
            _top = 7;
            _left = 15;
            _text = "Button Text";

            Stream textStream = GetType().Assembly.GetManifestResourceStream("Samples.Button.xaml");
            string xaml = new StreamReader (textStream).ReadToEnd();
            _fe = base.InitializeFromXaml(xaml);
        }

        void OnButtonLoaded(object sender, System.EventArgs e) {
            Rectangle rect = (Rectangle)_fe.FindName("ButtonBorder");
            // Runs on load, so the border takes the control's size at that moment, 130 by 40
            // unless it was changed beforehand.
            rect.Width = Width;
            rect.Height = Height;
        }
    }
}
