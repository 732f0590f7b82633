using System;
using System.Windows;
using System.Windows.Controls;
using CfxSilverlightSamples;
using DravoTec.Silverlight.Client;
using Xunit;

public class SamplesTests
{
    readonly CfxSilverlightSamplesPage page;

    public SamplesTests()
    {
        Browser.Open();
        Plugin.Start(new App());
        Browser.Settle();
        page = Assert.IsType<CfxSilverlightSamplesPage>(Application.Current.RootVisual);
    }

    [Fact]
    public void StartShowsTheSimpleChartWithTheTwelveMonthsOfSales()
    {
        var sample = Assert.IsType<SimpleChart>(Assert.Single(Browser.Find<Canvas>(page, "chartCanvas").Children));
        var chart = Browser.Find<Chart>(sample, "chart1");
        Assert.Equal(12, chart.Data.Points);
        // Sales.aspx sends 2 series of 12 months, so 24 shapes.
        Assert.Equal(24, chart.Children.Count);
    }

    [Fact]
    public void EachMenuButtonLeavesExactlyOneNewSample()
    {
        var canvas = Browser.Find<Canvas>(page, "chartCanvas");
        // Each type differs from the one before, so every click replaces the sample, ending on the
        // simple chart again.
        foreach (var (button, type) in new[] { ("realTimeChart", typeof(RealTime)), ("drilldownChart", typeof(DrilldownChart)), ("simpleChart", typeof(SimpleChart)) })
        {
            var old = canvas.Children[0];
            Plugin.Click(Browser.Find<UIElement>(page, button));
            Assert.IsType(type, Assert.Single(canvas.Children));
            Assert.NotSame(old, canvas.Children[0]);
        }
    }

    [Fact]
    public void SimpleChartButtonsChangeThe3DStateAndGallery()
    {
        Browser.ClickGalleries(page, Browser.Find<Chart>(page, "chart1"), "toggle3D", "areaChart", "lineChart", "barChart");
    }

    [Fact]
    public void RealTimeReloadsItsChartEverySecondUntilAnotherSampleIsShown()
    {
        Plugin.Click(Browser.Find<UIElement>(page, "realTimeChart"));
        var chart = Browser.Find<Chart>(page, "chart1");
        // chart1 here is the real-time sample's chart, kept after the switch.
        Browser.AssertReloadsEverySecond(chart);
        Plugin.Click(Browser.Find<UIElement>(page, "simpleChart"));
        Browser.Settle();
        var shown = chart.Children[0];
        // Over 1.5 seconds the hidden chart must not redraw, which shows its timer was stopped.
        Plugin.DoEvents(() => false, 1500);
        Assert.Same(shown, chart.Children[0]);
    }

    [Fact]
    public void ClickingAMonthLoadsItsDetailsAndAMonthOutsideTheYearIsRefused()
    {
        Plugin.Click(Browser.Find<UIElement>(page, "drilldownChart"));
        Browser.Settle();
        var details = Browser.Find<Chart>(page, "details");
        Plugin.Click(Browser.Find<Chart>(page, "master").Children[2]);
        Browser.Settle();
        Assert.Equal(DateTime.DaysInMonth(DateTime.Today.Year, 3), details.Data.Points);
        var data = details.Data;
        // The site answers months outside 1 to 12 with an error status, so the download fails and
        // Data stays the same object.
        Plugin.Invoke(() => details.Source = "/CfxSilverlightSamples_Web/Details.aspx?Month=13");
        Browser.Settle();
        Assert.Same(data, details.Data);
    }
}
