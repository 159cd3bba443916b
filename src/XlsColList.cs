/*
 * Holds XlsCol items and finds them by column number with a binary search. Add and Insert clear
 * _sorted, so the next Find first sorts the whole list by ColNumber.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class XlsColList : XlsList
	{
		private bool _sorted;

		public XlsColList(XlsWorkbook Workbook)
			: base(Workbook)
		{ }
		public int Add(XlsCol Col)
		{
			_sorted = false;
			return base.Add(Col);
		}
		public void Insert(int Index, XlsCol Col)
		{
			_sorted = false;
			base.Insert(Index, Col);
		}
		/// <summary>
		/// Returns whether Col is present. Index receives the match the search lands on, or else
		/// the insert position that keeps the order. For example, in 2,5,5,9 a Col of 5 gives Index
		/// 1 and a Col of 6 gives Index 3.
		/// </summary>
		public bool Find(int Col, ref int Index)
		{
			if (!_sorted)
				Sort();

			bool found = false;

			int l = 0, h = Count - 1, i, c = 0;
			while (l <= h)
			{
				i = (l + h) >> 1;
				if (this[i].ColNumber < Col) c = -1;
				else if (this[i].ColNumber > Col) c = 1;
				else c = 0;
				if (c < 0)
					l = i + 1;
				else
				{
					h = i - 1;
					if (c == 0)
					{
						found = true;
						// Since h is now i - 1, setting l to i ends the loop at once and leaves
						// Index on this match.
						l = i;
					}
				}
			}

			Index = l;
			return found;
		}
		private class CompareColNumber : IComparer
		{
			int IComparer.Compare(object Item1, object Item2)
			{
				if ((Item1 as XlsCol).ColNumber < (Item2 as XlsCol).ColNumber)
					return -1;
				else if ((Item1 as XlsCol).ColNumber > (Item2 as XlsCol).ColNumber)
					return 1;

				return 0;
			}
		}
		public void Sort()
		{
			Sort(new CompareColNumber());
			_sorted = true;
		}
		public new XlsCol this[int Index]
		{
			get { return base[Index] as XlsCol; }
			set { base[Index] = value; }
		}
	}
}
