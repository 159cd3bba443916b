/*
 * Exposes the font name stored as UTF-16 right after the fixed 16-byte BIFF_FONT header, with
 * NameLen giving the character count.
 */
using System;
using ZalleVia.Xls.Common;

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
                    buff = new byte[len * 2];
                    Array.Copy(Data, sizeof(BIFF_FONT), buff, 0, buff.Length);
                    return System.Text.Encoding.Unicode.GetString(buff);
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
                    size = NameLen;
                    if (size > 0)
                    {
                        inBuff = System.Text.Encoding.Unicode.GetBytes(value);
                        if (inBuff.Length < size * 2)
                        {
                            outBuff = new byte[size * 2];
                            Array.Copy(inBuff, outBuff, inBuff.Length);
                            Array.Copy(outBuff, 0, Data, sizeof(BIFF_FONT), outBuff.Length);
                        }
                        else
                        {
                            Array.Copy(inBuff, 0, Data, sizeof(BIFF_FONT), (int)size * 2);
                        }
                    }
                }
            }
        }
    }
}
