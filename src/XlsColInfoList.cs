/*
 * A worksheet's COLINFO records, saved in the order they were read.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class XlsColInfoList : BiffRecordList
	{
		public XlsColInfoList(XlsWorkbook Workbook)
			: base(Workbook)
		{ }

		public void AddRecord(BiffColInfo Record)
		{
			Add(Record);
		}
	}
}
