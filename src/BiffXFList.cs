/*
 * Wraps BiffRecordList so that Add and Insert take only BiffXF items. The indexer casts back with
 * "as", so any other item type reads as null.
 */
using System;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffXFList : BiffRecordList
	{
		public BiffXFList(XlsWorkbook Workbook)
			: base(Workbook)
		{
		}
		public int Add(BiffXF Item)
		{
			return base.Add(Item);
		}
		public void Insert(int Index, BiffXF Item)
		{
			base.Insert(Index, Item);
		}
		public new BiffXF this[int Index]
		{
			get { return (base[Index] as BiffXF); }
			set { base[Index] = value; }
		}
	}
}
