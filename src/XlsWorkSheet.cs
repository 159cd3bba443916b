/*
 * Holds one worksheet's records in memory and reads and writes them as a BIFF record stream. Load
 * clears the sheet, then reads record headers one at a time until the end record arrives. Along
 * the way it routes cells into per-row and per-column lists and column settings into their own
 * list. Everything else goes into one of two pass-through lists, split at the window record. Save
 * replays these groups in a fixed order, after first refreshing the dimensions record from the
 * current rows and columns. Cells are reachable through both Rows and Cols, because AddCell files
 * each cell in both.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

using ZalleVia.Common;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class XlsWorkSheet : XlsSection
	{
		#region Variables.Private

		/// <summary>
		/// AddCell keeps entry N of this list as the row for row number N, padding with empty rows
		/// where needed.
		/// </summary>
		private XlsRowList _rows;
		private XlsColList _cols;
		private XlsColInfoList _colInfoList;
		/// <summary>
		/// Records met before the dimensions record; Save writes them right after BOF.
		/// </summary>
		private BiffRecordList _others1;
		/// <summary>
		/// Records from the dimensions record onward; Save writes them after the rows.
		/// </summary>
		private BiffRecordList _others2;
		private BiffRecordList _hlinks;
		private BiffRecordList _others3;
		private XlsChartSheetList _charts;
		private BiffWindow2 _window2;
		private BiffDimensions _dimensions;
		/// <summary>
		/// These defaults stand until Load reads the matching default width and height records.
		/// </summary>
		private int _defColWidth = 8;
		private int _defRowHeight = 255;

		#endregion

		#region Constructors.Public

		public XlsWorkSheet(XlsWorkbook Workbook) : base(Workbook)
		{
			_rows = new XlsRowList(Workbook);
			_cols = new XlsColList(Workbook);
			_colInfoList = new XlsColInfoList(Workbook);
			_others1 = new BiffRecordList(Workbook);
			_others2 = new BiffRecordList(Workbook);
			_hlinks = new BiffRecordList(Workbook);
			_others3 = new BiffRecordList(Workbook);
			_charts = new XlsChartSheetList(Workbook);
		}

		#endregion

		#region Methods.Private

		/// <summary>
		/// Rewrites the dimensions record from the first and last entries of Rows and Cols, storing
		/// the last number plus one. For example, rows 0 through 9 give FirstRow 0 and LastRow 10,
		/// and an empty sheet gives all zeros. It does nothing when no dimensions record is set.
		/// </summary>
		private void FixDimensions()
		{
			// Dimensions MUST be greater than any value in the file
			if (_dimensions == null)
			{
				return;
			}
			if (Rows.Count > 0)
			{
				_dimensions.FirstRow = Rows[0].RowNumber;
				_dimensions.LastRow = Rows[Rows.Count - 1].RowNumber + 1;
			}
			else
			{
				_dimensions.FirstRow = 0;
				_dimensions.LastRow = 0;
			}
			if (Cols.Count > 0)
			{
				_dimensions.FirstCol = (ushort)Cols[0].ColNumber;
				_dimensions.LastCol = (ushort)(Cols[Cols.Count - 1].ColNumber + 1);
			}
			else
			{
				_dimensions.FirstCol = 0;
				_dimensions.LastCol = 0;
			}
			_dimensions.Reserved = 0;
		}

		#endregion

		#region Methods.Public

		/// <summary>
		/// Throws when Row is outside 0..65535 or Col is outside 0..255. Inside those ranges but
		/// past the current row or column count, it returns null. Otherwise it looks up the column
		/// in that row's cell list and returns the match, or null.
		/// </summary>
		public BiffCell GetCells(int Row, int Col)
		{
			if (Row < 0 || Row > 65535)
			{
				throw new Exception(string.Format(LngRes.GetResourceManager().GetString("sInvalidRow"), Row));
			}
			if (Col < 0 || Col > 255)
			{
				throw new Exception(string.Format(LngRes.GetResourceManager().GetString("sInvalidCol"), Col));
			}
			if (Row >= this.RowCount || Col >= this.ColCount)
			{
				return null;
			}
			int i = 0;
			if (_rows[Row].Find(Col, ref i))
			{
				return _rows[Row][i];
			}
			return null;
		}

		/// <summary>
		/// Clears every child list, drops the dimensions record and then the base section state.
		/// Load calls this first, so a reload does not mix old and new records.
		/// </summary>
		public void Clear()
		{
			if (_rows != null)
			{
				_rows.Clear();
			}
			if (_cols != null)
			{
				_cols.Clear();
			}
			if (_colInfoList != null)
			{
				_colInfoList.Clear();
			}
			if (_others1 != null)
			{
				_others1.Clear();
			}
			if (_others2 != null)
			{
				_others2.Clear();
			}
			if (_hlinks != null)
			{
				_hlinks.Clear();
			}
			if (_others3 != null)
			{
				_others3.Clear();
			}
			if (_charts != null)
			{
				_charts.Clear();
			}
			_dimensions = null;
			base.Clear();
		}

		/// <summary>
		/// Pads Rows and Cols with empty entries up to the cell's row and column, then adds the
		/// cell to both its row list and its column list. A cell at row 3 on an empty sheet adds
		/// rows 0 to 3.
		/// </summary>
		public void AddCell(BiffCell Cell)
		{
			int i = 0;
			// Add rows
			for (i = _rows.Count; i <= Cell.Row; i++)
			{
				_rows.Add(new XlsRow(Workbook));
			}
			_rows[Cell.Row].Add(Cell);
			// Add cols
			for (i = _cols.Count; i <= Cell.Col; i++)
			{
				_cols.Add(new XlsCol(Workbook));
			}
			_cols[Cell.Col].Add(Cell);
		}

		/// <summary>
		/// Expands a record that carries several cells into single cells, reading Multiple.Cell
		/// until Multiple reports EOF.
		/// </summary>
		public void AddMultiple(BiffMultiple Multiple)
		{
			while (!Multiple.EOF)
			{
				AddCell(Multiple.Cell);
			}
		}

		#endregion

		#region Methods.Protected

		public override void Load(XlsStream Stream, BiffBOF BOF)
		{
			BIFF_HEADER Biff = new BIFF_HEADER();
			byte[] Buffer = new byte[BIFF_HEADER.ByteLength];
			Clear();
			// Unclassified records go into this list until the dimensions record switches the
			// target to _others2.
			BiffRecordList Others = _others1;
			BiffShrFmlaList Shared = new BiffShrFmlaList(null);
			BiffFormula LastFormula = null;
			try
			{
				do
				{
					// A short read means the stream ended inside a header, which is reported as an
					// invalid file.
					if (Stream.Read(Buffer, Buffer.Length) != Buffer.Length)
					{
						throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
					}
					BIFF_HEADER.SetBytes(Buffer, ref Biff);
					BiffRecord Record = XlsUtils.LoadRecord(this, Stream, Biff);
					try
					{
						// The record with this ID becomes Window2. Through the else branch below,
						// it is also the first record kept in _others2.
						if (Biff.ID == 0x23E)
						{
							Others = _others2;
							_window2 = Record as BiffWindow2;
						}
						// Remembered so that a following string record can supply its cached text.
						if (Record is BiffFormula)
						{
							LastFormula = Record as BiffFormula;
						}
						if (Record is BiffDefColWidth)
						{
							_defColWidth = (Record as BiffDefColWidth).Width;
						}
						if (Record is BiffDefRowHeight)
						{
							_defRowHeight = (Record as BiffDefRowHeight).Height;
						}
						if (Record is BiffBOF)
						{
							// An embedded chart: its records stay in place among the others, so
							// that Save writes them where they were.
							XlsChartSheet Chart = new XlsChartSheet(Workbook);
							Chart.Load(Stream, Record as BiffBOF);
							_charts.Add(Chart);
							Others.Add(Record);
							foreach (BiffRecord Item in Chart.RecordList)
							{
								Others.Add(Item);
							}
							Others.Add(Chart.EOF);
							continue;
						}
						if (Record is BiffColInfo)
						{
							_colInfoList.AddRecord(Record as BiffColInfo);
						}
						else if (Record is BiffCell)
						{
							AddCell(Record as BiffCell);
						}
						else if (Record is BiffMultiple)
						{
							AddMultiple(Record as BiffMultiple);
							// Dispose this record because we have
							// copied its cell information in
							// each others item
							Record.Close();
							Record = null;
						}
						else if (Record is BiffShrFmla)
						{
							Shared.Add(Record as BiffShrFmla);
						}
						else if (Record is BiffString)
						{
							// A string record is valid only after a formula. Its text becomes that
							// formula's value, and the record itself is dropped.
							if (LastFormula == null)
							{
								throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
							}
							LastFormula.Value = (Record as BiffString).Value;
							Record.Close();
							Record = null;
						}
						else if (Record is BiffEOF)
						{
							EOF = Record as BiffEOF;
						}
						else if (Record is BiffDimensions)
						{
							_dimensions = Record as BiffDimensions;
							// Rows, drawings and notes follow the dimensions, so they are written
							// after the cells.
							Others = _others2;
						}
						else if (Record is BiffHLink)
						{
							// Records after the hyperlinks are written after them again.
							_hlinks.Add(Record);
							Others = _others3;
						}
						else
						{
							Others.Add(Record);
						}
					}
					catch
					{
						// On any failure the current record is closed before the exception is
						// rethrown, so it is not left open.
						if (Record != null)
						{
							Record.Close();
						}
						throw;
					}
				} while (Biff.ID != XlsBiffSheetItems.bsiEOF);
			}
			finally
			{
				Shared = null;
			}
			// BOF is assigned only after the end record has been read.
			this.BOF = BOF;
		}

		/// <summary>
		/// Writes BOF, the leading records, column info, dimensions, each row, the trailing record
		/// lists and EOF, in that order. BOF and EOF must be set, as they are after Load.
		/// Dimensions must already be assigned, because it is written right after FixDimensions
		/// refreshes it.
		/// </summary>
		public override void Save(XlsStream Stream)
		{
			if (this.BOF == null || this.EOF == null)
			{
				throw new Exception(LngRes.GetResourceManager().GetString("sSectionNotLoaded"));
			}

			this.BOF.Save(Stream);
			_others1.Save(Stream);
			_colInfoList.Save(Stream);

			FixDimensions();
			_dimensions.Save(Stream);
			foreach (XlsRow Row in Rows)
			{
				Row.Save(Stream);
			}

			_others2.Save(Stream);
			_hlinks.Save(Stream);
			_others3.Save(Stream);
			this.EOF.Save(Stream);
		}

		#endregion

		#region Properties.Override

		/// <summary>
		/// Adds one record header plus one dimensions body to the list sizes, because Save writes
		/// the dimensions record on its own.
		/// </summary>
		public override int TotalSize
		{
			get
			{
				return base.TotalSize + _others1.TotalSize + _colInfoList.TotalSize +
					Marshal.SizeOf(typeof(BIFF_DIMENSIONS)) + BIFF_HEADER.ByteLength +
					_rows.TotalSize + _others2.TotalSize + _hlinks.TotalSize + _others3.TotalSize;
			}
		}

		#endregion

		#region Properties.Public

		/// <summary>
		/// Reads the name from the workbook's bound sheet list at this sheet's place in the
		/// worksheet list.
		/// </summary>
		public string Name
		{
			get { return this.Workbook.Globals.BoundSheetList[Workbook.WorkSheets.IndexOf(this)].Name; }
		}

		public BiffWindow2 Window2
		{
			get { return _window2; }
			set { _window2 = value; }
		}

		public XlsRowList Rows
		{
			get { return _rows; }
		}

		public int RowCount
		{
			get { return _rows.Count; }
		}

		public XlsColList Cols
		{
			get { return _cols; }
		}

		public int ColCount
		{
			get { return _cols.Count; }
		}

		public XlsColInfoList ColInfoList
		{
			get { return _colInfoList; }
		}

		public BiffRecordList Others1
		{
			get { return _others1; }
		}

		public BiffRecordList Others2
		{
			get { return _others2; }
		}

		public BiffRecordList HLinks
		{
			get { return _hlinks; }
		}

		public BiffRecordList Others3
		{
			get { return _others3; }
		}

		public XlsChartSheetList Charts
		{
			get { return _charts; }
		}

		public BiffDimensions Dimensions
		{
			get { return _dimensions; }
			set { _dimensions = value; }
		}

		public int DefColWidth
		{
			get { return _defColWidth; }
		}

		public int DefRowHeight
		{
			get { return _defRowHeight; }
		}

		#endregion
	}
}
