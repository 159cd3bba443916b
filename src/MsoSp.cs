/*
 * Writes an Office drawing shape record that holds a shape ID and flags. Save and
 * AssignToByteArray each fill an MSO_SP struct from the ushort fields, widening both to 32 bits.
 * Each then turns the struct into 8 raw bytes with GetBytes and writes the record header followed
 * by DataSize of those bytes. Save writes to the stream, and AssignToByteArray writes into the
 * caller's array at Position.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	public class MsoSp : MsoObject
	{
		private struct MSO_SP
		{
			public uint ID;
			public uint Flags;

			/// <summary>
			/// Copies the struct's memory byte for byte, so the fields come out in declaration
			/// order and in the machine's byte order.
			/// </summary>
			public static byte[] GetBytes(MSO_SP Struct)
			{
				byte[] Bytes = new byte[ByteLength];

				unsafe
				{
					fixed (byte *ptr = Bytes)
					{
						// Struct is a by-value parameter held on the stack, so its address can be
						// taken without fixed.
						IntPtr StructPtr = new IntPtr(&Struct);

						Marshal.Copy(StructPtr, Bytes, 0, ByteLength);
					}
				}

				return Bytes;
			}

			public static int ByteLength
			{
				get { return Marshal.SizeOf(typeof(MSO_SP)); }
			}
		}

		private ushort _ID;
		private ushort _flags;

		public MsoSp(ushort Version, ushort Instance, ushort ID, ushort Flags)
			: base(Version, Instance)
		{
			_ID = ID;
			_flags = Flags;
		}

		public override void Save(XlsStream Stream)
		{
			MSO_SP s = new MSO_SP();
			
			s.ID = _ID;
			s.Flags = _flags;

			XlsUtils.WriteMSOHeader((ushort)MSORecordIDs.MsofbtSp, Version, Instance, 
				DataSize, Stream);

			byte[] b = MSO_SP.GetBytes(s);

			Stream.Write(b, this.DataSize);
		}

		public override void AssignToByteArray(byte[] ByteArray, ref int Position)
		{
			MSO_SP s = new MSO_SP();

			s.ID = _ID;
			s.Flags = _flags;

			XlsUtils.WriteMSOHeaderToByteArray((ushort)MSORecordIDs.MsofbtSp, Version, Instance, 
				DataSize, ByteArray, ref Position);

			byte[] b = MSO_SP.GetBytes(s);

			Array.Copy(b, 0, ByteArray, Position, DataSize);

			Position += this.DataSize;
		}

		public override int Size
		{
			get { return MSO_SP.ByteLength + MSO_HEADER.ByteLength; }
		}

		public ushort ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public ushort Flags
		{
			get { return _flags; }
			set { _flags = value; }
		}
	}
}
