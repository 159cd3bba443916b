/*
 * Exposes the font name stored right after the fixed 16-byte BIFF_FONT header, with NameLen giving
 * the character count and byte 15 the width of a character.
 */
using System;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
    public partial class BiffFont : BiffRecord
    {
        public BiffFont(XlsSection Section, ushort ID,
            ushort DataSize, byte[] Data) :
            base(Section, ID, DataSize, Data)
        {
        }

        public byte NameLen
        {
            get { return Data[14]; }
        }

        /// <summary>
        /// Byte 15 is 1 for UTF-16 text and 0 for one byte per character.
        /// </summary>
        private int CharSize
        {
            get { return Data[15] != 0 ? 2 : 1; }
        }

        public String Name
        {
            get
            {
                int len;
                byte[] buff;
                unsafe
                {
                    // A zero or negative NameLen gives an empty string without touching Data.
                    len = NameLen;
                    if (len <= 0)
                    {
                        return String.Empty;
                    }
                    buff = new byte[len * CharSize];
                    Array.Copy(Data, sizeof(BIFF_FONT), buff, 0, buff.Length);
                    return CharSize == 2 ? System.Text.Encoding.Unicode.GetString(buff)
                        : XlsUtils.StringToWideStringNoCodePage(buff);
                }
            }
            // The stored length never changes: a shorter value is padded with zero bytes and a
            // longer one is cut to NameLen characters. For example, with NameLen 5, "Ari" gives 6
            // bytes padded to 10. When NameLen is 0, nothing is written.
            set
            {
                int size;
                byte[] outBuff;
                byte[] inBuff;
                unsafe
                {
                    size = NameLen * CharSize;
                    if (size > 0)
                    {
                        inBuff = CharSize == 2 ? System.Text.Encoding.Unicode.GetBytes(value)
                            : XlsUtils.WideStringToStringNoCodePage(value);
                        if (inBuff.Length < size)
                        {
                            outBuff = new byte[size];
                            Array.Copy(inBuff, outBuff, inBuff.Length);
                            Array.Copy(outBuff, 0, Data, sizeof(BIFF_FONT), outBuff.Length);
                        }
                        else
                        {
                            Array.Copy(inBuff, 0, Data, sizeof(BIFF_FONT), size);
                        }
                    }
                }
            }
        }
    }
}
