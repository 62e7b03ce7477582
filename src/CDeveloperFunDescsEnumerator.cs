/*
 * Gives a typed view over a CDeveloperFunDescs by wrapping its untyped enumerator and casting each
 * Current to CDeveloperFunDesc, so foreach over the collection returns typed items. MoveNext and
 * Reset pass straight through to the inner enumerator, and a Current read before the first
 * MoveNext or after the last follows that enumerator's rules.
 */
using WebBLL;
using System.Collections;

namespace WebBLL
{
	/// <summary>
	/// Keep track of result index while loping through search result set.
	/// </summary>
	public class CDeveloperFunDescsEnumerator : IEnumerator
	{
		private IEnumerator _enumerator;
		private IEnumerable _temp;

		public CDeveloperFunDescsEnumerator(CDeveloperFunDescs mappings)
		{
			_temp = (IEnumerable) (mappings);
			this._enumerator = _temp.GetEnumerator();
		}


		public CDeveloperFunDesc Current
		{
			get
			{
				return (CDeveloperFunDesc)(_enumerator.Current);
			}
		}

		
		object IEnumerator.Current
		{
			get
			{
				return(_enumerator.Current);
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
