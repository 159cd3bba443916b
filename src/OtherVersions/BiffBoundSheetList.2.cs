/*
 * Typed view over BiffRecordList for sheet-listing records. The indexer casts with as, so a slot
 * holding another record type reads as null, and GetName then throws NullReferenceException.
 */
using System;

namespace ZalleVia.Xls.File
{
	public class BiffBoundSheetList : BiffRecordList
	{
		public BiffBoundSheetList(XlsWorkbook Workbook)
			: base(Workbook)
		{

		}

		public new int Add(BiffBoundSheet Item)
		{
			return base.Add(Item);
		}

		public void Insert(int Index, BiffBoundSheet Item)
		{
			base.Insert(Index, Item);
		}

		public String GetName(int Index)
		{
			return this[Index].Name;
		}

		public new BiffBoundSheet this[int Index]
		{
			get
			{
				return base[Index] as BiffBoundSheet;
			}
			set
			{
				base[Index] = value;
			}
		}
	}
}
