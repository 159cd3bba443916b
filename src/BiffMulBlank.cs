/*
 * Splits a multiple-blank record into single BLANK cell records. Each read of Cell builds a 6-byte
 * record from the row, the first column plus _col, and the _col-th 2-byte XF index, then advances
 * _col.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffMulBlank : BiffMultiple
	{

		public BiffMulBlank(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
		public override bool EOF
		{
			// For example, DataSize 10 (a 4-byte head, two XF entries and 2 trailing bytes) keeps
			// EOF false at _col 1 (8 < 10) and makes it true at 2 (10 >= 10).
			get { return (4 + (_col + 1) * Marshal.SizeOf(typeof(ushort))) >= DataSize; }
		}
		public override BiffCell Cell
		{
			get
			{
				int Count = 4 + Marshal.SizeOf(typeof(ushort));
				byte[] b = new byte[Count];
				try
				{
					XlsUtils.SetUInt16(b, 0, XlsUtils.GetUInt16(Data, 0));
					XlsUtils.SetUInt16(b, 2, (ushort)(XlsUtils.GetUInt16(Data, 2) + _col));

					XlsUtils.SetUInt16(b, 4, XlsUtils.GetUInt16(Data, 4 + _col * 2));

					_col++;

					return new BiffBlank(this.Section, (ushort)XlsBIFF.BIFF_BLANK, (ushort)Count, b);
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message + "\r\nprp:BiffCell, cls:BiffMulBlank");
				}
			}
		}
	}
}
