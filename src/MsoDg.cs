/*
 * Writes a fixed drawing record of type 0xF008 whose payload holds a shape count and a current
 * shape ID. It writes either to a stream or into a byte array at a moving position. The payload
 * struct is turned into bytes by copying its raw memory, and Size adds the payload and header
 * sizes.
 */
using System;
using System.Runtime.InteropServices;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for MsoDG.
	/// </summary>
	public class MsoDg: MsoObject
	{
		private struct MSO_DG
		{
			public uint ShapeCount;
			public uint CurrShapeID;

			/// <summary>
			/// The struct arrives as a by-value copy, so &amp;Struct points at that copy. fixed
			/// pins the array during the copy, and the bytes follow the machine's memory layout.
			/// </summary>
			public static unsafe byte[] GetBytes(MSO_DG Struct)
			{
				byte[] aRetVal = new byte[MSO_DG.ByteLength];

				fixed(byte* pReturn = aRetVal)
				{
					void* pBuffer = &Struct;
					Marshal.Copy((IntPtr)pBuffer, aRetVal, 0, MSO_DG.ByteLength);
				}

				return aRetVal;
			}

			public static unsafe int ByteLength
			{
				get { return sizeof(MSO_DG); }
			}
		}
		
		public MsoDg(ushort Version, ushort Instance):
			base(Version, Instance)
		{
		}
		
		public override void Save(XlsStream Stream)
		{
			MSO_DG Header = new MSO_DG();

			// Both fields are the same on every write, whatever the drawing holds.
			Header.ShapeCount = 2;
			Header.CurrShapeID = 1025;

			XlsUtils.WriteMSOHeader(0xF008, Version, Instance, DataSize, Stream);
			byte[] Buffer = MSO_DG.GetBytes(Header);

			Stream.Write(Buffer, DataSize);
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			MSO_DG Header = new MSO_DG();

			Header.ShapeCount = 2;
			Header.CurrShapeID = 1025;

			XlsUtils.WriteMSOHeaderToByteArray(0xF008, Version, Instance, DataSize, ByteArray, ref Position);
			byte[] Buffer = MSO_DG.GetBytes(Header);
			// ByteArray must have DataSize bytes free after the header, or Array.Copy throws;
			// Position ends just past the payload.
			Array.Copy(Buffer, 0, ByteArray, Position, DataSize);

			Position += DataSize;
		}

		public override unsafe int Size
		{
			get { return (sizeof(MSO_DG) + sizeof(MSO_HEADER)); }
		}
	}
}
