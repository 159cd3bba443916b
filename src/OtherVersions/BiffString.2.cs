/*
 * Exposes a record's payload as text: each read of Value parses a new XlsString from offset zero
 * of this record, so nothing is cached between reads.
 */
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
    public class BiffString : BiffRecord
    {
        // ctor
        public BiffString(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }

        // properties
        public string Value
        {
            get
            {
                BiffRecord R = (BiffRecord) this;
                int Position = 0;
                XlsString XStr = new XlsString(true, ref R, ref Position);
                return XStr.Value;
            }
        }
    }
}
