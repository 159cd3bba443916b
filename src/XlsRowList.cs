/*
 * Holds worksheet rows and finds them by row number with a binary search. Add and Insert mark the
 * list unsorted, and Find sorts it by RowNumber before searching when needed, so calling Find can
 * reorder the entries.
 */
using System;
using System.Collections;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class XlsRowList : XlsList
	{
		#region Variables.Private

		private bool _sorted;

		#endregion

		#region Constructors.Public

		public XlsRowList(XlsWorkbook Workbook) : base(Workbook)
		{ }

		#endregion

		#region Methods.Public

		public int Add(XlsRow Row)
		{
			_sorted = false;
			return base.Add(Row);
		}

		public void Insert(int Index, XlsRow Row)
		{
			_sorted = false;
			base.Insert(Index, Row);
		}

		/// <summary>
		/// Returns the leftmost index whose RowNumber equals Row, or the insertion position on a
		/// miss. With row numbers [2, 5, 9], Find(5) gives 1 and true, and Find(6) gives 2 and
		/// false.
		/// </summary>
		public bool Find(int Row, ref int Index)
		{
			if (!_sorted)
			{
				Sort();
			}
			bool ret = false;
			int l = 0;
			int h = Count - 1;
			int mid = 0;
			int result = 0;
			while (l <= h)
			{
				mid = (l + h) >> 1;
				if (this[mid].RowNumber < Row)
				{
					result = -1;
				}
				else if (this[mid].RowNumber > Row)
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
				if (result < 0)
				{
					l = mid + 1;
				}
				else
				{
					h = mid - 1;
					if (result == 0)
					{
						ret = true;
						l = mid;
					}
				}
			}
			Index = l;
			return ret;
		}

		public void Sort()
		{
			this.Sort(new CompareRowNumber());
			_sorted = true;
		}

		#endregion

		#region Properties.Indexed

		public XlsRow this[int Index]
		{
			get { return base[Index] as XlsRow; }
			set { base[Index] = value; }
		}

		#endregion

		#region Properties.Public

		public int TotalSize
		{
			get
			{
				int Result = 0;
				foreach (XlsRow Row in this)
				{
					Result += Row.TotalSize;
				}
				return Result;
			}
		}

		#endregion

		#region Nested.Types

		/// <summary>
		/// Orders rows by ascending RowNumber for Sort.
		/// </summary>
		private class CompareRowNumber : IComparer
		{
			#region IComparer Members

			int IComparer.Compare(object Item1, object Item2)
			{
				if ((Item1 as XlsRow).RowNumber < (Item2 as XlsRow).RowNumber)
				{
					return -1;
				}
				else if ((Item1 as XlsRow).RowNumber > (Item2 as XlsRow).RowNumber)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}

			#endregion
		}

		#endregion
	}
}
