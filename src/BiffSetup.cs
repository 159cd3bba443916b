/*
 * A BiffRecord subclass that adds nothing, so it loads, sizes and saves like the base record.
 */
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
    public class BiffSetup : BiffRecord
    {
        public BiffSetup(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }
    }
}
