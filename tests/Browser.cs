using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Shapes;
using DravoTec.Silverlight.Client;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Browser
{
    static Browser() => Site.Start();

    public static void Open() => HtmlPage.Document.DocumentUri = new Uri("http://localhost/CfxSilverlightSamples_Web/");

    public static void Settle() => Assert.True(Plugin.DoEvents(() => Plugin.Idle, 10000));

    public static T Find<T>(FrameworkElement root, string name) => Assert.IsAssignableFrom<T>(root.FindName(name));

    /// <summary>Clicks the 3D, area, lines and bar buttons.</summary>
    public static void ClickGalleries(FrameworkElement page, Chart chart, params string[] buttons)
    {
        // The first button must switch 3D on, so the chart is expected to start flat.
        Plugin.Click(Find<UIElement>(page, buttons[0]));
        Assert.True(chart.View3D.Enabled);
        var shapes = new[] { typeof(Polygon), typeof(Line), typeof(Rectangle) };
        for (int i = 0; i < 3; i++)
        {
            Plugin.Click(Find<UIElement>(page, buttons[i + 1]));
            Assert.All(chart.Children, shape => Assert.IsType(shapes[i], shape));
        }
    }

    public static void AssertReloadsEverySecond(Chart chart)
    {
        var loads = new List<UIElement>();
        Plugin.DoEvents(() =>
        {
            // A new entry is recorded whenever the first child is a different object, that is once
            // per redraw.
            if (chart.Children.Count > 0 && (loads.Count == 0 || loads[^1] != chart.Children[0]))
                loads.Add(chart.Children[0]);
            return false;
        }, 3500);
        // At one reload a second, 3.5 seconds gives about three; the range leaves room for timing.
        Assert.InRange(loads.Count, 2, 5);
        // RealTime.aspx computes its values from the time of day, so two loads give different
        // heights.
        Assert.NotEqual(((Rectangle)loads[0]).Height, ((Rectangle)loads[^1]).Height);
    }
}
