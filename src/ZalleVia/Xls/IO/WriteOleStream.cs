/*
 * Gathers the workbook's bytes in memory and, on Close, writes them as the "Workbook" stream of a
 * new compound file under the given name.
 */
using System;
using OpenMcdf;

namespace ZalleVia.Xls.IO
{
    public class WriteOleStream : XlsStream
    {
        private string _fileName;

        public WriteOleStream(string FileName)
        {
            _fileName = FileName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _fileName != null)
            {
                using (RootStorage Root = RootStorage.Create(_fileName))
                using (CfbStream Book = Root.CreateStream("Workbook"))
                {
                    _data.WriteTo(Book);
                }
                _fileName = null;
            }
            base.Dispose(disposing);
        }

        public override int Read(byte[] Buffer, int Count)
        {
            throw new NotSupportedException();
        }

        public override int Write(byte[] Buffer, int Count)
        {
            Write(Buffer, 0, Count);
            return Count;
        }
    }
}
