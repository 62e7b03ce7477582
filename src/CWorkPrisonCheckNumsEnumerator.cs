/*
 * Wraps the collection's own enumerator so foreach over CWorkPrisonCheckNums gets
 * CWorkPrisonCheckNum items without a cast. Each member forwards to the wrapped enumerator, and
 * Current casts the stored object.
 */
using System.Collections;

namespace WebBLL
{
	public class CWorkPrisonCheckNumsEnumerator : IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;
		
		public CWorkPrisonCheckNumsEnumerator(CWorkPrisonCheckNums mappings)
		{
			// Casting to IEnumerable reaches CollectionBase's enumerator rather than the typed
			// GetEnumerator that builds this class, which would otherwise recurse.
			_temp=((IEnumerable)(mappings));
			_enumerator = _temp.GetEnumerator();
		}
		
		public CWorkPrisonCheckNum Current
		{
			get{ return ((CWorkPrisonCheckNum)(_enumerator.Current)); }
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
			_enumerator.Reset();
		}
		
		void IEnumerator.Reset()
		{
			_enumerator.Reset();
		}
	}
}
