/*
 * Reads and writes fields of one sheet-listing record directly in its Data bytes. It exposes an
 * Int32 position at offset 0 and a name. The name's character count is in byte 6, its width comes
 * from byte 7, and its text starts right after the fixed BIFF_BOUNDSHEET part. Changes go straight
 * into the shared buffer, so anything that later reads Data sees them.
 */
using System;
using System.Text;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
	/// <summary>
	/// Summary description for BiffBoundSheet.
	/// </summary>
	public partial class BiffBoundSheet : BiffRecord
	{
		public BiffBoundSheet(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
			: base(Section, ID, DataSize, Data)
		{
		}

		public Int32 BOFPos
		{
			get { return XlsUtils.GetInteger(Data, 0); }
			set { XlsUtils.SetInteger(Data, 0, value); }
		}

		private Byte NameLen
		{
			get { return Data[6]; }
		}

		/// <summary>
		/// Byte 7 is 1 for UTF-16 text and 0 for one byte per character.
		/// </summary>
		private Int32 CharSize
		{
			get { return Data[7] != 0 ? 2 : 1; }
		}

		public unsafe String Name
		{
			get
			{
				Int32 SheetLength = NameLen;
				// A zero count gives an empty string and reads none of the bytes after the fixed
				// part.
				if (SheetLength <= 0)
				{
					return string.Empty;
				}
				else
				{
					Byte[] SheetName = new Byte[SheetLength * CharSize];
                    Array.Copy(Data, sizeof(BIFF_BOUNDSHEET), SheetName, 0, SheetName.Length);
					return CharSize == 2 ? Encoding.Unicode.GetString(SheetName) : XlsUtils.StringToWideStringNoCodePage(SheetName);
				}
			}

            // The name is rewritten in place and byte 6 is left as it is, so the slot keeps its
            // size. For a count of 6 in UTF-16 the slot is 12 bytes: "Q1" fills 4 of them and the
            // other 8 are zeroed, while a longer value is cut to 12 bytes. With a count of 0
            // nothing is written.
            set
            {
                Int32 SheetLength = NameLen * CharSize;
                if (SheetLength > 0)
                {
                    Byte[] SheetName = CharSize == 2 ? Encoding.Unicode.GetBytes(value) : XlsUtils.WideStringToStringNoCodePage(value);
                    if (SheetName.Length < SheetLength)
                    {
                        Byte[] NewName = new Byte[SheetLength];
                        Array.Copy(SheetName, NewName, SheetName.Length);
                        Array.Copy(NewName, 0, Data, sizeof(BIFF_BOUNDSHEET), NewName.Length);
                    }
                    else
                    {
                        Array.Copy(SheetName, 0, Data, sizeof(BIFF_BOUNDSHEET), SheetLength);
                    }
                }
            }
        }
	}
}
