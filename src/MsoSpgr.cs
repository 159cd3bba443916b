/*
 * Writes an Office drawing shape-group record whose body is all zero bytes. Save sends the header
 * and then DataSize bytes of a zeroed 16-byte buffer to the stream. AssignToByteArray writes the
 * same into the caller's array at Position and then moves Position past the body. Size counts the
 * 16 body bytes plus the header.
 */
using System;
using System.Runtime.InteropServices;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	public class MsoSpgr : MsoObject
	{
		public MsoSpgr(ushort Version, ushort Instance)
			: base(Version, Instance)
		{ }

		public override void Save(XlsStream Stream)
		{
			byte[] b = new byte[16];
			
			XlsUtils.WriteMSOHeader((ushort)MSORecordIDs.MsofbtSpgr, this.Version, this.Instance, 
				this.DataSize, Stream);

			Stream.Write(b, this.DataSize);
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			byte[] b = new byte[16];

			XlsUtils.WriteMSOHeaderToByteArray((ushort)MSORecordIDs.MsofbtSpgr, this.Version, 
				this.Instance, this.DataSize, ByteArray, ref Position);

			Array.Copy(b, 0, ByteArray, Position, DataSize);

			Position += this.DataSize;
		}

		public override int Size
		{
			get { return 16 + MSO_HEADER.ByteLength; }
		}
	}
}
