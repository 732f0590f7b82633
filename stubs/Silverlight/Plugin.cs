// Stand-in for the Silverlight plug-in: its UI thread (a queue of callbacks), starting an
// application or a 1.1 page, clicks, exit, and the element tree as text.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Controls;
using static System.FormattableString;

namespace System.Windows
{
    public static class Plugin
    {
        static readonly BlockingCollection<Action> s_queue = new BlockingCollection<Action>();
        static readonly List<Timer> s_timers = new List<Timer>();
        static readonly Dispatcher s_dispatcher = new Dispatcher();
        static int s_pending;

        class Dispatcher : SynchronizationContext
        {
            public override void Post(SendOrPostCallback callback, object state) => s_queue.Add(() => callback(state));
            public override void OperationStarted() => Interlocked.Increment(ref s_pending);
            public override void OperationCompleted() => Interlocked.Decrement(ref s_pending);
        }

        /// <summary>No download is under way and no callback is waiting.</summary>
        public static bool Idle => s_pending == 0 && s_queue.Count == 0;

        /// <summary>Runs the action on the UI thread; an exception goes to Application.UnhandledException.</summary>
        public static void Invoke(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(s_dispatcher);
            try
            {
                action();
            }
            catch
            {
                if (Application.Current?.OnUnhandledException() != true)
                    throw;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        public static bool DoEvents(Func<bool> until, int milliseconds)
        {
            long end = Environment.TickCount64 + milliseconds;
            while (!until() && s_queue.TryTake(out var action, (int)Math.Max(0, end - Environment.TickCount64)))
                Invoke(action);
            return until();
        }

        public static void Start(Application application) => Invoke(() =>
        {
            application.OnStartup();
            ((FrameworkElement)application.RootVisual).OnLoaded();
        });

        public static FrameworkElement LoadPage(Assembly assembly, string resource)
        {
            FrameworkElement page = null;
            Invoke(() =>
            {
                page = (FrameworkElement)Xaml.Load(Read(assembly, resource), null, null);
                page.OnLoaded();
            });
            return page;
        }

        public static void Click(UIElement element) => Invoke(element.OnClick);

        public static void Exit() => Invoke(() => Application.Current?.OnExit());

        public static string Print(FrameworkElement element)
        {
            var text = new StringBuilder();
            Print(element, "", text);
            return text.ToString();
        }

        static void Print(FrameworkElement element, string indent, StringBuilder text)
        {
            var type = element.GetType();
            text.Append(indent + type.Name + (element.Name == null ? "" : " " + element.Name));
            if ((type.GetProperty("Text") ?? type.GetProperty("Content"))?.GetValue(element) is string content)
                text.Append(" \"" + content + "\"");
            object left = element.GetValue(Canvas.LeftProperty), top = element.GetValue(Canvas.TopProperty);
            if (left != null || top != null)
                text.Append(Invariant($" at {Convert.ToDouble(left):0.#},{Convert.ToDouble(top):0.#}"));
            if (!double.IsNaN(element.Width))
                text.Append(Invariant($" size {element.Width:0.#}x{element.Height:0.#}"));
            text.AppendLine();
            foreach (var visual in element.Visuals)
                Print(visual, indent + "  ", text);
        }

        internal static string Read(Assembly assembly, string resource) => new StreamReader(assembly.GetManifestResourceStream(resource)).ReadToEnd();

        internal static Timer StartTimer(TimeSpan interval, Action tick)
        {
            var timer = new Timer(_ => s_queue.Add(tick), null, interval, interval);
            s_timers.Add(timer);
            return timer;
        }

        internal static void StopTimer(Timer timer)
        {
            s_timers.Remove(timer);
            timer?.Dispose();
        }
    }
}
