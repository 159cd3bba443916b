/*
 * Holds the cells of one column. It records the column number and the smallest and largest row of
 * the cells passed to it, and finds a cell by row with a binary search over the list sorted by
 * row.
 */
using System;
using System.Collections.Generic;

namespace ZalleVia.Xls.File
{
	public class XlsCol : BiffCellList
	{
		private int _ColNumber = -1;
		private int _MinRow = -1;
		private int _MaxRow = -1;

		public XlsCol(XlsWorkbook Workbook)
			: base(Workbook)
		{
		}

		protected override void SetMinAndMaxCells(BiffCell Item)
		{
			if ((_MinRow == -1) || (Item.Row < _MinRow))
			{
				_MinRow = Item.Row;
			}
			if ((_MaxRow == -1) || (Item.Row > _MaxRow))
			{
				_MaxRow = Item.Row;
			}
		}

		protected override void SetColRowNumber(BiffCell Item)
		{
			// The column number is taken from the latest cell passed in.
			_ColNumber = Item.Col;
		}

		/// <summary>
		/// Sorts first if needed, then binary searches by Row; Index returns the match or the
		/// insertion point. With rows 2, 5, 9, Find(5) gives true and 1, and Find(6) gives false
		/// and 2. An empty list gives false and 0.
		/// </summary>
		public bool Find(int Row, ref int Index)
		{
			if (!Sorted)
			{
				Sort();
			}
			bool bFound = false;
			int lowIndex = 0;
			int highIndex = Count - 1;
			int compareRes = 0;
			while (lowIndex <= highIndex)
			{
				int tmpIndex = (lowIndex + highIndex) >> 1;
				if (this[tmpIndex].Row < Row)
				{
					compareRes = -1;
				}
				else if (this[tmpIndex].Row > Row)
				{
					compareRes = 1;
				}
				else
				{
					compareRes = 0;
				}
				if (compareRes < 0)
				{
					lowIndex = tmpIndex + 1;
				}
				else
				{
					highIndex = tmpIndex - 1;
					if (compareRes == 0)
					{
						bFound = true;
						lowIndex = tmpIndex;
					}
				}
			}
			Index = lowIndex;
			return bFound;
		}

		public void Sort()
		{
			this.Sort(new CompareCellRows());
			Sorted = true;
		}

		public int ColNumber
		{
			get
			{
				return _ColNumber;
			}
		}

		public int MinRow
		{
			get
			{
				return _MinRow;
			}
		}

		public int MaxRow
		{
			get
			{
				return _MaxRow;
			}
		}

		private class CompareCellRows : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(object Item1, object Item2)
			{
				if ((Item1 as BiffCell).Row < (Item2 as BiffCell).Row)
				{
					return - 1;
				}
				if ((Item1 as BiffCell).Row > (Item2 as BiffCell).Row)
				{
					return 1;
				}
				return 0;
			}
		}
	}
}
