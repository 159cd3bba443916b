/*
 * Exposes a font record's name, stored as UTF-16 text of NameLen characters directly after the
 * fixed BIFF_FONT part of Data.
 */
using System;
using System.Text;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffFont.
	/// </summary>
	public partial class BiffFont : BiffRecord
	{
		public BiffFont(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}

		public unsafe String Name
		{
			get
			{
				Int32 FontLength = NameLen;
				if (FontLength <= 0)
				{
					return string.Empty;
				}
				else
				{
					Byte[] FontName = new Byte[FontLength * 2];
                    Array.Copy(Data, (Int32)sizeof(BIFF_FONT), FontName, 0, FontName.Length);
					return Encoding.Unicode.GetString(FontName);
				}
			}
			// Writes in place into the existing NameLen slot. With NameLen 5, "Arial" fills all 10
			// bytes, while "Ari" writes 6 bytes and zeroes the other 4; longer text is cut, and
			// NameLen 0 writes nothing.
			set
			{
				Int32 FontLength = NameLen;
				if (FontLength > 0)
				{
					Byte[] FontName = Encoding.Unicode.GetBytes(value);
					if (FontName.Length < FontLength * 2)
					{
						Byte[] NewName = new Byte[FontLength * 2];
						Array.Copy(FontName, NewName, FontName.Length);
                        Array.Copy(NewName, 0, Data, (Int32)sizeof(BIFF_FONT), NewName.Length);
					}
					else
					{
                        Array.Copy(FontName, 0, Data, (Int32)sizeof(BIFF_FONT), FontLength * 2);
					}
				}
			}
		}
	}
}
