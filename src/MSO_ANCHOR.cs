/*
 * The 18-byte body of an OfficeArt client anchor record (0xF010) as Excel writes it: a 16-bit
 * flag word, then the top-left cell (column, x offset, row, y offset) and the bottom-right cell
 * in the same order, every value a 16-bit little-endian integer. Offsets are in 1/1024 of the
 * column width and 1/256 of the row height.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct MSO_ANCHOR
	{
		public const int ByteLength = 18;

		public ushort Options;
		public ushort Col1;
		public ushort Dx1;
		public ushort Row1;
		public ushort Dy1;
		public ushort Col2;
		public ushort Dx2;
		public ushort Row2;
		public ushort Dy2;

		/// <summary>
		/// Writes the nine fields in declaration order, two bytes each.
		/// </summary>
		public static byte[] GetBytes(MSO_ANCHOR Anchor)
		{
			byte[] Result = new byte[ByteLength];
			BitConverter.GetBytes(Anchor.Options).CopyTo(Result, 0);
			BitConverter.GetBytes(Anchor.Col1).CopyTo(Result, 2);
			BitConverter.GetBytes(Anchor.Dx1).CopyTo(Result, 4);
			BitConverter.GetBytes(Anchor.Row1).CopyTo(Result, 6);
			BitConverter.GetBytes(Anchor.Dy1).CopyTo(Result, 8);
			BitConverter.GetBytes(Anchor.Col2).CopyTo(Result, 10);
			BitConverter.GetBytes(Anchor.Dx2).CopyTo(Result, 12);
			BitConverter.GetBytes(Anchor.Row2).CopyTo(Result, 14);
			BitConverter.GetBytes(Anchor.Dy2).CopyTo(Result, 16);
			return Result;
		}
	}
}
