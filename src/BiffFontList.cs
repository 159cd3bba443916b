/*
 * Narrows a record list to BiffFont items. Add, Insert and the indexer hide the base members with
 * new and forward to them.
 */
using System;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffFontList.
	/// </summary>
	public class BiffFontList : BiffRecordList
	{
		public BiffFontList(XlsWorkbook Workbook): base(Workbook){}

		new public int Add(BiffFont Item)
		{
			return base.Add(Item);
		}

		new public void Insert(int Index, BiffFont Item)
		{
			base.Insert(Index, Item);
		}
		/// <summary>
		/// The getter yields null for a slot that holds a non-font record.
		/// </summary>
		new public BiffFont this[int Index]
		{
			get { return base[Index] as BiffFont; }
			set { base[Index] = value; }
		}
	}
}
