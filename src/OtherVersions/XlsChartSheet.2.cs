/*
 * Holds a chart section's records in a BiffRecordList and writes them between its BOF and EOF
 * records. Load reads nothing from the stream.
 */
using System;
using System.Text;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
	public class XlsChartSheet : XlsSection
	{
		private BiffRecordList _recordList;

		public XlsChartSheet(XlsWorkbook Workbook)
			: base(Workbook)
		{
			_recordList = new BiffRecordList(Workbook);
		}

		public override void Load(IO.XlsStream Stream, BiffBOF BOF)
		{
		}

		public override void Save(IO.XlsStream Stream)
		{
			// BOF and EOF must both be set, or a localized error is thrown before anything is
			// written.
			if ((BOF == null) || (EOF == null))
				throw new Exception(LngRes.GetResourceManager().GetString("sSectionNotLoaded"));

			BOF.Save(Stream);
			foreach (BiffRecord rec in _recordList)
			{
				rec.Save(Stream);
			}
			EOF.Save(Stream);
		}

		public BiffRecordList RecordList
		{
			get
			{
				return _recordList;
			}
		}
	}
}
