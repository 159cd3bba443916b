/*
 * Writes an entry describing a picture. Each save builds a fresh MSO_BSE struct from PictureType,
 * the reference count given at construction and the picture size. It then sets Instance to the
 * picture type and writes a header of type 0xF007 followed by the struct bytes, to a stream or
 * into a byte array.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	public class MsoBSEData : MsoBLIPData
	{
		private int _RefCount = 0;

		public MsoBSEData(UInt16 Version, UInt16 Instance, String FileName, System.IO.Stream Picture, int PictureType, int RefCount)
			: base(Version, Instance, FileName, Picture, PictureType)
		{
			_RefCount = RefCount;
		}

		public override void Save(XlsStream Stream)
		{
			MSO_BSE bse;
			bse.WinType = (byte)PictureType;
			bse.MacType = (byte)PictureType;
			bse.Checksum.Long1 = 0; bse.Checksum.Long2 = 0;
			bse.Tag = 0xFF;
			bse.Size = (UInt32)(GetPictureSize() + 25);
			bse.RefCount = (UInt32)_RefCount;
			bse.DelOffset = 0;
			bse.IsTexture = 0;
			bse.NameLen = 0;
			bse.Dummy = 0x23E;
			this.Instance = bse.WinType; //update instance with pictureType
			XlsUtils.WriteMSOHeader(0xF007, Version, Instance, DataSize, Stream);
			Byte[] buf = MSO_BSE.GetBytes(bse);
			Stream.Write(buf, DataSize);
		}

		public override void AssignToByteArray(Byte[] ByteArray, ref int Position)
		{
			MSO_BSE bse;
			bse.WinType = (byte)PictureType;
			bse.MacType = (byte)PictureType;
			bse.Checksum.Long1 = 0; bse.Checksum.Long2 = 0;
			bse.Tag = 0xFF;
			bse.Size = (UInt32)(GetPictureSize() + 25);
			bse.RefCount = (UInt32)_RefCount;
			bse.DelOffset = 0;
			bse.IsTexture = 0;
			bse.NameLen = 0;
			bse.Dummy = 0x23E;
			this.Instance = bse.WinType; //update instance with pictureType
			XlsUtils.WriteMSOHeaderToByteArray(0xF007, Version, Instance, DataSize, ByteArray, ref Position);
			Byte[] buf = MSO_BSE.GetBytes(bse);
			System.Array.Copy(buf, 0, ByteArray, Position, buf.Length);
			Position += buf.Length;
		}

		public override unsafe int Size
		{
			get
			{
				// The 36-byte struct plus the header.
				return (int)sizeof(MSO_BSE) + (int)sizeof(MSO_HEADER);
			}
		}

		/// <summary>
		/// Pack = 1 removes padding, so the struct is 1 + 1 + 16 + 2 + 4 + 4 + 4 + 1 + 1 + 2 = 36
		/// bytes. GetBytes copies those bytes out one for one.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct MSO_BSE
		{
			public byte WinType;
			public byte MacType;
			public CHECKSUM Checksum;
			public UInt16 Tag;
			public UInt32 Size;
			public UInt32 RefCount;
			public UInt32 DelOffset;
			public byte IsTexture;
			public byte NameLen;
			public UInt16 Dummy;

			/// <summary>
			/// Copies the struct's raw memory, so multi-byte fields come out in the machine's
			/// native byte order.
			/// </summary>
			public static unsafe byte[] GetBytes(MSO_BSE Struct)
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
					return (int)sizeof(MSO_BSE);
				}
			}
		}

		private struct CHECKSUM
		{
			public long Long1;
			public long Long2;
		}
	}
}
