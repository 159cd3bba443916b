// Reads an .xls workbook, prints every worksheet's cells, adds one cell and saves under a new name.
// Usage: example <in.xls> <out.xls>
using System;
using ZalleVia.Xls.File;

class Program
{
	static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: example <in.xls> <out.xls>");
			return 2;
		}

		XlsFile File = new XlsFile();
		File.FileName = args[0];
		File.Load();

		foreach (XlsWorkSheet Sheet in File.Workbook.WorkSheets)
		{
			Console.WriteLine("Sheet: " + Sheet.Name);
			for (int Row = 0; Row < Sheet.RowCount; Row++)
				for (int Col = 0; Col < Sheet.ColCount; Col++)
				{
					BiffCell Cell = Sheet.GetCells(Row, Col);
					if (Cell != null)
						Console.WriteLine("{0}\t{1}\t{2}", Row, Col, Cell.AsObject);
				}
		}

		// Add a number cell under the last row of the first sheet.
		XlsWorkSheet First = File.Workbook.WorkSheets[0];
		BiffNumber Number = new BiffNumber(First, 0x203, 14, new byte[14]);
		Number.Row = (ushort)First.RowCount;
		Number.XFIndex = 15;
		Number.AsFloat = 42;
		First.AddCell(Number);

		File.FileName = args[1];
		File.Save();
		Console.WriteLine("Saved " + args[1]);
		return 0;
	}
}
