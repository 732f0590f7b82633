/*
 * Per-series settings that push each opacity change to an attached chart using the index given at
 * construction; with no chart attached, values are only stored.
 */
namespace DravoTec.Silverlight.Client
{
	public class SeriesAttributes
	{
		#region Private Data

		private Chart m_chart;
		private double m_opacity;
		private int m_index;
		#endregion

		#region Construction/Destruction

		public SeriesAttributes(int index)
		{
			// Opacity starts at 1 until a caller changes it.
			m_opacity = 1;
			m_index = index;
		}
		#endregion

		#region Internal Properties

		internal Chart Chart
		{
			get { return m_chart; }
			set { m_chart = value; }
		}

		#endregion

		#region Public Properties

		public double Opacity
		{
			get { return m_opacity; }
			set
			{
				m_opacity = value;
				// Every set forwards to the chart, even when the value is unchanged.
				if (m_chart != null)
					m_chart.ApplySeriesOpacity(m_index, value);
			}
		}


		#endregion
	}
}
