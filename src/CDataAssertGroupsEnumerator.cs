/*
 * Wraps the collection's list enumerator and casts each Current to CDataAssertGroup for typed
 * iteration; the explicit IEnumerator members forward to the same inner enumerator, so both views
 * share one position.
 */
using System.Collections;

namespace WebBLL
{
	/// <summary>
	 /// Table name: DataAssertGroup
	/// </summary>
	public class CDataAssertGroupsEnumerator : IEnumerator
	{
		IEnumerator			_enumerator;
		IEnumerable			_temp;

		public CDataAssertGroupsEnumerator(CDataAssertGroups mappings)
		{
			this._temp =  mappings;
			// Called through IEnumerable, so this reaches CollectionBase's enumerator rather than
			// the typed GetEnumerator that creates this class.
			this._enumerator = _temp.GetEnumerator();
		}

		public CDataAssertGroup Current
		{
			get
			{
				return (CDataAssertGroup)_enumerator.Current;
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return _enumerator.Current;
			}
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
