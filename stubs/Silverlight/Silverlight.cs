// Stand-in for the Silverlight runtime: the System.Windows types that the chart, the samples and
// their XAML use. Nothing is painted.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public class DependencyProperty { }

    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> m_values = new Dictionary<DependencyProperty, object>();
        public void SetValue(DependencyProperty property, object value) => m_values[property] = value;
        /// <summary>
        /// An unset property gives null in this stub, unlike Silverlight, where GetValue gives the
        /// property's default value, such as 0 for Canvas.Left.
        /// </summary>
        public object GetValue(DependencyProperty property) => m_values.TryGetValue(property, out var value) ? value : null;
    }

    public class RoutedEventArgs : EventArgs { }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public struct Point
    {
        public double X, Y;
        public Point(double x, double y) { X = x; Y = y; }
    }

    public class UIElement : DependencyObject
    {
        public double Opacity { get; set; } = 1;
        public event MouseButtonEventHandler MouseLeftButtonUp;
        internal virtual void OnClick() => MouseLeftButtonUp?.Invoke(this, new MouseButtonEventArgs());
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public Thickness Margin { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Loaded is a plain EventHandler here, unlike Silverlight, where it is a
        /// RoutedEventHandler.
        /// </summary>
        public event EventHandler Loaded;
        public event RoutedEventHandler Unloaded;
        internal virtual IEnumerable<FrameworkElement> Visuals => Enumerable.Empty<FrameworkElement>();
        public object FindName(string name) => Name == name ? this : Visuals.Select(v => v.FindName(name)).FirstOrDefault(f => f != null);

        internal void OnLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
            foreach (var visual in Visuals.ToList())
                visual.OnLoaded();
        }

        internal void OnUnloaded()
        {
            Unloaded?.Invoke(this, new RoutedEventArgs());
            Visuals.ToList().ForEach(visual => visual.OnUnloaded());
        }
    }

    public class Application
    {
        public Application() => Current = this;
        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public static void LoadComponent(object component, string resource) => Xaml.Load(Plugin.Read(component.GetType().Assembly, resource), component, component);
        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());
        internal void OnExit() => Exit?.Invoke(this, EventArgs.Empty);

        internal bool OnUnhandledException()
        {
            var args = new ApplicationUnhandledExceptionEventArgs();
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }
}

namespace System.Windows.Controls
{
    public class UIElementCollection : List<UIElement>
    {
        public new void Clear()
        {
            this.OfType<FrameworkElement>().ToList().ForEach(element => element.OnUnloaded());
            base.Clear();
        }
    }

    public class Panel : FrameworkElement
    {
        public UIElementCollection Children { get; } = new UIElementCollection();
        internal override IEnumerable<FrameworkElement> Visuals => Children.OfType<FrameworkElement>();
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty(), TopProperty = new DependencyProperty();
    }

    public class Grid : Panel { }

    public class Control : FrameworkElement
    {
        FrameworkElement m_root;
        protected FrameworkElement InitializeFromXaml(string xaml) => m_root = (FrameworkElement)Xaml.Load(xaml, null, this);
        internal override IEnumerable<FrameworkElement> Visuals => m_root == null ? base.Visuals : new[] { m_root };
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
        internal override IEnumerable<FrameworkElement> Visuals => Content is FrameworkElement content ? new[] { content } : base.Visuals;
    }

    public class Button : Control
    {
        public object Content { get; set; }
        public event RoutedEventHandler Click;
        internal override void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement { }
    public class Ellipse : Shape { }
    public class Path : Shape { }
    public class Rectangle : Shape { }

    public class Line : Shape
    {
        /// <summary>
        /// These are plain fields here, unlike Silverlight, where X1 to Y2 are dependency
        /// properties.
        /// </summary>
        public double X1, Y1, X2, Y2;
    }

    public class Polygon : Shape
    {
        public PointCollection Points { get; set; } = new PointCollection();
    }
}

namespace System.Windows.Media
{
    public class PointCollection : List<Point> { }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs { }
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;
        System.Threading.Timer m_timer;

        public void Start()
        {
            Stop();
            m_timer = Plugin.StartTimer(Interval, () => Tick?.Invoke(this, EventArgs.Empty));
        }

        public void Stop() => Plugin.StopTimer(m_timer);
    }
}

namespace System.Windows.Browser
{
    public class HtmlTimer : Threading.DispatcherTimer
    {
        public new int Interval { get => (int)base.Interval.TotalMilliseconds; set => base.Interval = TimeSpan.FromMilliseconds(value); }
        public bool Enabled { get; set; }
    }

    public class HtmlDocument
    {
        /// <summary>
        /// DocumentUri can be set here, unlike Silverlight, where it is read-only. The host and the
        /// tests set it to choose where relative sources resolve.
        /// </summary>
        public Uri DocumentUri { get; set; }
    }

    public static class HtmlPage
    {
        public static HtmlDocument Document { get; } = new HtmlDocument();
    }
}

namespace System.Windows.Ink { class Placeholder { } }
namespace System.Windows.Media.Animation { class Placeholder { } }
