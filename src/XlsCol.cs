/*
 * A cell list for one column. Hooks overridden from BiffCellList record the column number and the
 * lowest and highest row seen, and Find locates cells by row with a binary search over a
 * row-sorted order.
 */
using System;
using System.Collections;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for XlsCol.
	/// </summary>
	public class XlsCol: BiffCellList
	{
		/// <summary>
		/// -1 means no cell has been seen yet.
		/// </summary>
		private int _colNumber = -1;
		private int _minRow = -1;
		private int _maxRow = -1;

		#region Constructors

		public XlsCol(XlsWorkbook Workbook): base(Workbook){}

		#endregion Constructors
		
		#region Protected methods

		protected override void SetMinAndMaxCells(BiffCell Item)
		{
			if (_minRow == -1 || Item.Row < _minRow) _minRow = Item.Row;
			if (_maxRow == -1 || Item.Row > _maxRow) _maxRow = Item.Row;
		}

		/// <summary>
		/// Overwritten by every item, so it holds the last item's column.
		/// </summary>
		protected override void SetColRowNumber(BiffCell Item)
		{
			_colNumber = Item.Col;
		}
		#endregion Protected methods

		#region Public properties

		public int ColNumber
		{
			get { return _colNumber; }
		}

		public int MinRow
		{
			get { return _minRow; }
		}

		public int MaxRow
		{
			get { return _maxRow; }
		}
		
		#endregion Public properties

		#region Public methods

		/// <summary>
		/// Returns the first position of a matching row, or the insertion position when none
		/// matches; either way Index is a list position. Example: for rows 1, 3, 3, 7, row 3 gives
		/// 1 and true, row 4 gives 3, and row 8 gives 4, the count.
		/// </summary>
		public bool Find(int Row, ref int Index)
		{
			if (!Sorted) Sort();

			bool lRetVal = false;

			int left, right, mid, cResult = 0;

			left = 0;
			right = Count - 1;

			while (left <= right)
			{
				mid = (left + right) >> 1;
					
				if (this[mid].Row < Row) cResult = -1;
				else if (this[mid].Row > Row) cResult = 1;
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
			Sort(new CompareCellRows());
			Sorted = true;
		}

		#region Nested type: CompareCellRows

		private class CompareCellRows : IComparer  
		{
			int IComparer.Compare(Object Item1, Object Item2) 
			{
				if ((Item1 as BiffCell).Row < (Item2 as BiffCell).Row) return -1;
				else if ((Item1 as BiffCell).Row > (Item2 as BiffCell).Row) return 1;
				return 0;
			}
		}
		#endregion

		#endregion Public methods
	}
}
