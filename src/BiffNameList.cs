/*
 * Wraps BiffRecordList so that Add and Insert take only BiffName items. The indexer casts the
 * stored item back with "as", so an item of any other type reads as null.
 */
using System;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffNameList : BiffRecordList
	{
		public BiffNameList(XlsWorkbook Workbook)
			: base(Workbook)
		{
		}
		public int Add(BiffName Item)
		{
			return base.Add(Item);
		}
		public void Insert(int Index, BiffName Item)
		{
			base.Insert(Index, Item);
		}
		public new BiffName this[int Index]
		{
			get { return (base[Index] as BiffName); }
			set { base[Index] = value; }
		}
	}
}
