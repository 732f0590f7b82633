/*
 * Holds an enabled flag and asks the attached chart to update whenever the flag actually changes.
 */
namespace DravoTec.Silverlight.Client
{
	public class View3DAttributes
	{
		#region Private Data
		
		private Chart m_chart;
		private bool m_enabled;

		#endregion

		#region Internal Properties

		internal Chart Chart
		{
			get { return m_chart; }
			set { m_chart = value; }
		}
		#endregion

		#region Public Properties

		public bool Enabled
		{
			get { return m_enabled; }
			set
			{
				// Setting the same value does nothing, so the chart is not asked to update; with
				// no chart attached, the flag is only stored.
				if (m_enabled != value)
				{
					m_enabled = value;
					if (m_chart != null)
						m_chart.Update("A:29445|");
				}
			}
		}

		#endregion
	}
}
