/*
 * Holds one anchor entry as an options word plus an MSO_ANCHOR struct. It writes that entry either
 * to a stream or into a byte array, each time as a header of type 0xF010 followed by the struct's
 * bytes.
 */
using System;
using System.Text;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	public class MsoClientAnchor : MsoObject
	{
		private UInt16 _options;
		private MSO_ANCHOR _anchor;

		public MsoClientAnchor(UInt16 Version, UInt16 Instance, UInt16 Options, MSO_ANCHOR Anchor)
			: base(Version, Instance)
		{
			_options = Options;
			_anchor = Anchor;
			// The anchor struct carries its own copy of the options; the Options setter keeps it
			// in step.
			_anchor.Options = Options;
		}

		public UInt16 Options
		{
			get
			{
				return _options;
			}
			set
			{
				_options = value;
				_anchor.Options = value;
			}
		}

		public override void Save(XlsStream Stream)
		{
			XlsUtils.WriteMSOHeader(0xF010, Version, Instance, DataSize, Stream);
			Byte[] buf = MSO_ANCHOR.GetBytes(_anchor);
			// Only DataSize bytes of the struct are written, which is the same length the header
			// declares.
			Stream.Write(buf, DataSize);
		}

		public override void AssignToByteArray(Byte[] ByteArray, ref int Position)
		{
			XlsUtils.WriteMSOHeaderToByteArray(0xF010, Version, Instance, DataSize, ByteArray, ref Position);
			Byte[] buf = MSO_ANCHOR.GetBytes(_anchor);
			// The body goes at Position as the header writer left it, then Position moves past the
			// body so the next object can follow.
			System.Array.Copy(buf, 0, ByteArray, Position, DataSize);
			Position += DataSize;
		}

		public override unsafe int Size
		{
			get
			{
				return sizeof(MSO_ANCHOR) + sizeof(MSO_HEADER);
			}
		}
	}
}
