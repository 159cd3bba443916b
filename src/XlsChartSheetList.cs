/*
 * Chart sections that belong to a worksheet.
 */
namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class XlsChartSheetList : XlsList
	{
		public XlsChartSheetList(XlsWorkbook Workbook)
			: base(Workbook)
		{ }
	}
}
