// Stand-in for the browser: runs the samples program, or the 1.1 page named on the command line, in
// the plug-in stand-in against the web site stand-in, prints the element tree and takes typed
// commands: click NAME, click NAME N (child N of NAME), show, quit.
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

public static class Program
{
    public static void Main(string[] args)
    {
        Site.Start();
        HtmlPage.Document.DocumentUri = new Uri("http://localhost/CfxSilverlightSamples_Web/");
        FrameworkElement root;
        if (args.Length == 0)
        {
            Plugin.Start(new CfxSilverlightSamples.App());
            root = (FrameworkElement)Application.Current.RootVisual;
        }
        else
            root = Plugin.LoadPage(typeof(DravoTec.Silverlight.Samples.SimpleChartPage).Assembly, args[0] + ".xaml");
        for (string line = "show"; line != "quit"; line = Read())
        {
            Plugin.DoEvents(() => Plugin.Idle, 5000);
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var element = words.Length > 1 ? root.FindName(words[1]) as UIElement : null;
            if (words.Length > 2)
                element = (element as Panel)?.Children.ElementAtOrDefault(int.Parse(words[2]));
            if (line == "show")
                Console.Write(Plugin.Print(root));
            else if (line.StartsWith("click ") && element != null)
                Plugin.Click(element);
            else
                Console.WriteLine("commands: click NAME, click NAME N, show, quit");
        }
        Plugin.Exit();
    }

    static string Read()
    {
        var read = Task.Run(Console.ReadLine);
        while (!Plugin.DoEvents(() => read.IsCompleted, 100))
        {
        }
        return read.Result?.Trim() ?? "quit";
    }
}
