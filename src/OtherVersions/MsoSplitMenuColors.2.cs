/*
 * Writes a fixed object of type 0xF11E: a header followed by four constant UInt32 values, built
 * the same way for a stream or a byte array. The header's length is Size minus the header, which
 * is the 16-byte struct, so header and body agree.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using System.IO;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	public class MsoSplitMenuColors : MsoObject
	{
		public MsoSplitMenuColors(UInt16 Version, UInt16 Instance)
			: base(Version, Instance)
		{
		}

		public override unsafe void Save(XlsStream Stream)
		{
			MSO_SPLITMENUCOLORS bse;
			bse.TopLevelFill = 0x0800000D;
			bse.LineType = 0x0800000C;
			bse.Shadow = 0x08000017;
			bse.ThreeD = 0x100000F7;
			XlsUtils.WriteMSOHeader(0xF11E, Version, Instance, Size - (int)sizeof(MSO_HEADER), Stream);
			Byte[] buf = MSO_SPLITMENUCOLORS.GetBytes(bse);
			Stream.Write(buf, buf.Length);
		}

		public override unsafe void AssignToByteArray(Byte[] ByteArray, ref int Position)
		{
			MSO_SPLITMENUCOLORS bse;
			bse.TopLevelFill = 0x0800000D;
			bse.LineType = 0x0800000C;
			bse.Shadow = 0x08000017;
			bse.ThreeD = 0x100000F7;
			XlsUtils.WriteMSOHeaderToByteArray(0xF11E, Version, Instance, Size - (int)sizeof(MSO_HEADER), ByteArray, ref Position);
			Byte[] buf = MSO_SPLITMENUCOLORS.GetBytes(bse);
			System.Array.Copy(buf, 0, ByteArray, Position, buf.Length);
			// Position moves past the body so the next object is written after it.
			Position += buf.Length;
		}

		public override unsafe int Size
		{
			get
			{
				return (int)sizeof(MSO_SPLITMENUCOLORS) + (int)sizeof(MSO_HEADER);
			}
		}

		private struct MSO_SPLITMENUCOLORS
		{
			public UInt32 TopLevelFill;
			public UInt32 LineType;
			public UInt32 Shadow;
			public UInt32 ThreeD;

			/// <summary>
			/// The struct is four UInt32 fields with no padding, so this copies exactly 16 bytes of
			/// raw memory in the machine's native byte order.
			/// </summary>
			public static unsafe byte[] GetBytes(MSO_SPLITMENUCOLORS Struct)
			{
				byte[] Result = new byte[ByteLength];
				fixed (byte* ptr = Result)
				{
					void* x = &Struct;
					Marshal.Copy((IntPtr)x, Result, 0, ByteLength);
				}
				return Result;
			}

			public static unsafe int ByteLength
			{
				get
				{
					return (int)sizeof(MSO_SPLITMENUCOLORS);
				}
			}
		}
	}
}
