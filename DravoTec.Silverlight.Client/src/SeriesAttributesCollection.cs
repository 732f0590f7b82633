/*
 * Exposes a list of series attributes that outside code can count, index and enumerate, while only
 * code in this assembly can add entries. Both enumerator paths return the underlying list's
 * enumerator, so adding during enumeration makes it throw.
 */
using System.Collections;
using System.Collections.Generic;

namespace DravoTec.Silverlight.Client
{
	public class SeriesAttributesCollection : IEnumerable<SeriesAttributes>
	{
		#region Private Data

		private List<SeriesAttributes> m_list;

		#endregion

		#region Construction/Destruction

		public SeriesAttributesCollection()
		{
			m_list = new List<SeriesAttributes>();
		}
		#endregion

		#region Internal Interface

		/// <summary>
		/// Entries are appended without null or duplicate checks, so an entry's index is its
		/// position in the order of Add calls.
		/// </summary>
		internal void Add(SeriesAttributes series)
		{
			m_list.Add(series);
		}
		#endregion

		#region Public Interface

		public int Count
		{
			get { return m_list.Count; }
		}

		public SeriesAttributes this[int index]
		{
			// An index out of range throws ArgumentOutOfRangeException from the list.
			get { return m_list[index];}
		}
		#endregion

		#region IEnumerable<SeriesAttributes> Members

		IEnumerator<SeriesAttributes> IEnumerable<SeriesAttributes>.GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		#endregion
	}
}
