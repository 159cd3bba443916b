using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
    public class BiffWindow2 : BiffRecord
    {
        /// <summary>
        /// Kept as its own type so this record ID maps to a distinct class.
        /// </summary>
        public BiffWindow2(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }
    }
}
