/*
 * Decodes a named-range record: a character count at offset 3, a flags byte at offset 14 and the
 * name characters from offset 15. After the name comes a token byte; when it has one of three
 * listed values, it is followed by the range's first and last rows and columns as ushorts.
 */
using System;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
    public class BiffName : BiffRecord
    {
        public BiffName(XlsSection Section, ushort ID,
            ushort DataSize, byte[] Data) :
            base(Section, ID, DataSize, Data)
        {

        }

        public String Name
        {
            // Bit 0 of OptionFlags selects two bytes per character (UTF-16) over one. For example,
            // NameLength 5 with the bit set copies 10 bytes from offset 15. In single-byte mode,
            // ASCII decoding turns bytes above 127 into '?'.
            get
            {
                byte[] bytes = null;

                if ((OptionFlags & 1) == 1)
                {
                    bytes = new byte[NameLength * 2];
                    Array.Copy(Data, 15, bytes, 0, NameLength * 2);
                    return System.Text.Encoding.Unicode.GetString(bytes);
                }
                else
                {
                    bytes = new byte[NameLength];
                    Array.Copy(Data, 15, bytes, 0, NameLength);
                    return System.Text.Encoding.ASCII.GetString(bytes);
                }
            }
        }

        public byte NameLength
        {
            get
            {
                return Data[3];
            }
        }

        public int NameSize
        {
            get
            {
                return XlsUtils.GetStrLen(false, Data,
                    14,
                    true, NameLength);
            }
        }

        public byte OptionFlags
        {
            get
            {
                return Data[14];
            }
        }

        #region Coordinates

        /// <summary>
        /// The token byte sits at 14 + NameSize, and Row1 is read three bytes past it. Row2, Col1
        /// and Col2 follow at two-byte steps. Any other token value gives -1, which is why these
        /// properties return int.
        /// </summary>
        public int Row1
        {
            get
            {
                switch (Data[14 + NameSize])
                {
                    case 59:
                    case 91:
                    case 123:
                        return XlsUtils.GetUInt16(Data, 17 + NameSize);
                }
                return -1;
            }
        }

        public int Row2
        {
            get
            {
                switch (Data[14 + NameSize])
                {
                    case 59:
                    case 91:
                    case 123:
                        return XlsUtils.GetUInt16(Data, 19 + NameSize);
                }
                return -1;
            }
        }

        public int Col1
        {
            get
            {
                switch (Data[14 + NameSize])
                {
                    case 59:
                    case 91:
                    case 123:
                        return XlsUtils.GetUInt16(Data, 21 + NameSize);
                }
                return -1;
            }
        }

        public int Col2
        {
            get
            {
                switch (Data[14 + NameSize])
                {
                    case 59:
                    case 91:
                    case 123:
                        return XlsUtils.GetUInt16(Data, 23 + NameSize);
                }
                return -1;
            }
        }

        #endregion
    }
}
