/*
 * Wraps the collection's own enumerator and adds a Current typed as Node; the explicit IEnumerator
 * members forward to the same inner enumerator, so both views share one position.
 */
using System.Collections;

namespace ObriRex.EntrySet.Lists
{
	public class NodeEnumerator : IEnumerator
	{
		private IEnumerator m_oEnumerator;
		private IEnumerable m_oCollection;

		public NodeEnumerator(NodeCollection oCollection) 
		{
			this.m_oCollection = oCollection;
			m_oEnumerator = m_oCollection.GetEnumerator(); 
		}

		public Node Current
		{
			// The cast throws if the inner enumerator yields an item that is not a Node.
			get{return (Node)m_oEnumerator.Current;}
		}
		object IEnumerator.Current
		{
			get{return m_oEnumerator.Current;}
		}

		public bool MoveNext()
		{
			return m_oEnumerator.MoveNext();
		}
		bool IEnumerator.MoveNext()
		{
			return m_oEnumerator.MoveNext();
		}
		 
		public void Reset()
		{
			m_oEnumerator.Reset(); 
		}
		void IEnumerator.Reset()
		{
			m_oEnumerator.Reset(); 
		}
	}
}
