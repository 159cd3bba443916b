/*
 * Typed list of ObjRecord items over an ArrayList, offering enumeration, append, insert and index
 * access, but no removal or count.
 */
using System;
using System.Collections;


namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for ObjRecordList.
	/// </summary>
	public class ObjRecordList : IEnumerable
	{
		
		ArrayList _objRecordList = new ArrayList();
		public ObjRecordList()
		{
		}


		#region Methods

		public IEnumerator GetEnumerator()
		{
			return _objRecordList.GetEnumerator();
		}

		/// <summary>
		/// Returns the new item's position.
		/// </summary>
		public int Add(ObjRecord Item)
		{
			return _objRecordList.Add(Item);
		}
		
		public void Insert(int Index, ObjRecord Item)
		{
			_objRecordList.Insert(Index, Item);
		}
		#endregion Methods

		#region Properties
		/// <summary>
		/// Throws ArgumentOutOfRangeException for an index outside the list.
		/// </summary>
		public ObjRecord this[int Index]
		{
			get{ return _objRecordList[Index] as ObjRecord; }
			set{ _objRecordList[Index] = value; }
		}
		#endregion Properties
	}
}
