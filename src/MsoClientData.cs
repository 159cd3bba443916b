/*
 * Writes a bare header of type 0xF011 with no body, either to a stream or into a byte array at
 * Position. Size is therefore only the header size.
 */
using System;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	public class MsoClientData : MsoObject
	{
		public MsoClientData(UInt16 Version, UInt16 Instance)
			: base(Version, Instance)
		{
		}

		public override void Save(XlsStream Stream)
		{
			XlsUtils.WriteMSOHeader(0xF011, Version, Instance, DataSize, Stream);
		}

		public override void AssignToByteArray(Byte[] ByteArray, ref int Position)
		{
			XlsUtils.WriteMSOHeaderToByteArray(0xF011, Version, Instance, DataSize, ByteArray, ref Position);
		}

		public override unsafe int Size
		{
			get
			{
				return sizeof(MSO_HEADER);
			}
		}
	}
}
