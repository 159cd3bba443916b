/*
 * Typed list of sheet entries over BiffRecordList, casting stored items back to BiffBoundSheet.
 */
using System;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
    public class BiffBoundSheetList : BiffRecordList
    {
        public BiffBoundSheetList(XlsWorkbook Workbook) : base(Workbook)
        {

        }

        public int Add(BiffBoundSheet Item)
        {
            return base.Add(Item);
        }

        public void Insert(int Index, BiffBoundSheet Item)
        {
            base.Insert(Index, Item);
        }

        /// <summary>
        /// Reads the entry's Name, so an out-of-range Index fails in the base indexer.
        /// </summary>
        public string GetName(int Index)
        {
            return this[Index].Name;
        }

        public BiffBoundSheet this[int Index]
        {
            get { return base[Index] as BiffBoundSheet; }
            set { base[Index] = value; }
        }
    }
}
