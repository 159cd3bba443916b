/*
 * Reads the workbook stream of an .xls compound file: "Workbook" in BIFF8 files, "Book" in older
 * ones. The whole stream is copied into memory, and the file is closed again at once.
 */
using System;
using OpenMcdf;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.IO
{
    public class ReadOleStream : XlsStream
    {
        public ReadOleStream(string FileName)
        {
            CfbStream Book = null;
            RootStorage Root = null;
            try
            {
                Root = RootStorage.OpenRead(FileName);
                if (!Root.TryOpenStream("Workbook", out Book)) Root.TryOpenStream("Book", out Book);
                if (Book != null) Book.CopyTo(_data);
            }
            catch (Exception E) when (!(E is UnauthorizedAccessException))
            {
                // Not a compound file, or a damaged one.
                Book = null;
            }
            finally
            {
                if (Root != null) Root.Dispose();
            }
            if (Book == null)
                throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
            _data.Position = 0;
        }

        public override int Read(byte[] Buffer, int Count)
        {
            return Read(Buffer, 0, Count);
        }

        public override int Write(byte[] Buffer, int Count)
        {
            throw new NotSupportedException();
        }
    }
}
