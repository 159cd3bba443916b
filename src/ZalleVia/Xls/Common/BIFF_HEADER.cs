/*
 * The 4-byte header in front of every BIFF record: record ID, then the length of its body.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalleVia.Xls.Common
{
	/// <exclude/>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct BIFF_HEADER
	{
		public const int ByteLength = 4;

		public ushort ID;
		public ushort Length;

		public static void SetBytes(byte[] Data, ref BIFF_HEADER Header)
		{
			Header.ID = BitConverter.ToUInt16(Data, 0);
			Header.Length = BitConverter.ToUInt16(Data, 2);
		}

		public static byte[] GetBytes(BIFF_HEADER Header)
		{
			byte[] Result = new byte[ByteLength];
			BitConverter.GetBytes(Header.ID).CopyTo(Result, 0);
			BitConverter.GetBytes(Header.Length).CopyTo(Result, 2);
			return Result;
		}
	}
}
