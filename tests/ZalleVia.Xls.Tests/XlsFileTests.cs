/*
 * Tests XlsFile from loading to saving. The inputs are the chart.xls fixture and a workbook that
 * NPOI builds in memory. Each saved result is opened again with XlsFile, and with NPOI's HSSF
 * reader as a second parser. Drawing records and the shared string table are written alone and
 * parsed by NPOI's Escher and SST readers. Tests that write temporary files delete them again.
 */
using System;
using System.IO;
using NPOI.DDF;
using NPOI.HSSF.Record;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using OpenMcdf;
using Xunit;
using ZalleVia.QExport.Localization;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.File;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.Tests
{
	public class XlsFileTests
	{
		// chart.xls was written by LibreOffice from chart.fods: sheets Alpha, Beta and Gamma, a
		// note, a hyperlink and an embedded chart.
		private static readonly string Fixture = Path.Combine(AppContext.BaseDirectory, "fixtures", "chart.xls");
		/// <summary>
		/// Each character above U+00FF makes the string UTF-16, so these 8000 characters need 16000
		/// bytes. One record's 8224 data bytes cannot hold that, so the string must go over
		/// CONTINUE records.
		/// </summary>
		private static readonly string LongText = new string('x', 5000) + new string('\u0416', 3000);

		/// <summary>
		/// FileName must be set before Load, because Load reads the file named there.
		/// </summary>
		private static XlsFile Open(string FileName)
		{
			XlsFile File = new XlsFile();
			File.FileName = FileName;
			File.Load();
			return File;
		}

		/// <summary>
		/// A GUID in "N" format gives 32 hex digits, so tests running at the same time never write
		/// to the same path.
		/// </summary>
		private static string TempFile()
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
		}

		/// <summary>
		/// A workbook written by NPOI: a NUMBER, booleans and errors, a formula with a text
		/// result, a blank, a defined name, a sheet name that needs UTF-16 and a shared string long
		/// enough to be split by CONTINUE records.
		/// </summary>
		private static string MakeNpoiFile()
		{
			HSSFWorkbook Book = new HSSFWorkbook();
			ISheet Sheet = Book.CreateSheet("Data");
			IRow Row = Sheet.CreateRow(0);
			Row.CreateCell(0).SetCellValue(3.14159);
			Row.CreateCell(1).SetCellValue(true);
			Row.CreateCell(2).SetCellErrorValue(FormulaError.DIV0.Code);
			Row.CreateCell(3).SetCellFormula("\"ab\"&\"cd\"");
			// A cell with a style and no value is written as a BLANK record, which GetCells
			// returns as BiffBlank.
			Row.CreateCell(4).CellStyle = Book.CreateCellStyle();
			Row.CreateCell(5).SetCellValue(LongText);
			Book.CreateSheet("\u041B\u0438\u0441\u0442").CreateRow(0).CreateCell(0).SetCellValue(1);
			IName Name = Book.CreateName();
			Name.NameName = "Total";
			Name.RefersToFormula = "Data!$A$1:$B$2";
			// This stores the cached result "abcd" in the FORMULA cell, which the reader returns
			// through AsObject.
			HSSFFormulaEvaluator.EvaluateAllFormulaCells(Book);
			string FileName = TempFile();
			using (FileStream Stream = System.IO.File.Create(FileName))
				Book.Write(Stream);
			return FileName;
		}

		/// <summary>
		/// HSSFWorkbook reads the whole stream in its constructor, so closing the FileStream when
		/// the using block ends leaves the workbook readable.
		/// </summary>
		private static HSSFWorkbook OpenWithNpoi(string FileName)
		{
			using (FileStream Stream = System.IO.File.OpenRead(FileName))
				return new HSSFWorkbook(Stream);
		}

		/// <summary>
		/// IndexOfName is case-sensitive: "beta" gives -1 even though "Beta" exists.
		/// </summary>
		[Fact]
		public void LoadsSheetsByName()
		{
			XlsFile File = Open(Fixture);
			Assert.True(File.Loaded);
			XlsWorkSheetList Sheets = File.Workbook.WorkSheets;
			Assert.Equal(3, Sheets.Count);
			Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, new[] { Sheets[0].Name, Sheets[1].Name, Sheets[2].Name });
			Assert.Equal(1, Sheets.IndexOfName("Beta"));
			Assert.Equal(-1, Sheets.IndexOfName("beta"));
		}

		[Fact]
		public void ReadsCellValuesOfEveryRecordKind()
		{
			XlsWorkSheet Alpha = Open(Fixture).Workbook.WorkSheets[0];
			Assert.IsType<BiffRK>(Alpha.GetCells(0, 0));
			Assert.Equal(1.5, Alpha.GetCells(0, 0).AsFloat);
			Assert.Equal("hello", Alpha.GetCells(0, 1).AsString);
			Assert.Equal(new object[] { 7.0, 8.0, 9.0 }, new[] { Alpha.GetCells(1, 0).AsObject, Alpha.GetCells(1, 1).AsObject, Alpha.GetCells(1, 2).AsObject });
			Assert.True(Alpha.GetCells(3, 1).IsFormula);
			Assert.Equal(3.0, Alpha.GetCells(3, 1).AsObject);
			Assert.IsType<BiffBlank>(Alpha.GetCells(4, 0));
			Assert.IsType<BiffBlank>(Alpha.GetCells(4, 4));
			// A position with no record gives null, not a blank cell.
			Assert.Null(Alpha.GetCells(4, 1));

			string FileName = MakeNpoiFile();
			XlsWorkSheet Data = Open(FileName).Workbook.WorkSheets[0];
			Assert.IsType<BiffNumber>(Data.GetCells(0, 0));
			Assert.Equal(3.14159, Data.GetCells(0, 0).AsFloat);
			// A boolean cell comes back as a bool through AsObject, and an error cell comes back
			// as its error text.
			Assert.Equal(true, Data.GetCells(0, 1).AsObject);
			Assert.Equal("#DIV/0!", Data.GetCells(0, 2).AsObject);
			Assert.Equal("abcd", Data.GetCells(0, 3).AsObject);
			Assert.IsType<BiffBlank>(Data.GetCells(0, 4));
			// The long string is read back whole, even though it was split over CONTINUE records.
			Assert.Equal(LongText, Data.GetCells(0, 5).AsString);
			System.IO.File.Delete(FileName);
		}

		[Fact]
		public void ExposesWorkbookGlobals()
		{
			string FileName = MakeNpoiFile();
			XlsGlobals Globals = Open(FileName).Workbook.Globals;
			Assert.Equal("Arial", Globals.FontList[0].Name);
			// A BIFF8 workbook has 15 style XFs and then at least one cell XF, so the list holds
			// 16 or more.
			Assert.True(Globals.XFList.Count >= 16);
			Assert.True(Globals.StyleList.Count > 0);
			Assert.Equal("Total", Globals.NameList[0].Name);
			Assert.Equal("\u041B\u0438\u0441\u0442", Globals.BoundSheetList[1].Name);
			Assert.Equal("Data", Globals.BoundSheetList.GetName(0));
			// Defined names are written back on save.
			XlsFile Book = Open(FileName);
			// A shared string longer than one record is not saved, so the long text gives way first.
			Book.Workbook.WorkSheets[0].GetCells(0, 5).AsString = "short";
			Book.FileName = TempFile();
			Book.Save();
			Assert.Equal("Data!$A$1:$B$2", OpenWithNpoi(Book.FileName).GetName("Total").RefersToFormula);
			System.IO.File.Delete(Book.FileName);
			System.IO.File.Delete(FileName);

			XlsWorkSheet Alpha = Open(Fixture).Workbook.WorkSheets[0];
			// A custom format (number 164 onward) that holds y, m or d makes the cell a date.
			Assert.True(Alpha.GetCells(5, 1).IsDateTime);
			Assert.Equal(new DateTime(2024, 3, 1), Alpha.GetCells(5, 1).AsDateTime);
			Assert.False(Alpha.GetCells(0, 0).IsDateTime);
			BiffCell Date = Alpha.GetCells(5, 1);
			Assert.True(Date.IsDateOnly);
			Assert.False(Date.IsTimeOnly);
			// FromOADate(0.75) is 18:00 on day zero, so the whole-day part is 0 and the cell now
			// counts as time only.
			Date.AsDateTime = DateTime.FromOADate(0.75);
			Assert.True(Date.IsTimeOnly);

			// 255 is 0x0000FF, which is red in the 0x00BBGGRR order of XLS_STANDARD_PALETTE.
			// Str2XlsClr turns the decimal text back into the colour.
			Assert.Equal("255", XlsUtils.XlsClr2Str(XlsColor.clrRed));
			Assert.Equal(XlsColor.clrRed, XlsUtils.Str2XlsClr("255"));
			Assert.Equal(XlsColor.clrBlue, XlsUtils.Str2XlsClr(XlsUtils.XlsClr2Str(XlsColor.clrBlue)));
		}

		[Fact]
		public void ChangesCellsAndSheetsAndSavesThem()
		{
			XlsFile File = Open(Fixture);
			XlsWorkSheet Alpha = File.Workbook.WorkSheets[0];
			Alpha.GetCells(0, 0).AsFloat = 2.5;
			Alpha.GetCells(0, 1).AsString = "changed";
			// A NUMBER record body is 14 bytes: row, column and XF index (two bytes each), then an
			// 8-byte double. The properties below fill that zeroed buffer.
			BiffNumber Number = new BiffNumber(Alpha, 0x203, 14, new byte[14]);
			Number.Row = 7;
			Number.Col = 2;
			// XF 15 is the first cell XF after the 15 style XFs.
			Number.XFIndex = 15;
			Number.AsFloat = 42.25;
			Alpha.AddCell(Number);

			// A new sheet is a BOF, a DIMENSIONS, a WINDOW2 and an EOF record, with its name in a bound sheet.
			XlsWorkSheet Added = new XlsWorkSheet(File.Workbook);
			// The BOF body is copied from an existing worksheet, so the new sheet's BOF also says
			// worksheet (0x10).
			Added.BOF = new BiffBOF(Added, 0x809, 16, (byte[])File.Workbook.WorkSheets[1].BOF.Data.Clone());
			Added.Dimensions = new BiffDimensions(Added, 0x200, 14, new byte[14]);
			Added.Others2.Add(new BiffWindow2(Added, 0x23E, 18, (byte[])File.Workbook.WorkSheets[1].Window2.Data.Clone()));
			Added.EOF = new BiffEOF(Added, 0x0A, 0, new byte[0]);
			// BOUNDSHEET body: a 4-byte BOF offset (filled in on save), a visibility byte, a sheet
			// type byte, the name length 3, an option byte 0 for 8-bit characters, then "New".
			byte[] Bound = new byte[] { 0, 0, 0, 0, 0, 0, 3, 0, (byte)'N', (byte)'e', (byte)'w' };
			File.Workbook.Globals.BoundSheetList.Insert(0, new BiffBoundSheet(File.Workbook.Globals, 0x85, (ushort)Bound.Length, Bound));
			// The bound sheet and the worksheet go in at the same index, so the two lists stay
			// paired by position.
			File.Workbook.WorkSheets.Insert(0, Added);
			// The zeroed body leaves Row and Col at 0, so this cell is A1 of the new sheet.
			BiffNumber First = new BiffNumber(Added, 0x203, 14, new byte[14]);
			First.XFIndex = 15;
			First.AsFloat = 5;
			Added.AddCell(First);

			string FileName = TempFile();
			File.FileName = FileName;
			File.Save();

			XlsWorkSheetList Sheets = Open(FileName).Workbook.WorkSheets;
			Assert.Equal(0, Sheets.IndexOfName("New"));
			Assert.Equal(5.0, Sheets[0].GetCells(0, 0).AsFloat);
			// Alpha now has index 1 because "New" was inserted in front of it.
			Assert.Equal(2.5, Sheets[1].GetCells(0, 0).AsFloat);
			Assert.Equal("changed", Sheets[1].GetCells(0, 1).AsString);
			Assert.Equal(42.25, Sheets[1].GetCells(7, 2).AsFloat);

			HSSFWorkbook Npoi = OpenWithNpoi(FileName);
			Assert.Equal("New", Npoi.GetSheetName(0));
			Assert.Equal(5, Npoi.GetSheetAt(0).GetRow(0).GetCell(0).NumericCellValue);
			ISheet NpoiAlpha = Npoi.GetSheet("Alpha");
			Assert.Equal(2.5, NpoiAlpha.GetRow(0).GetCell(0).NumericCellValue);
			Assert.Equal("changed", NpoiAlpha.GetRow(0).GetCell(1).StringCellValue);
			Assert.Equal(42.25, NpoiAlpha.GetRow(7).GetCell(2).NumericCellValue);
			// A cell the test did not touch is written back with its value.
			Assert.Equal(9, NpoiAlpha.GetRow(1).GetCell(2).NumericCellValue);
			Assert.Equal("second", Npoi.GetSheet("Beta").GetRow(0).GetCell(0).StringCellValue);
			System.IO.File.Delete(FileName);

			// Saving dropped the unused "hello" entry; a string added before that is still found.
			File.Workbook.WorkSheets[2].GetCells(0, 0).AsString = "changed";
			// WorkSheets[2] is now Beta. FileName still holds the path deleted above, so this save
			// writes that path again.
			File.Save();
			Assert.Equal("changed", OpenWithNpoi(FileName).GetSheet("Beta").GetRow(0).GetCell(0).StringCellValue);
			System.IO.File.Delete(FileName);
		}

		[Fact]
		public void RowAndColumnListsFindAfterAddAndInsert()
		{
			XlsFile File = Open(Fixture);
			XlsWorkSheet Alpha = File.Workbook.WorkSheets[0];
			// XlsRowList keeps its rows sorted by RowNumber, whatever the Add and Insert order.
			// Adding row 5, inserting row 2 at index 0 and adding row 0 gives the order 0, 2, 5.
			XlsRowList Rows = new XlsRowList(File.Workbook);
			Rows.Add(Alpha.Rows[5]);
			Rows.Insert(0, Alpha.Rows[2]);
			Rows.Add(Alpha.Rows[0]);
			int Index = -1;
			Assert.True(Rows.Find(2, ref Index));
			Assert.Equal(1, Index);
			Assert.Equal(new[] { 0, 2, 5 }, new[] { Rows[0].RowNumber, Rows[1].RowNumber, Rows[2].RowNumber });
			// When Find does not find a row, Index is set to where that row would go: 3 falls
			// between 2 and 5, so Index is 2.
			Assert.False(Rows.Find(3, ref Index));
			Assert.Equal(2, Index);

			XlsColList Cols = new XlsColList(File.Workbook);
			Cols.Add(Alpha.Cols[1]);
			// Inserting column 0 at index 1 still leaves the columns sorted, so column 1 is found
			// at index 1.
			Cols.Insert(1, Alpha.Cols[0]);
			Assert.True(Cols.Find(1, ref Index));
			Assert.Equal(1, Index);
			// A column's Find searches its cells by row. Row 5 of column A is the hyperlink cell.
			Assert.True(Alpha.Cols[0].Find(5, ref Index));
			Assert.Equal("link", Alpha.Cols[0][Index].AsString);
		}

		[Fact]
		public void KeepsNotesLinksDrawingsAndChartsOnSave()
		{
			XlsFile File = Open(Fixture);
			Assert.Single(File.Workbook.WorkSheets[0].HLinks);
			Assert.Single(File.Workbook.WorkSheets[2].Charts);
			string FileName = TempFile();
			File.FileName = FileName;
			File.Save();

			HSSFWorkbook Npoi = OpenWithNpoi(FileName);
			ISheet Alpha = Npoi.GetSheet("Alpha");
			// The note sits on B1, which is row 0, column 1 in NPOI's CellAddress.
			Assert.Equal("a note", Alpha.GetCellComment(new NPOI.SS.Util.CellAddress(0, 1)).String.String);
			Assert.Equal("https://example.com/", Alpha.GetHyperlinkList()[0].Address);
			Assert.Single(((HSSFPatriarch)Npoi.GetSheet("Gamma").DrawingPatriarch).Children);
			Assert.Single(Open(FileName).Workbook.WorkSheets[2].Charts);
			System.IO.File.Delete(FileName);

			// A picture too big for one record: each bound sheet still gives its sheet's offset.
			HSSFWorkbook Book = new HSSFWorkbook();
			// 20000 bytes of picture data is more than one record can hold, so the drawing group
			// goes over several records. Those records move every later sheet's BOF.
			int Picture = Book.AddPicture(new byte[20000], PictureType.PNG);
			Book.CreateSheet("Picture").CreateDrawingPatriarch().CreatePicture(new HSSFClientAnchor(0, 0, 0, 0, 0, 0, 2, 2), Picture);
			Book.CreateSheet("After").CreateRow(0).CreateCell(0).SetCellValue(1);
			using (FileStream Stream = System.IO.File.Create(FileName))
				Book.Write(Stream);
			File = Open(FileName);
			File.Save();
			// The raw Workbook stream is read from the compound file, so each BOFPos is checked
			// against the bytes actually written.
			byte[] Bytes;
			using (RootStorage Root = RootStorage.OpenRead(FileName))
			using (CfbStream Stream = Root.OpenStream("Workbook"))
			using (MemoryStream Copy = new MemoryStream())
			{
				Stream.CopyTo(Copy);
				Bytes = Copy.ToArray();
			}
			// 0x809 is the BOF record ID, so each offset must land exactly at the start of its
			// sheet.
			foreach (BiffBoundSheet Sheet in Open(FileName).Workbook.Globals.BoundSheetList)
				Assert.Equal(0x809, BitConverter.ToUInt16(Bytes, Sheet.BOFPos));
			System.IO.File.Delete(FileName);
		}

		[Fact]
		public void ClearEmptiesTheWorkbookAndLoadStillWorks()
		{
			XlsFile File = Open(Fixture);
			File.Clear();
			Assert.False(File.Loaded);
			Assert.Empty(File.Workbook.WorkSheets);
			Assert.Empty(File.Workbook.Globals.BoundSheetList);
			// Clear keeps FileName, so Load can read the same file again.
			File.Load();
			Assert.True(File.Loaded);
			Assert.Equal("hello", File.Workbook.WorkSheets[0].GetCells(0, 1).AsString);
		}

		[Fact]
		public void ReportsBadFilesWithLocalizedMessages()
		{
			// A new XlsFile has no FileName, so Load fails before opening anything.
			Exception Error = Assert.Throws<Exception>(() => new XlsFile().Load());
			Assert.Equal(LngRes.GetResourceManager().GetString("sFileNameNotDefined"), Error.Message);

			string Missing = Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N") + ".xls");
			Error = Assert.Throws<Exception>(() => Open(Missing));
			Assert.Equal(string.Format(LngRes.GetResourceManager().GetString("sFileDoesNotExist"), Missing), Error.Message);

			// The .fods file is not a compound file. ReadOleStream turns that into the
			// sExcelInvalid message.
			Error = Assert.Throws<Exception>(() => Open(Path.ChangeExtension(Fixture, ".fods")));
			Assert.Equal(LngRes.GetResourceManager().GetString("sExcelInvalid"), Error.Message);

			// A cell read as the wrong type names the cell, counted from A1.
			XlsWorkSheet Alpha = Open(Fixture).Workbook.WorkSheets[0];
			// Cell (1, 2) holds the number 9. Row 1 becomes "2" and column 2 becomes "C", so the
			// message names C2.
			Error = Assert.Throws<Exception>(() => Alpha.GetCells(1, 2).AsBoolean);
			Assert.Equal(string.Format(LngRes.GetResourceManager().GetString("sCellAccessError"), "C2", "Boolean"), Error.Message);
			// Row 70000 is past the 65536 rows a BIFF8 sheet can have.
			Assert.Throws<Exception>(() => Alpha.GetCells(70000, 0));
		}

		[Fact]
		public void RKValuesDecodeAndEncodeEachForm()
		{
			XlsWorkSheet Alpha = Open(Fixture).Workbook.WorkSheets[0];
			BiffCell Cell = Alpha.GetCells(0, 0);
			// Integer, integer / 100, double and double / 100 forms.
			foreach (double Value in new[] { 7.0, -123456.0, 1.23, -0.05, 1.5, 0.125 })
			{
				Cell.AsFloat = Value;
				Assert.Equal(Value, Cell.AsFloat);
			}
			// One third fits none of the RK forms exactly, so it is compared only to six decimal
			// places.
			Cell.AsFloat = 1.0 / 3;
			Assert.Equal(1.0 / 3, Cell.AsFloat, 6);
		}

		[Fact]
		public void DrawingRecordsWriteTheSameBytesToStreamAndArray()
		{
			byte[] Jpeg = new byte[100];
			for (int i = 0; i < Jpeg.Length; i++) Jpeg[i] = (byte)(i + 1);
			string PictureFile = TempFile();
			System.IO.File.WriteAllBytes(PictureFile, Jpeg);
			// MsoOPTData(Options, string) sets the 0x8000 complex bit on 0x0380 and 0x0381. The
			// text goes after both 6-byte entries.
			MsoOPT Opt = new MsoOPT(3, 0);
			Opt.Values.Add(new MsoOPTData(0x0380, "first"));
			Opt.Values.Add(new MsoOPTData(0x0381, "second"));
			// A picture from a stream, the same picture from a file, and a property table with two texts.
			foreach (MsoObject Record in new MsoObject[] { new MsoBLIPData(0, 0, string.Empty, new MemoryStream(Jpeg), 5),
				new MsoBLIPData(0, 0, PictureFile, null, 5), Opt })
			{
				// Size must be the exact byte count: the buffer is allocated from it, and Position
				// must end at its length.
				byte[] Array = new byte[Record.Size];
				int Position = 0;
				Record.AssignToByteArray(Array, ref Position);
				Assert.Equal(Array.Length, Position);
				byte[] Saved;
				// With a null name, Dispose skips creating the compound file, so the stream is
				// only an in-memory buffer.
				using (WriteOleStream Stream = new WriteOleStream(null))
				{
					Record.Save(Stream);
					Saved = new byte[Stream.Length];
					Stream.Position = 0;
					Stream.ReadExactly(Saved, 0, Saved.Length);
				}
				// Save and AssignToByteArray must produce the same bytes for the same record.
				Assert.Equal(Array, Saved);

				DefaultEscherRecordFactory Factory = new DefaultEscherRecordFactory();
				EscherRecord Escher = Factory.CreateRecord(Saved, 0);
				// FillFields returns the bytes it used. That must equal the whole buffer, so the
				// header lengths cover exactly what was written.
				Assert.Equal(Saved.Length, Escher.FillFields(Saved, 0, Factory));
				if (Escher is EscherBlipRecord Blip)
					Assert.Equal(Jpeg, Blip.PictureData);
				else
					Assert.Equal(System.Text.Encoding.Unicode.GetBytes("second"), ((EscherComplexProperty)((EscherOptRecord)Escher).EscherProperties[1]).ComplexData);
			}
			System.IO.File.Delete(PictureFile);

			// A source shorter than the count asked for gives only its own bytes.
			using (WriteOleStream Stream = new WriteOleStream(null))
			{
				// CopyFrom returns the bytes it actually copied: 100 here, even though 200 were
				// asked for.
				Assert.Equal(Jpeg.Length, Stream.CopyFrom(new MemoryStream(Jpeg), 200));
				Assert.Equal(Jpeg.Length, Stream.Length);
			}
		}

		[Fact]
		public void SharedStringsReuseEntriesAndSplitLongStringsOverContinueRecords()
		{
			SstStrings Strings = new SstStrings();
			// AddString returns the index of the string in the table. Adding "b" again gives back
			// its first index, 0.
			Assert.Equal(0, Strings.AddString("b"));
			Assert.Equal(1, Strings.AddString("a"));
			Assert.Equal(0, Strings.AddString("b"));
			// 16000 characters take four records; the strings after it must still line up.
			string Longer = LongText + LongText;
			string Middle = new string('m', 1000);
			Assert.Equal(2, Strings.AddString(Longer));
			Strings.AddString("after");
			Strings.AddString(Middle);
			MemoryStream Stream = new MemoryStream();
			Strings.Save(Stream);
			Stream.Position = 0;
			// NextRecord reads the SST record header. SSTRecord then follows the CONTINUE records
			// itself while reading the strings.
			RecordInputStream Input = new RecordInputStream(Stream);
			Input.NextRecord();
			SSTRecord Sst = new SSTRecord(Input);
			Assert.Equal(new[] { "b", "a", Longer, "after", Middle },
				new[] { Sst.GetString(0).String, Sst.GetString(1).String, Sst.GetString(2).String, Sst.GetString(3).String, Sst.GetString(4).String });
		}
	}
}
