/*
 * Section that writes its BOF, each record in RecordList, then its EOF. Load reads the records up
 * to the EOF into RecordList.
 */
using System;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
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

		#region Constructors

		public XlsChartSheet(XlsWorkbook Workbook): base(Workbook)
		{
			_recordList = new BiffRecordList(Workbook);
		}

		#endregion Constructors

		/// <summary>
		/// Reads the records that follow the chart's BOF up to and including its EOF.
		/// </summary>
		public override void Load(XlsStream Stream, BiffBOF BOF)
		{
			BIFF_HEADER Header = new BIFF_HEADER();
			byte[] XlsBuffer = new byte[BIFF_HEADER.ByteLength];
			BiffRecord XlsRecord;

			Clear();
			_recordList.Clear();
			do
			{
				if (Stream.Read(XlsBuffer, XlsBuffer.Length) != XlsBuffer.Length)
					throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));

				BIFF_HEADER.SetBytes(XlsBuffer, ref Header);
				XlsRecord = XlsUtils.LoadRecord(this, Stream, Header);
				if (XlsRecord is BiffEOF) EOF = (BiffEOF)XlsRecord;
				else _recordList.Add(XlsRecord);
			} while (EOF == null);

			this.BOF = BOF;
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
