/*
 * Writes the entry that describes a picture ahead of its data: a record header of type 0xF007
 * followed by a fixed, byte-packed structure copied straight from memory. It reuses the picture
 * fields of MsoBLIPData to fill in the type and the size. Its Size counts only this header part,
 * not the picture.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ZalleVia.Common;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	public class MsoBSEData : MsoBLIPData
	{
		#region Types

		private struct CHECKSUM
		{
			public long Long1;
			public long Long2;
		}

		/// <summary>
		/// Packed with no padding so its bytes can be copied straight into the file; the fields add
		/// up to 36 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct MSO_BSE
		{
			public byte WinType;
			public byte MacType;
			public CHECKSUM Checksum;
			public ushort Tag;
			public uint Size;
			public uint RefCount;
			public uint DelOffset;
			public byte IsTexture; // This is a Boolean
			public byte NameLen;
			public ushort Dummy;

			/// <summary>
			/// Copies the struct's memory into a new array with a managed Marshal.Copy, so field
			/// order and packing decide the byte layout.
			/// </summary>
			public unsafe static byte[] GetBytes(MSO_BSE Struct)
			{
				byte[] Buffer = new byte[ByteLength];
				fixed (byte* BufferPtr = Buffer)
				{
					void* StructPtr = &Struct;
					Marshal.Copy(new IntPtr(StructPtr), Buffer, 0, ByteLength);
				}
				return Buffer;
			}

			public unsafe static int ByteLength
			{
				get { return Marshal.SizeOf(typeof(MSO_BSE)); }
			}
		}

		#endregion

		#region Variables.Private

		private int _refCount;

		#endregion

		#region Constructors.Public

		public MsoBSEData(ushort Version, ushort Instance, string FileName,
			Stream Picture, int PictureType, int RefCount)
			: base(Version, Instance, FileName, Picture, PictureType)
		{
			_refCount = RefCount;
		}

		#endregion

		#region Methods.Public

		/// <summary>
		/// Fills every field before writing. Both type bytes take the picture type, the checksum is
		/// zeroed, and Size is the picture size plus 25. The header length and the number of body
		/// bytes written both come from DataSize.
		/// </summary>
		public override void Save(XlsStream Stream)
		{
			MSO_BSE BSE;
			BSE.WinType = (byte)this.PictureType;
			BSE.MacType = (byte)this.PictureType;
			BSE.Checksum.Long1 = BSE.Checksum.Long2 = 0;
			BSE.Tag = 255;
			BSE.Size = (uint)(GetPictureSize() + 25);
			BSE.RefCount = (uint)_refCount;
			BSE.DelOffset = 0;
			BSE.IsTexture = 0;
			BSE.NameLen = 0;
			BSE.Dummy = 574;

			// The picture type also becomes the Instance written in the header.
			Instance = BSE.WinType;

			XlsUtils.WriteMSOHeader(0xF007, Version, Instance, this.DataSize, Stream);
			byte[] Buffer = MSO_BSE.GetBytes(BSE);
			Stream.Write(Buffer, this.DataSize);
			// Don't call base.Save because this instance serve as the header
			// of its base object.
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			MSO_BSE BSE;
			BSE.WinType = (byte)this.PictureType;
			BSE.MacType = (byte)this.PictureType;
			BSE.Checksum.Long1 = BSE.Checksum.Long2 = 0;
			BSE.Tag = 255;
			BSE.Size = (uint)(GetPictureSize() + 25);
			BSE.RefCount = (uint)_refCount;
			BSE.DelOffset = 0;
			BSE.IsTexture = 0;
			BSE.NameLen = 0;
			BSE.Dummy = 574;

			Instance = BSE.WinType;

			XlsUtils.WriteMSOHeaderToByteArray(0xF007, Version, Instance, this.DataSize, ByteArray, ref Position);
			byte[] Buffer = MSO_BSE.GetBytes(BSE);
			// Unlike Save, this copies the whole struct regardless of DataSize.
			Array.Copy(Buffer, 0, ByteArray, Position, Buffer.Length);
			Position = Position + Buffer.Length;
			// Don't call base.Save because this instance serve as the header
			// of its base object.
		}

		#endregion

		#region Properties.Override

		public override int Size
		{
			get
			{
				return MSO_BSE.ByteLength + MSO_HEADER.ByteLength;
			}
		}

		#endregion
	}
}
