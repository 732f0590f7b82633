using System;
using System.Diagnostics;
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
        Assert.True(Plugin.DoEvents(() => chart.Children.Count == 40, 10000));
        var first = (Rectangle)chart.Children[0];
        var watch = Stopwatch.StartNew();
        Assert.True(Plugin.DoEvents(() => chart.Children[0] != first, 5000));
        Assert.InRange(watch.ElapsedMilliseconds, 300, 3000);
        Assert.NotEqual(first.Height, ((Rectangle)chart.Children[0]).Height);
    }
}
