using System.Data.SqlClient;
using System.Collections;


namespace WebBLL
{
	/// <summary>
	///  CDataDoor
	///  模式: CollectionBase集合類別, for [CData_Door]
	///  說明: 門禁卡資料集合類別
	/// </summary>
	public class CDataDoorsEnumerator : IEnumerator
	{
		/// <summary>
		///  缺省的構造器
		/// </summary>
		/// <param name="mappings">IEnumerable</param>        
		public CDataDoorsEnumerator(CDataDoors mappings)
		{
			// Casting to IEnumerable reaches the collection's inherited enumerator rather than a
			// typed GetEnumerator, so this wrapper never builds itself recursively.
			this._temp = (IEnumerable)mappings;
			this._enumerator = _temp.GetEnumerator();
		}
		/// <summary>
		///  取得存取集合中元素的列舉值
		/// </summary>
		public CDataDoor Current
		{
			// The cast throws InvalidCastException if the collection holds anything that is not a
			// CDataDoor.
			get {return (CDataDoor) _enumerator.Current;}  
		}
		/// <summary>
		///  取得存取集合中元素的列舉值, IEnumerator 實作
		/// </summary>
		object IEnumerator.Current
		{ get {return _enumerator.Current;}  }
		/// <summary>
		///  前進到列舉值的下一個位置
		/// </summary>
		public bool MoveNext()
		{return  _enumerator.MoveNext();}
		/// <summary>
		///  前進到列舉值的下一個位置, IEnumerator 實作
		/// </summary>
		bool IEnumerator.MoveNext()
		{	return _enumerator.MoveNext();}
		/// <summary>
		///  重設列舉值
		/// </summary>
		public void  Reset()
		{	 _enumerator.Reset();	}
		/// <summary>
		///  重設列舉值, IEnumerator 實作
		/// </summary>
		void IEnumerator.Reset()
		{ _enumerator.Reset();}
		// Private Member /////////////////////////////////////
		private IEnumerator _enumerator;
		private IEnumerable _temp;
	}     
}
