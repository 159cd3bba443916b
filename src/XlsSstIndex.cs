/*
 * Keeps a sortable list of shared-string entries so that a string can be found by binary search.
 * It registers itself with its SST list on construction. Add marks it unsorted, Find sorts on
 * demand, and Recreate rebuilds it from the SST list.
 */
using System;
using System.Collections;

using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for XlsSstIndex.
	/// </summary>
	public class XlsSstIndex: IEnumerable
	{
		#region Constructors

		public XlsSstIndex(BiffSstList SstList)
		{
			_sstList = SstList;
			_sstList.SstIndex = this;
		}

		#endregion Constructors

		#region Private variables

		private bool _sorted;
		private BiffSstList _sstList;
		private ArrayList _xlsSstIndex = new ArrayList();

		#endregion Private variables

		#region Public Methods and Properties

		public IEnumerator GetEnumerator()
		{
			return _xlsSstIndex.GetEnumerator();
		}

		public int Add(XlsSstEntry Item)
		{
			_sorted = false;
			return _xlsSstIndex.Add(Item);
		}

		/// <summary>
		/// Lower-bound search that keeps going left after a match to reach the first equal entry.
		/// On a hit, Index gets that entry's own Index; on a miss, it gets the insertion position
		/// in this sorted list, which is a different kind of number. Example: for values a, c, c,
		/// e, searching c finds position 1, and d misses with 3.
		/// </summary>
		public bool Find(XlsString Str, ref int Index)
		{
			if (!_sorted) Sort();

			bool lRetVal = false;

			int left, right, mid, cResult = 0;

			left = 0;
			right = _xlsSstIndex.Count - 1;

			while (left <= right)
			{
				mid = (left + right) >> 1;
					
				cResult = this[mid].Value.Compare(Str);

				if (cResult < 0)
				{
					left = mid + 1;
				}
				else
				{
					right = mid - 1;
					if (cResult == 0)
					{
						lRetVal = true;
						left = mid;
					}
				}
			}

			if (lRetVal)
			{
				Index = this[left].Index;
			}
			else
			{
				Index = left;
			}

			return lRetVal;
		}

		public XlsSstEntry this[int Index]
		{
			get { return _xlsSstIndex[Index] as XlsSstEntry; }
			set { _xlsSstIndex[Index] = value; }
		}

		public void Recreate()
		{
			_xlsSstIndex.Clear();

			foreach(XlsSstEntry Entry in _sstList) Add(Entry);

			Sort();
		}

		public void Clear()
		{
			_xlsSstIndex.Clear();
		}

		#endregion Public Methods and Properties

		#region Sort functionality

		public void Sort()
		{
			_xlsSstIndex.Sort(new CompareSstEntries());

			_sorted = true;
		}

		private class CompareSstEntries : IComparer  
		{
			int IComparer.Compare(Object Item1, Object Item2) 
			{
				return (Item1 as XlsSstEntry).Value.Compare((Item2 as XlsSstEntry).Value);
			}
		}

		#endregion Sort functionality
	}
}
