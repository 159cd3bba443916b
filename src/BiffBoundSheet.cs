using System;
using System.Text;
using ZalleVia.Xls.Common;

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

		/// <summary>
		/// The name is UTF-16 text of NameLen characters following the fixed bound-sheet struct.
		/// </summary>
		public unsafe String Name
		{
			get
			{
				Int32 SheetLength = NameLen;
				if (SheetLength <= 0)
				{
					return string.Empty;
				}
				else
				{
					Byte[] SheetName = new Byte[SheetLength * 2];
                    Array.Copy(Data, (Int32)sizeof(BIFF_BOUNDSHEET), SheetName, 0, SheetName.Length);
					return Encoding.Unicode.GetString(SheetName);
				}
			}

            // The record is never resized: the value is zero-padded or cut to NameLen characters,
            // e.g. NameLen 3 stores "Data" as "Dat".
            set
            {
                Int32 SheetLength = NameLen;
                if (SheetLength > 0)
                {
                    Byte[] SheetName = Encoding.Unicode.GetBytes(value);
                    if (SheetName.Length < SheetLength * 2)
                    {
                        Byte[] NewName = new Byte[SheetLength * 2];
                        Array.Copy(SheetName, NewName, SheetName.Length);
                        Array.Copy(NewName, 0, Data, (Int32)sizeof(BIFF_BOUNDSHEET), NewName.Length);
                    }
                    else
                    {
                        Array.Copy(SheetName, 0, Data, (Int32)sizeof(BIFF_BOUNDSHEET), SheetLength * 2);
                    }
                }
            }
        }
	}
}
