/*
 * Writes an Office drawing split-menu colors record whose body is four fixed 32-bit values. Save
 * and AssignToByteArray each fill the struct with the same constants and write the header with a
 * body length of Size minus the header size, which is 16. They then write the 16 raw bytes that
 * GetBytes copies from the struct's memory. Save writes to the stream, and AssignToByteArray
 * writes into the caller's array and then moves Position past the body.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	public class MsoSplitMenuColors : MsoObject
	{
		/// <summary>
		/// Sequential layout keeps the four uint fields in declaration order, with no padding, for
		/// a total of 16 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct MSO_SPLITMENUCOLORS
		{
			public uint TopLevelFill;
			public uint LineType;
			public uint Shadow;
			public uint ThreeD;

			public static byte[] GetBytes(MSO_SPLITMENUCOLORS Struct)
			{
				byte[] Bytes = new byte[ByteLength];

				unsafe
				{
					fixed (byte *ptr = Bytes)
					{
						IntPtr StructPtr = new IntPtr(&Struct);

						Marshal.Copy(StructPtr, Bytes, 0, ByteLength);
					}
				}

				return Bytes;
			}

			public static int ByteLength
			{
				get { return Marshal.SizeOf(typeof(MSO_SPLITMENUCOLORS)); }
			}
		}

		public MsoSplitMenuColors(ushort Version, ushort Instance)
			: base(Version, Instance)
		{
		}

		public override void Save(XlsStream Stream)
		{
			MSO_SPLITMENUCOLORS s = new MSO_SPLITMENUCOLORS();

			// These constants must stay identical to those in AssignToByteArray so that both
			// outputs agree.
			s.TopLevelFill = 134217741;
			s.LineType = 134217740;
			s.Shadow = 134217751;
			s.ThreeD = 268435703;

			XlsUtils.WriteMSOHeader((ushort)MSORecordIDs.MsofbtSplitMenuColors, Version, Instance, 
				this.Size - MSO_HEADER.ByteLength, Stream);

			byte[] b = MSO_SPLITMENUCOLORS.GetBytes(s);

			Stream.Write(b, b.Length);
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			MSO_SPLITMENUCOLORS s = new MSO_SPLITMENUCOLORS();

			s.TopLevelFill = 134217741;
			s.LineType = 134217740;
			s.Shadow = 134217751;
			s.ThreeD = 268435703;

			XlsUtils.WriteMSOHeaderToByteArray((ushort)MSORecordIDs.MsofbtSplitMenuColors, Version, 
				Instance, Size - MSO_HEADER.ByteLength, 
				ByteArray, ref Position);

			byte[] b = MSO_SPLITMENUCOLORS.GetBytes(s);
			Array.Copy(b, 0, ByteArray, Position, b.Length);

			// Position advances by the 16 body bytes, so the caller's array must have room for
			// them after the header.
			Position += b.Length;
		}

		public override int Size
		{
			get { return MSO_SPLITMENUCOLORS.ByteLength + MSO_HEADER.ByteLength; }
		}
	}
}
