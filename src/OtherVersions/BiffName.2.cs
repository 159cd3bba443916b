/*
 * Reads a name record from Data. Byte 3 gives the name's length, and an option byte at offset 14
 * chooses UTF-16 or single-byte text starting at offset 15. After the name may come four UInt16
 * values, exposed as Row1, Row2, Col1 and Col2.
 */
using System;
using System.Text;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffName.
	/// </summary>
	public class BiffName : BiffRecord
	{
		public BiffName(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}

		public String Name
		{
			get
			{
				Byte[] ptr = null;
				// Bit 0 of the option byte selects two bytes per character. Otherwise the bytes
				// are decoded as ASCII, so any byte above 127 comes back as '?'.
				if((OptionFlags & 0x01) == 0x01)
				{
					ptr = new Byte[NameLength * 2];
					Array.Copy(Data, (int)14 + 1, ptr, 0, NameLength * 2);
					return Encoding.Unicode.GetString(ptr);
				}
				else
				{
					ptr = new Byte[NameLength];
					Array.Copy(Data, (int)14 + 1, ptr, 0, NameLength);
					return Encoding.ASCII.GetString(ptr);
				}
			}
		}

		public Byte NameLength
		{
			get
			{
				return Data[3];
			}
		}

		public Int32 NameSize
		{
			get
			{
                return XlsUtils.GetStrLen(false, Data, 14, true, NameLength);
			}
		}

		public Byte OptionFlags
		{
			get
			{
				return Data[14];
			}
		}

		/// <summary>
		/// The byte at offset 14 plus NameSize must be one of three token values, or each
		/// coordinate getter returns -1. When it matches, Row1, Row2, Col1 and Col2 are read at +3,
		/// +5, +7 and +9 from that same offset.
		/// </summary>
		public Int32 Row1
		{
			get
			{
				switch (Data[14 + NameSize])
				{
					case 0x3B:
					case 0x5B:
					case 0x7B: 
						return XlsUtils.GetUInt16(Data, ((int)14 + (1 + 2)) + NameSize);
					default: 
						return -1;
				}
			}
		}

		public Int32 Row2
		{
			get
			{
				switch (Data[14 + NameSize])
				{
					case 0x3B:
					case 0x5B:
					case 0x7B: 
						return XlsUtils.GetUInt16(Data, ((int)14 + (1 + 4)) + NameSize);
					default: 
						return -1;
				}
			}
		}

		public Int32 Col1
		{
			get
			{
				switch (Data[14 + NameSize])
				{
					case 0x3B:
					case 0x5B:
					case 0x7B: 
						return XlsUtils.GetUInt16(Data, ((int)14 + (1 + 6)) + NameSize);
					default: 
						return -1;
				}
			}
		}

		public Int32 Col2
		{
			get
			{
				switch (Data[14 + NameSize])
				{
					case 0x3B:
					case 0x5B:
					case 0x7B: 
						return XlsUtils.GetUInt16(Data, ((int)14 + (1 + 8)) + NameSize);
					default: 
						return -1;
				}
			}
		}
	}
}
