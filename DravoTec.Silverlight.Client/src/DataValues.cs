/*
 * Holds a series value and a points value fixed at construction; only code in this assembly can
 * create one.
 */
namespace DravoTec.Silverlight.Client
{
	public class DataValues
	{
		#region Private Data

		private int m_points;
		private int m_series;


		#endregion

		#region Construction/Destruction

		/// <summary>
		/// Arguments come series first, then points.
		/// </summary>
		internal DataValues(int series, int points)
		{
			m_series = series;
			m_points = points;
		}
	
		#endregion

		#region Public Properties

		public int Series
		{
			get { return m_series; }
		}

		public int Points
		{
			get { return m_points; }
		}

		#endregion
	}
}
