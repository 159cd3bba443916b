/*
 * Wraps BiffRecordList so that Add and Insert take only BiffStyle items. The indexer casts the
 * stored item back with "as", so an item of any other type reads as null.
 */
using System;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffStyleList : BiffRecordList
	{
		public BiffStyleList(XlsWorkbook Workbook)
			: base(Workbook)
		{ }
		public int Add(BiffStyle Item)
		{
			return base.Add(Item);
		}
		public void Insert(int Index, BiffStyle Item)
		{
			base.Insert(Index, Item);
		}
		public new BiffStyle this[int Index]
		{
			get { return (base[Index] as BiffStyle); }
			set { base[Index] = value; }
		}
	}
}
