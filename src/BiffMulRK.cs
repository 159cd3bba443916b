/*
 * Splits a multiple-RK record into single RK cell records. Each read of Cell builds one record
 * from the row, the first column plus _col, and the _col-th 6-byte XF-and-RK entry, then advances
 * _col, so callers check EOF before every read.
 */
using System;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;
using System.Runtime.InteropServices;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class BiffMulRK : BiffMultiple
	{
		/// <summary>
		/// Pack = 2 removes padding between the ushort and the int, so the struct is 6 bytes, the
		/// size of one entry in Data.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		private struct T_RK
		{
			public ushort XF;
			public int RK;
			public T_RK(ushort XF, int RK)
			{
				this.XF = XF;
				this.RK = RK;
			}
		}
		public BiffMulRK(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
			: base(Section, ID, DataSize, Data)
		{ }
		public override bool EOF
		{
			// For example, DataSize 24 (a 4-byte head, three entries and 2 trailing bytes) keeps
			// EOF false at _col 2 (22 < 24) and makes it true at 3 (28 >= 24).
			get { return (4 + (_col + 1) * Marshal.SizeOf(typeof(T_RK))) >= DataSize; }
		}
		public override BiffCell Cell
		{
			get
			{
				int Count = 4 + Marshal.SizeOf(typeof(T_RK));
				byte[] b = new byte[Count];
				try
				{
					XlsUtils.SetUInt16(b, 0, XlsUtils.GetUInt16(Data, 0));
					XlsUtils.SetUInt16(b, 2, (ushort)(XlsUtils.GetUInt16(Data, 2) + _col));
					int RKSize = Marshal.SizeOf(typeof(T_RK));
					Array.Copy(Data, 4 + _col * RKSize, b, 4, RKSize);
					_col++;
					return new BiffRK(this.Section, (ushort)XlsBIFF.BIFF_RK, (ushort)Count, b);
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message + "\r\nprp:Cell, cls:BiffMulRK");
				}
			}
		}
	}
}
