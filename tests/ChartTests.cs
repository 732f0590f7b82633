/*
 * Tests Chart against data files written to the temp folder. The page URI points at that folder,
 * so Source's relative file names resolve there. xUnit creates a new instance for each test, so
 * each test gets a fresh 300x200 chart.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Shapes;
using DravoTec.Silverlight.Client;
using Xunit;

public class ChartTests
{
    static readonly string folder = System.IO.Path.GetTempPath();
    readonly Chart chart = new Chart { Width = 300, Height = 200 };

    public ChartTests() => HtmlPage.Document.DocumentUri = new Uri(folder);

    void Load(string data)
    {
        string file = Guid.NewGuid() + ".txt";
        File.WriteAllText(folder + file, data);
        // Source is set inside Invoke so that the download captures the plug-in's synchronization
        // context. Its completion is then queued, and Settle waits until it has run.
        Plugin.Invoke(() => chart.Source = file);
        Browser.Settle();
        // The file name is a new GUID each time, so loads never collide and every file is deleted
        // after use.
        File.Delete(folder + file);
    }

    [Fact]
    public void LoadingSetsDataAndSeriesAndDrawsOneShapeASeriesAndPoint()
    {
        Load("1,2,3\n4,6,5\n");
        Assert.Equal((2, 3), (chart.Data.Series, chart.Data.Points));
        Assert.Equal(2, chart.Series.Count);
        Assert.Equal(6, chart.Children.Count);
        // 3D is off and 6 is the largest value, so its bar fills the whole height of 200.
        Assert.Equal(200, chart.Children.Max(shape => ((Rectangle)shape).Height));
    }

    [Fact]
    public void AFailedLoadLeavesTheChartAsItWas()
    {
        Load("1,2\n3,4");
        var data = chart.Data;
        var shapes = chart.Children.ToList();
        // The file doesn't exist, so the download fails.
        Plugin.Invoke(() => chart.Source = "missing.txt");
        Browser.Settle();
        Assert.Same(data, chart.Data);
        Assert.Equal(shapes, chart.Children);
    }

    [Fact]
    public void EachGalleryDrawsItsOwnShape()
    {
        Load("1,2\n3,4");
        foreach (var (gallery, type) in new[] { (Gallery.Area, typeof(Polygon)), (Gallery.Lines, typeof(Line)), (Gallery.Bar, typeof(Rectangle)) })
        {
            chart.Gallery = gallery;
            Assert.Equal(4, chart.Children.Count);
            Assert.All(chart.Children, shape => Assert.IsType(type, shape));
        }
    }

    [Fact]
    public void Turning3DOnMovesTheShapesAndTheSameValueAgainChangesNothing()
    {
        Load("1,2\n3,4");
        var flat = chart.Children[0];
        // Enabled is expected to redraw at once: the first child is replaced, with a new
        // Canvas.Left.
        chart.View3D.Enabled = true;
        var deep = chart.Children[0];
        Assert.NotEqual(flat.GetValue(Canvas.LeftProperty), deep.GetValue(Canvas.LeftProperty));
        chart.View3D.Enabled = true;
        // Setting the value it already has must not redraw, so the same shape object remains.
        Assert.Same(deep, chart.Children[0]);
    }

    [Fact]
    public void ClickingAShapeRaisesClickWithItsSeriesAndPoint()
    {
        Load("1,2,3\n4,5,6");
        HitTestEventArgs hit = null;
        chart.Click += (sender, e) => hit = e;
        // With 3 points per series, index 4 is series 1, point 1.
        Plugin.Click(chart.Children[4]);
        Assert.Equal((1, 1), (hit.Series, hit.Point));
    }

    [Fact]
    public void ASeriesOpacityReachesItsShapesOnlyAndSurvivesAReload()
    {
        Load("1,2\n3,4");
        chart.Series[1].Opacity = 0.5;
        Assert.Equal(new[] { 1, 1, 0.5, 0.5 }, chart.Children.Select(shape => shape.Opacity));
        Load("1,2,3\n4,5,6");
        // The reload draws 3 points, and the opacity kept on series 1 covers all three of its new
        // shapes.
        Assert.Equal(new[] { 1, 1, 1, 0.5, 0.5, 0.5 }, chart.Children.Select(shape => shape.Opacity));
    }
}
