/*
 * The 8-byte header in front of every OfficeArt (drawing) record: a 16-bit word holding the
 * version in its low 4 bits and the instance in the upper 12, the 16-bit record type, then the
 * 32-bit length of the body that follows. Containers use version 0xF and their length covers all
 * the records they hold.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct MSO_HEADER
	{
		public const int ByteLength = 8;

		public ushort Options;
		public ushort FBT;
		public uint Length;

		public static byte[] GetBytes(MSO_HEADER Header)
		{
			byte[] Result = new byte[ByteLength];
			BitConverter.GetBytes(Header.Options).CopyTo(Result, 0);
			BitConverter.GetBytes(Header.FBT).CopyTo(Result, 2);
			BitConverter.GetBytes(Header.Length).CopyTo(Result, 4);
			return Result;
		}
	}
}
