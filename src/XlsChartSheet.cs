/*
 * Section that writes its BOF, each record in RecordList, then its EOF. Load reads nothing, so the
 * section's contents come only through RecordList and the base BOF and EOF properties.
 */
using System;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for XlsChartSheet.
	/// </summary>
	public class XlsChartSheet: XlsSection
	{
		private BiffRecordList _recordList;

		#region Contructors

		public XlsChartSheet(XlsWorkbook Workbook): base(Workbook)
		{
			_recordList = new BiffRecordList(Workbook);
		}

		#endregion Contructors

		public override void Load(XlsStream Stream, BiffBOF BOF)
		{
		}

		public override void Save(XlsStream Stream)
		{
			// Unless both ends are set, Save throws a localized not-loaded error before writing
			// anything; this includes a freshly created sheet.
			if (BOF == null || EOF == null)
				throw new Exception(LngRes.GetResourceManager().GetString("sSectionNotLoaded"));

			BOF.Save(Stream);

			foreach(BiffRecord XlsRecord in _recordList) XlsRecord.Save(Stream);

			EOF.Save(Stream);
		}

		#region Public properties

		public BiffRecordList RecordList
		{
			get { return _recordList; }
		}
		
		#endregion Public properties
	}
}
