/*
 * Event data carrying a series value and a point value, created only within this assembly and
 * read-only after construction.
 */
using System;

namespace DravoTec.Silverlight.Client
{
	public class HitTestEventArgs : EventArgs
	{
		#region Private Data

		private int m_point;
		private int m_series;

		#endregion

		#region Construction/Destruction

		/// <summary>
		/// Argument order is series then point, as in DataValues.
		/// </summary>
		internal HitTestEventArgs(int series, int point)
		{
			m_series = series;
			m_point = point;
		}
	
		#endregion

		#region Public Properties

		public int Series
		{
			get { return m_series; }
		}

		public int Point
		{
			get { return m_point; }
		}

		#endregion
	}
}
