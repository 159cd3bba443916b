/*
 * The workbook's FORMAT records in file order; GetFormat gives the format text of one entry.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffFormatList : BiffRecordList
	{
		public BiffFormatList(XlsWorkbook Workbook)
			: base(Workbook)
		{ }

		public new BiffFormat this[int Index]
		{
			get { return base[Index] as BiffFormat; }
			set { base[Index] = value; }
		}

		public string GetFormat(int Index)
		{
			return this[Index].Format;
		}
	}
}
