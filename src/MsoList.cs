/*
 * Ordered list of MsoObject items over an ArrayList, with index access, insertion, removal, and
 * first and last helpers.
 */
using System;
using System.Collections;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for MsoList.
	/// </summary>
	public class MsoList : IEnumerable
	{
		#region Constructors
		public MsoList()
		{
		}
		#endregion Constructors

		#region Private fields

		ArrayList _msoList = new ArrayList();
		
		#endregion Private fields
		
		#region Methods

		public IEnumerator GetEnumerator()
		{
			return _msoList.GetEnumerator();
		}

		public int Add(MsoObject Item)
		{
			return _msoList.Add(Item);
		}

		/// <summary>
		/// Throws for an index outside 0 to Count-1.
		/// </summary>
		public void Delete(int Index)
		{
			_msoList.RemoveAt(Index);
		}
		
		/// <summary>
		/// On an empty list, First and Last index 0 and -1 and throw ArgumentOutOfRangeException.
		/// </summary>
		public MsoObject First()
		{
			return this[0];
		}

		public int IndexOf(MsoObject Item)
		{
			return _msoList.IndexOf(Item);
		}

		public void Insert(int Index, MsoObject Item)
		{
			_msoList.Insert(Index, Item);
		}

		public MsoObject Last()
		{
			return this[_msoList.Count - 1];
		}

		/// <summary>
		/// Returns the index the item had before removal, or -1 if it was absent, in which case
		/// nothing is removed.
		/// </summary>
		public int Remove(MsoObject Item)
		{
			int Result = IndexOf(Item);
			_msoList.Remove(Item);
			return Result;
		}
		#endregion Methods

		#region Properties

		public MsoObject this[int Index]
		{
			get { return _msoList[Index] as MsoObject; }
			set { _msoList[Index] = value; }
		}

		public int Count
		{
			get
			{
				return _msoList.Count;
			}
		}
		#endregion Properties

	}
}
