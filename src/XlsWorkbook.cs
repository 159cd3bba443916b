/*
 * Reads and writes a whole workbook stream as one globals section followed by worksheet sections.
 * Load scans top-level record headers from the stream start, requires each to be a BOF, and hands
 * the stream to the globals or to a new worksheet, which then read their own records from it. Save
 * first recomputes every bound-sheet offset from the section sizes, then writes the globals and
 * then the worksheets, so the write order matches those offsets.
 */
using System;
using System.IO;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for XlsWorkbook.
	/// </summary>
	public class XlsWorkbook
	{
		#region Private variables

		private XlsFile _excelFile;
		
		private XlsGlobals _globals;
		private XlsWorkSheetList _workSheets;

		#endregion Private variables

		#region Constructors

		public XlsWorkbook(XlsFile ExcelFile)
		{
			_excelFile = ExcelFile;
			_globals = new XlsGlobals(this);
			_workSheets = new XlsWorkSheetList(this);
		}

		#endregion Constructors

		#region Private methods

		/// <summary>
		/// Sheet i's BOFPos is the globals size plus the sizes of sheets 0 to i-1. For example,
		/// globals of 1000 bytes and sheets of 300 and 500 bytes give offsets 1000 and 1300. Empty
		/// SST entries are dropped before this, because the SST list counts toward
		/// Globals.TotalSize.
		/// </summary>
		private void FixBoundSheetOffsets()
		{
			Globals.SstList.ClearEmptyEntries();

			int Offset = Globals.TotalSize;

			// Bound sheets and worksheets are paired by index, so differing counts mean an invalid
			// file.
			if(Globals.BoundSheetList.Count != WorkSheets.Count)
				throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));

			for (int i = 0; i < Globals.BoundSheetList.Count; ++i)
			{
				Globals.BoundSheetList[i].BOFPos = Offset;
				Offset += WorkSheets[i].TotalSize;
			}
		}

		#endregion Private methods
		
		#region Public methods

		public void Load(XlsStream Stream)
		{
			BIFF_HEADER Header = new BIFF_HEADER();
			BiffRecord XlsRecord;
			XlsWorkSheet WorkSheet;
			byte[] XlsBuffer = new byte[BIFF_HEADER.ByteLength];

			// Existing content is dropped, so Load replaces rather than adds.
			WorkSheets.Clear();
			Globals.Clear();

			//just to make sure
			Stream.Seek(0, SeekOrigin.Begin);
			while (Stream.Read(XlsBuffer, XlsBuffer.Length) == XlsBuffer.Length)
			{
				//get record header Info
				BIFF_HEADER.SetBytes(XlsBuffer, ref Header);
				// A top-level EOF or a zero ID ends the scan, and so does a short header read.
				if ((Header.ID == (ushort)XlsBIFF.BIFF_EOF) || (Header.ID == 0))
					break;

				//get record from stream
				XlsRecord = XlsUtils.LoadRecord(Globals, Stream, Header);
					
				if (Header.ID == (ushort)XlsBIFF.BIFF_BOF)
				{
					switch(((BiffBOF)XlsRecord).DataType)
					{
						// A workbook BOF is accepted and skipped, and the scan goes on at top
						// level.
						case XlsBIFF.WORKBOOK:
							break;

						case XlsBIFF.GLOBALS:
							Globals.Load(Stream, (BiffBOF)XlsRecord);
							break;

						// Worksheets are appended in stream order, which is the order
						// FixBoundSheetOffsets pairs with the bound sheets.
						case XlsBIFF.WORKSHEET:
							WorkSheet = new XlsWorkSheet(this);
							WorkSheet.Load(Stream, (BiffBOF)XlsRecord);
							WorkSheets.Add(WorkSheet);
							break;

						default:
							throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
					}
				}
				else
					throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
			}
			// Sorted once after loading, so later shared-string lookups can binary-search without
			// sorting again.
			Globals.SstIndex.Sort();
		}

		public void Save(XlsStream Stream)
		{
			//fix BoundSheets BOFPos offset
			FixBoundSheetOffsets();

			Globals.Save(Stream);
			WorkSheets.Save(Stream);
		}

		public void Clear()
		{
			Globals.Clear();
			WorkSheets.Clear();
		}

		#endregion Public methods
		
		#region Public properties

		public XlsFile ExcelFile
		{
			get { return _excelFile; }
		}

		public XlsGlobals Globals
		{
			get { return _globals; }
		}

		public XlsWorkSheetList WorkSheets
		{
			get { return _workSheets; }
		}
		
		#endregion Public properties
	}
}
