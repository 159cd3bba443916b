/*
 * Holds the workbook-wide records between the globals BOF and EOF, split by kind into names,
 * fonts, formats, XF records, styles, shared strings with a sorted index, bound sheets and two
 * lists for everything else. Load routes each record by ID into its list. Save writes the BOF,
 * then the lists in a fixed order, then the EOF. TotalSize adds up the lists Save writes plus the
 * base size, so offsets computed from it line up with the saved bytes. Clear empties every list,
 * and Dispose clears them and then drops them.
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
	/// Summary description for XlsGlobals.
	/// </summary>
	public class XlsGlobals : XlsSection
	{
		private bool	_disposed;
		private BiffNameList _nameList;
		private BiffWindow1 _window1;
		private BiffRecordList _others1;
		private BiffFontList _fontList;
		private BiffFormatList _formatList;
		private BiffXFList _xfList;
		private BiffStyleList _styleList;
		private BiffSstList _sstList;
		private XlsSstIndex _sstIndex;
		private BiffBoundSheetList _boundSheetList;
		private BiffRecordList _others2;

		public XlsGlobals(XlsWorkbook Workbook): base(Workbook)
		{
			_nameList = new BiffNameList(Workbook);

			_others1 = new BiffRecordList(Workbook);

			_fontList = new BiffFontList(Workbook);

			_formatList = new BiffFormatList(Workbook);

			_xfList = new BiffXFList(Workbook);

			_styleList = new BiffStyleList(Workbook);

			_sstList = new BiffSstList(Workbook);
			// The index registers itself with the SST list in its own constructor, tying the two
			// together.
			_sstIndex = new XlsSstIndex(_sstList);

			_boundSheetList = new BiffBoundSheetList(Workbook);

			_others2 = new BiffRecordList(Workbook);
		}

		/// <summary>
		/// _disposed makes repeat calls no-ops, and base.Dispose runs in finally even if Clear
		/// throws.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (!_disposed)
			{
				try
				{
					if (Disposing)
					{
						Clear();

						// Fields are nulled after Clear, which is why Clear checks each one for
						// null and can still be called after disposal.
						_nameList = null;

						_others1 = null;

						_fontList = null;

						_formatList = null;

						_xfList = null;

						_styleList = null;
							
						_sstList = null;
						_sstIndex = null;

						_boundSheetList = null;

						_others2 = null;
					}

					_disposed = true;
				}
				finally
				{
					base.Dispose(Disposing);
				}
			}
		}

		public void Clear()
		{
			base.Clear();
			if (_nameList != null) _nameList.Clear();

			if (_others1 != null) _others1.Clear();

			if (_fontList != null) _fontList.Clear();

			if (_formatList != null) _formatList.Clear();

			if (_xfList != null) _xfList.Clear();

			if (_styleList != null) _styleList.Clear();
				
			if (_sstList != null) _sstList.Clear();
			if (_sstIndex != null) _sstIndex.Clear();

			if (_boundSheetList != null) _boundSheetList.Clear();

			if (_others2 != null) _others2.Clear();

			// _window1 points at a record held in _others1, so it is dropped along with that list.
			_window1 = null;
		}

		public override void Load(XlsStream Stream, BiffBOF BOF)
		{
			BIFF_HEADER Header = new BIFF_HEADER();
			byte[] XlsBuffer = new byte[BIFF_HEADER.ByteLength];
			
			// Earlier content is discarded, and records are read from the current stream position,
			// just after the globals BOF.
			Clear();

			do
			{
				//get record header Info
				if(Stream.Read(XlsBuffer, XlsBuffer.Length) != XlsBuffer.Length)
					throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));

				BIFF_HEADER.SetBytes(XlsBuffer, ref Header);

				//get record from stream
				BiffRecord XlsRecord = XlsUtils.LoadRecord(this, Stream, Header);

				try
				{
					switch(XlsRecord.ID)
					{
						// A nested BOF inside the globals section is invalid.
						case (ushort)XlsBIFF.BIFF_BOF:
							throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));

						// In these typed cases, a record whose loaded object is not of the
						// expected class is not kept in any list.
						case (ushort)XlsBIFF.BIFF_BOUNDSHEET:
							if (XlsRecord is BiffBoundSheet) _boundSheetList.Add((BiffBoundSheet)XlsRecord);
							break;

						case (ushort)XlsBIFF.BIFF_NAME:
							if (XlsRecord is BiffName) _nameList.Add((BiffName)XlsRecord);
							// Names are also kept in place among the other records, which Save writes.
							(_boundSheetList.Count > 0 ? _others2 : _others1).Add(XlsRecord);
							break;

						case (ushort)XlsBIFF.BIFF_XF:
							if (XlsRecord is BiffXF) _xfList.Add((BiffXF)XlsRecord);
							break;

						case (ushort)XlsBIFF.BIFF_FORMAT:
							if (XlsRecord is BiffFormat) _formatList.Add((BiffFormat)XlsRecord);
							break;

						case (ushort)XlsBIFF.BIFF_EOF:
							if (XlsRecord is BiffEOF) EOF = ((BiffEOF)XlsRecord);
							break;

						case (ushort)XlsBIFF.BIFF_SST:
							// SST data is parsed into _sstList and the record itself is closed
							// rather than kept, since the list writes its own data on Save.
							if (XlsRecord is BiffSST)
							{
								_sstList.Load((BiffSST)XlsRecord);
								XlsRecord.Close();
							}
							break;

						default:
							// The WINDOW1 record stays in _others1 so it is still saved in place;
							// _window1 is only a shortcut to it.
							if (XlsRecord is BiffFont) _fontList.Add((BiffFont)XlsRecord);
							else if (XlsRecord is BiffStyle) _styleList.Add((BiffStyle)XlsRecord);
							else if (XlsRecord is BiffWindow1)
							{
								_window1 = (BiffWindow1)XlsRecord;
								_others1.Add(XlsRecord);
							} else {
								// Records after the bound sheets are written after them again.
								(_boundSheetList.Count > 0 ? _others2 : _others1).Add(XlsRecord);
							}

							break;
					}
				}
				catch
				{
					if (XlsRecord != null) XlsRecord.Close();
					throw;
				}
			} while (Header.ID != (ushort)XlsBIFF.BIFF_EOF);

			// BOF is assigned only after the EOF has been reached, so an earlier exception leaves
			// it unset.
			this.BOF = BOF;
		}

		public override void Save(XlsStream Stream)
		{
			// Both ends must exist, as they do after a complete Load; otherwise a localized
			// not-loaded error is thrown.
			if (BOF == null || EOF == null)
				throw new Exception(LngRes.GetResourceManager().GetString("sSectionNotLoaded"));

			this.BOF.Save(Stream);

			_others1.Save(Stream);
			
			_fontList.Save(Stream);

			_formatList.Save(Stream);

			_xfList.Save(Stream);

			_styleList.Save(Stream);

			_boundSheetList.Save(Stream);

			_others2.Save(Stream);

			// Shared strings are written last, just before the EOF, and TotalSize counts the same
			// parts.
			_sstList.Save(Stream);

			this.EOF.Save(Stream);
		}
		#region Public properties

		public BiffNameList NameList
		{
			get { return _nameList; }
		}
		
		public BiffWindow1 Window1
		{
			get { return _window1; }
			set { _window1 = value; }
		}
		
		public BiffRecordList Others1
		{
			get { return _others1; }
		}
		
		public BiffFontList FontList
		{
			get { return _fontList; }
		}
		
		public BiffFormatList FormatList
		{
			get { return _formatList; }
		}
		
		public BiffXFList XFList
		{
			get { return _xfList; }
		}
		
		public BiffStyleList StyleList
		{
			get { return _styleList; }
		}
		
		public BiffSstList SstList
		{
			get { return _sstList; }
		}
		
		public XlsSstIndex SstIndex
		{
			get { return _sstIndex; }
		}
		
		public BiffBoundSheetList BoundSheetList
		{
			get { return _boundSheetList; }
		}
		
		public BiffRecordList Others2
		{
			get { return _others2; }
		}
			
		public override int TotalSize
		{
			get
			{
				return base.TotalSize +
					_others1.TotalSize +
					_fontList.TotalSize +
					_formatList.TotalSize +
					_xfList.TotalSize +
					_styleList.TotalSize +
					_boundSheetList.TotalSize +
					_others2.TotalSize +
					_sstList.TotalSize;
			}
		}
		
		#endregion Public properties
	}
}
