/*
 * Lets foreach over a CAlarmUPSs collection yield typed CAlarmUPS items. The constructor takes
 * that collection's own enumerator, MoveNext and Reset forward to it, and Current casts each
 * element.
 */
using System.Data.SqlClient;
using SecWiboDal;
using System.Collections;

namespace WebBLL
{
	public class CAlarmUPSsEnumerator : IEnumerator
	{
		IEnumerator _enumerator;
		IEnumerable _temp;
		public CAlarmUPSsEnumerator (CAlarmUPSs mappings)
		{
			_temp = (IEnumerable) mappings;
			_enumerator = _temp.GetEnumerator ();
		}
		public CAlarmUPS Current
		{
			get { return (CAlarmUPS) _enumerator.Current; }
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
