/*
 * Lets foreach over a CUpLoads collection yield typed CUpLoad items. Current casts each element of
 * the collection's own enumerator, and MoveNext and Reset forward to that enumerator.
 */
using System.Data.SqlClient;
using SecWiboDal;
using System.Collections;

namespace WebBLL
{
	public class CUpLoadsEnumerator : IEnumerator
	{
		IEnumerator _enumerator;
		IEnumerable _temp;
		public CUpLoadsEnumerator (CUpLoads mappings)
		{
			_temp = (IEnumerable) mappings;
			_enumerator = _temp.GetEnumerator ();
		}
		public CUpLoad Current
		{
			get { return (CUpLoad) _enumerator.Current; }
		}

		object IEnumerator.Current
		{
			get { return _enumerator.Current; }
		}

		public bool MoveNext()
		{
			return _enumerator.MoveNext();
		}

		bool IEnumerator.MoveNext()
		{
			return _enumerator.MoveNext();
		}

		public void Reset()
		{
			_enumerator.Reset ();
		}

		void IEnumerator.Reset()
		{
			_enumerator.Reset ();
		}
	}
}
