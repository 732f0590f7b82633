using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using DravoTec.Silverlight.Client;
using DravoTec.Silverlight.Samples;
using Xunit;

public class PagesTests
{
    public PagesTests() => Browser.Open();

    static FrameworkElement Load(string page)
    {
        var root = Plugin.LoadPage(typeof(SimpleChartPage).Assembly, page + ".xaml");
        Browser.Settle();
        return root;
    }

    [Fact]
    public void SimpleChartPageButtonsChangeThe3DStateAndGallery()
    {
        var page = Load("SimpleChartPage");
        Browser.ClickGalleries(page, Browser.Find<Chart>(page, "chart1"), "Toggle3D", "GalleryArea", "GalleryLines", "GalleryBar");
    }

    [Fact]
    public void RealTimePageReloadsItsChartEverySecond()
    {
        Browser.AssertReloadsEverySecond(Browser.Find<Chart>(Load("RealTimePage"), "Chart"));
    }

    [Fact]
    public void DrilldownPageLoadsTheDetailsOfTheClickedMonth()
    {
        var page = Load("DrilldownPage");
        // Index 2 is the third bar of the master chart's first series, and the details are
        // expected for month 3.
        Plugin.Click(Browser.Find<Chart>(page, "Master").Children[2]);
        Browser.Settle();
        Assert.Equal(DateTime.DaysInMonth(DateTime.Today.Year, 3), Browser.Find<Chart>(page, "Details").Data.Points);
    }

    [Fact]
    public void MultipleChartsPageDrawsEachOfItsCharts()
    {
        var page = Load("MultipleChartsPage");
        foreach (var name in new[] { "MainChart", "ClientChart2", "ClientChart3", "SecondaryChart" })
            Assert.NotEmpty(Browser.Find<Chart>(page, name).Children);
    }

    [Fact]
    public void ButtonTakesItsTextAndPlaceAndSizesItsBorderWhenLoaded()
    {
        var button = Browser.Find<Samples.Button>(Load("SimpleChartPage"), "GalleryArea");
        var text = Browser.Find<TextBlock>(button, "ButtonText");
        // The text block is expected to follow Top and Left to the same Canvas coordinates.
        button.Top = 9;
        button.Left = 20;
        Assert.Equal(("Area", 9.0, 20.0), (text.Text, (double)text.GetValue(Canvas.TopProperty), (double)text.GetValue(Canvas.LeftProperty)));
        var border = Browser.Find<Rectangle>(button, "ButtonBorder");
        Assert.Equal((130.0, 40.0), (border.Width, border.Height));
        // Adorner is only checked to construct.
        Assert.NotNull(new Samples.Adorner());
    }
}
