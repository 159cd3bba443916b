/*
 * Narrows the record list so that adding, inserting and indexing work with row or column records,
 * while storage and saving stay in BiffRecordList.
 */
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class BiffColRowList : BiffRecordList
	{
		#region Constructors.Public

		public BiffColRowList(XlsWorkbook Workbook) : base(Workbook)
		{ }

		#endregion

		#region Methods.Public

		public int Add(BiffColRow Item)
		{
			return base.Add(Item);
		}

		public void Insert(int Index, BiffColRow Item)
		{
			base.Insert(Index, Item);
		}

		#endregion

		#region Properties.Indexed

		public BiffColRow this[int Index]
		{
			get { return (base[Index] as BiffColRow); }
			set { base[Index] = value; }
		}

		#endregion
	}
}
