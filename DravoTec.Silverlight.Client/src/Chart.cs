/*
 * Downloads comma-separated series from a URL, parses them into a jagged array of doubles and
 * draws one shape per series and point on this canvas. Setting Source starts the download, and
 * OnDownloadStringCompleted parses the text, replaces Data, tops up the Series collection and
 * calls Draw. Draw throws away every child and rebuilds them all from m_values, the gallery,
 * View3D and each series' opacity, and the Gallery setter and Update call it too. Each shape
 * carries its series and point in Tag, which ApplySeriesOpacity and the click handler read back.
 */
using System;
using System.Globalization;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace DravoTec.Silverlight.Client
{
	public enum Gallery
	{
		Bar,
		Area,
		Lines
	}

	public delegate void HitTestEventHandler(object sender, HitTestEventArgs e);

	/// <summary>
	/// Draws the series loaded from Source, one shape per series and point.
	/// </summary>
	public class Chart : Canvas
	{
		#region Private Data

		/// <summary>
		/// Pixels each series is shifted in 3D, so with 2 series the plot loses 16 pixels of width
		/// and 16 of height.
		/// </summary>
		private const double Depth = 8;

		private string m_source;
		private DataValues m_data;
		private double[][] m_values;
		private Gallery m_gallery;
		private View3DAttributes m_view3D;
		private SeriesAttributesCollection m_series;

		#endregion

		#region Construction/Destruction

		public Chart()
		{
			m_view3D = new View3DAttributes();
			m_view3D.Chart = this;
			m_series = new SeriesAttributesCollection();
		}

		#endregion

		#region Public Events

		public event HitTestEventHandler Click;

		#endregion

		#region Public Properties

		/// <summary>
		/// The URL of the data, relative to the page: one line per series, values separated by
		/// commas. A failed download leaves the chart as it was.
		/// </summary>
		public string Source
		{
			get { return m_source; }
			set
			{
				m_source = value;
				WebClient client = new WebClient();
				client.DownloadStringCompleted += OnDownloadStringCompleted;
				// A relative value is resolved against the page's URI. Each assignment starts its
				// own download and none is cancelled, so completions are applied in the order they
				// arrive.
				client.DownloadStringAsync(new Uri(HtmlPage.Document.DocumentUri, value));
			}
		}

		public DataValues Data
		{
			get { return m_data; }
		}

		public Gallery Gallery
		{
			get { return m_gallery; }
			set
			{
				m_gallery = value;
				Draw();
			}
		}

		public View3DAttributes View3D
		{
			get { return m_view3D; }
		}

		public SeriesAttributesCollection Series
		{
			get { return m_series; }
		}

		#endregion

		#region Internal Interface

		internal void Update(string command)
		{
			Draw();
		}

		/// <summary>
		/// Changes the shapes already drawn, without a redraw. It relies on every child's Tag being
		/// the HitTestEventArgs that Draw sets.
		/// </summary>
		internal void ApplySeriesOpacity(int index, double value)
		{
			foreach (FrameworkElement shape in Children)
				if (((HitTestEventArgs)shape.Tag).Series == index)
					shape.Opacity = value;
		}

		#endregion

		#region Private Methods

		private void OnDownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			// Returning before anything is assigned keeps the old values, Data and shapes.
			if (e.Error != null)
				return;
			// Dropping empty entries ignores a trailing newline, so "1,2,3\n4,6,5\n" gives two
			// series.
			string[] lines = e.Result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			m_values = new double[lines.Length][];
			for (int i = 0; i < lines.Length; i++)
				m_values[i] = Array.ConvertAll(lines[i].Split(','), item => double.Parse(item, CultureInfo.InvariantCulture));
			// The point count comes from the first line only, and Draw reads that many values from
			// every series.
			m_data = new DataValues(lines.Length, m_values[0].Length);
			// Series attributes are only ever added, so an opacity set on a series index still
			// applies after a reload.
			while (m_series.Count < lines.Length)
			{
				SeriesAttributes series = new SeriesAttributes(m_series.Count);
				series.Chart = this;
				m_series.Add(series);
			}
			Draw();
		}

		/// <summary>
		/// The largest value fills the height. In 3D each series is shifted right and up by its
		/// depth, and the plot shrinks to leave room for the shifts.
		/// </summary>
		private void Draw()
		{
			Children.Clear();
			if (m_data == null)
				return;
			double max = 0;
			foreach (double[] values in m_values)
				foreach (double value in values)
					max = Math.Max(max, value);
			double depth = m_view3D.Enabled ? Depth : 0;
			// Width 300, Height 200, 2 series, 3 points, 3D on: height = 200 - 16 = 184, slot =
			// (300 - 16) / 3 ≈ 94.7, and bar ≈ 47.3. With 3D off, slot is 100 and bar is 50.
			double height = Height - depth * m_data.Series;
			double slot = (Width - depth * m_data.Series) / m_data.Points;
			double bar = slot / m_data.Series;
			for (int s = 0; s < m_data.Series; s++)
			{
				double left = (s + 1) * depth, bottom = Height - (s + 1) * depth;
				for (int p = 0; p < m_data.Points; p++)
				{
					// The previous point is clamped to 0, so a line or area drawn at point 0 has
					// zero width (x0 equals x).
					int previous = Math.Max(p - 1, 0);
					double x0 = left + (previous + 0.5) * slot, y0 = bottom - height * m_values[s][previous] / max;
					double x = left + (p + 0.5) * slot, y = bottom - height * m_values[s][p] / max;
					Shape shape;
					if (m_gallery == Gallery.Bar)
					{
						shape = new Rectangle();
						shape.SetValue(Canvas.LeftProperty, left + p * slot + s * bar);
						shape.SetValue(Canvas.TopProperty, y);
						shape.Width = bar;
						shape.Height = bottom - y;
					}
					else if (m_gallery == Gallery.Lines)
					{
						Line line = new Line();
						line.X1 = x0;
						line.Y1 = y0;
						line.X2 = x;
						line.Y2 = y;
						shape = line;
					}
					else
					{
						Polygon polygon = new Polygon();
						polygon.Points = new PointCollection { new Point(x0, bottom), new Point(x0, y0), new Point(x, y), new Point(x, bottom) };
						shape = polygon;
					}
					// Children are added series by series, so series s, point p sits at index s *
					// Points + p.
					shape.Tag = new HitTestEventArgs(s, p);
					shape.Opacity = m_series[s].Opacity;
					shape.MouseLeftButtonUp += OnShapeMouseLeftButtonUp;
					Children.Add(shape);
				}
			}
		}

		private void OnShapeMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (Click != null)
				Click(this, (HitTestEventArgs)((FrameworkElement)sender).Tag);
		}

		#endregion
	}
}
