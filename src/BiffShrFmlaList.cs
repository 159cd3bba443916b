/*
 * Record list of BiffShrFmla items looked up by their numeric Key through binary search. Add and
 * Insert mark the list unsorted, and Find sorts by Key on demand.
 */
using System;
using System.Collections;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffShrFmlaList.
	/// </summary>
	public class BiffShrFmlaList : BiffRecordList
	{
		private bool _sorted;

		public BiffShrFmlaList(XlsWorkbook Workbook): base(Workbook){}

		/// <summary>
		/// These members hide the base ones with new, so adding through a BiffRecordList reference
		/// skips the flag reset. The indexer setter also leaves the flag unchanged.
		/// </summary>
		new public int Add(BiffShrFmla Item)
		{
			_sorted = false;
			return base.Add(Item);
		}

		new public void Insert(int Index, BiffShrFmla Item)
		{
			_sorted = false;
			base.Insert(Index, Item);
		}
		new public BiffShrFmla this[int Index]
		{
			get { return base[Index] as BiffShrFmla; }
			set { base[Index] = value; }
		}
		/// <summary>
		/// Index gets the first position with an equal Key, or else the insertion point. For
		/// example, keys 10, 20, 20, 40 give 1 for 20 and 3 for 30.
		/// </summary>
		public bool Find(uint Key, ref int Index)
		{
			if (!_sorted) Sort();

			bool lRetVal = false;

			int left, right, mid, cResult = 0;

			left = 0;
			right = Count - 1;

			while (left <= right)
			{
				mid = (left + right) >> 1;
					
				if (this[mid].Key < Key) cResult = -1;
				else if (this[mid].Key > Key) cResult = 1;
				else cResult = 0;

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
					}
				}
			}

			Index = left;

			return lRetVal;
		}

		public void Sort()
		{
			Sort(new CompareFormulaKey());
			_sorted = true;
		}

		private class CompareFormulaKey : IComparer  
		{
			int IComparer.Compare(Object Item1, Object Item2) 
			{
				if ((Item1 as BiffShrFmla).Key < (Item2 as BiffShrFmla).Key) return -1;
				else if ((Item1 as BiffShrFmla).Key > (Item2 as BiffShrFmla).Key) return 1;
				return 0;
			}
		}
	}
}
