/*
 * Keeps XlsRow objects, sums their sizes and looks rows up by RowNumber. Add and Insert clear the
 * sorted flag, and Find re-sorts the whole list before searching whenever that flag is clear.
 * Indexes returned by Add or Insert can therefore change after a Find.
 */
using System;
using System.Collections;

namespace ZalleVia.Xls.File
{
    public class XlsRowList : XlsList
    {
        #region Fields (1)

        /// <summary>
        /// Set by Sort and cleared by Add and Insert.
        /// </summary>
        private bool _Sorted;

        #endregion Fields

        #region Constructors (1)

        public XlsRowList(XlsWorkbook Workbook) : base(Workbook)
        {
        }

        #endregion Constructors

        #region Properties (2)

        public XlsRow this[int Index]
        {
            get
            {
                return base[Index] as XlsRow;
            }
            set
            {
                base[Index] = value;
            }
        }

        /// <summary>
        /// Adds up each row's own TotalSize; an empty list gives 0.
        /// </summary>
        public int TotalSize
        {
            get
            {
                int result = 0;
                foreach (XlsRow row in this)
                {
                    result += row.TotalSize;
                }
                return result;
            }
        }

        #endregion Properties

        #region Methods (5)

        // Public Methods (5) 

        public int Add(XlsRow Row)
        {
            _Sorted = false;
            return base.Add(Row);
        }

        /// <summary>
        /// Binary search on RowNumber. On a hit, lowIndex is pinned to the midpoint and highIndex
        /// drops below it, so the loop ends at once with Index at that position. On a miss, Index
        /// is where Row would be inserted to keep order. With rows 1, 4, 7, Find(7) checks mid 1 (4
        /// &lt; 7), moves low to 2, then hits at mid 2, giving true and 2. Find(0) gives false and
        /// 0.
        /// </summary>
        public bool Find(int Row, ref int Index)
        {
            if (!_Sorted)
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
                if (this[tmpIndex].RowNumber < Row)
                {
                    compareRes = -1;
                }
                else if (this[tmpIndex].RowNumber > Row)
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

        public void Insert(int Index, XlsRow Row)
        {
            _Sorted = false;
            base.Insert(Index, Row);
        }

        public void Sort()
        {
            Sort(new CompareRowNumber());
            _Sorted = true;
        }

        #endregion Methods

        #region Nested Classes (1)

        /// <summary>
        /// Orders rows by RowNumber alone; rows with equal numbers compare as 0.
        /// </summary>
        private class CompareRowNumber : IComparer
        {
            int IComparer.Compare(object Item1, object Item2)
            {
                if ((Item1 as XlsRow).RowNumber < ((Item2 as XlsRow).RowNumber))
                {
                    return - 1;
                }
                if ((Item1 as XlsRow).RowNumber > ((Item2 as XlsRow).RowNumber))
                {
                    return 1;
                }
                return 0;
            }
        }

        #endregion Nested Classes
    }
}
