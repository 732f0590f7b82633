// Stand-in for the samples' web site: the *.aspx pages that the charts load, on http://localhost,
// two series each in the chart's format, computed from the request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public static class Site
{
    public static void Start()
    {
        var builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        var app = builder.Build();
        app.Urls.Add("http://localhost");
        foreach (var path in new[] { "/CfxSilverlightSamples_Web/", "/DravoTecSilverlight/Server/" })
        {
            app.MapGet(path + "Details.aspx", (int? month) => month >= 1 && month <= 12 ? Text(Details(month.Value)) : Results.BadRequest());
            // Each month of the sales is the sum of its details, so the drilldown agrees with it.
            app.MapGet(path + "Sales.aspx", () => Text(new[] { 0, 1 }.Select(s => Enumerable.Range(1, 12).Select(m => Details(m)[s].Sum()))));
            app.MapGet(path + "RealTime.aspx", () => Text(new[] { 3.0, 5.0 }.Select(k => Enumerable.Range(0, 20).Select(p => 50 + 40 * Math.Sin(DateTime.Now.TimeOfDay.TotalSeconds / k + p)))));
        }
        app.StartAsync().Wait();
    }

    /// <summary>One point a day of the month of this year, for each of the two series.</summary>
    static double[][] Details(int month) => new[] { 3, 7 }.Select(k => Enumerable.Range(1, DateTime.DaysInMonth(DateTime.Today.Year, month))
        .Select(day => (double)(20 + (day * k + month * 5) % 17)).ToArray()).ToArray();

    static IResult Text(IEnumerable<IEnumerable<double>> series) =>
        Results.Text(string.Join("\n", series.Select(s => string.Join(",", s.Select(v => v.ToString(CultureInfo.InvariantCulture))))), "text/plain");
}
