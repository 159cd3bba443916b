/*
 * Holds one BIFF record as an ID, a 16-bit payload length and a payload buffer belonging to a
 * section, and writes it back out. Save emits the header and up to 8220 payload bytes, gives each
 * further 8220-byte chunk its own CONTINUE header, then saves any attached BiffContinue.
 * GetTotalSize counts the same headers, so computed offsets match what Save writes. Dispose raises
 * Destroy before releasing the buffer and the continue record. ChartChartFormat adds nothing to
 * the base record.
 */
using System;
using System.IO;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Subclasses such as BiffMSODrawingGroup override DataSize, which is why Save reads the
    /// virtual property rather than the field.
    /// </summary>
    public class BiffRecord : DisposabledObject
    {
        // fields
        private bool _disposed = false;
        private XlsSection _section;
        private ushort _ID;
        private ushort _dataSize;
        private byte[] _data;
        private BiffContinue _continue;
        private EventHandler _destroy;

        // ctor
        public BiffRecord(XlsSection Section, ushort ID, ushort DataSize, byte[] Data)
        {
            _section = Section;
            _ID = ID;
            _dataSize = DataSize;
            _data = Data;
        }

        protected override void Dispose(bool Disposing)
        {
            // The flag turns a second Dispose call into a no-op; if a Destroy handler throws,
            // _disposed stays false but base.Dispose still runs in the finally block.
            if (!_disposed)
            {
                try
                {
                    if (Disposing)
                    {
                        // Handlers run before the payload and continue record are dropped, so they
                        // can still read Data and Continue.
                        RaiseDestroy(this, new System.EventArgs());
                        if (_data != null) _data = null;
                        if (_continue != null)
                        {
                            _continue.Dispose();
                            _continue = null;
                        }
                    }

                    _disposed = true;
                }
                finally
                {
                    base.Dispose(Disposing);
                }
            }
        }

        // private methods

        private void RaiseDestroy(object Sender, System.EventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("\r\nvar:e, mtd:RaiseDestroy, cls:BiffRecord");

            if (_destroy != null) _destroy(Sender, e);
        }
        
        // virtual methods

        protected virtual unsafe int GetTotalSize()
        {
            // For a 20000-byte payload: one header plus 20000 bytes, and (20000 - 1) / 8220 = 2
            // more headers, matching Save's chunks of 8220, 8220 and 3560 bytes; a payload of
            // exactly 8220 bytes gets no extra header.
            int result = sizeof(BIFF_HEADER) + _dataSize;
            // Save gives each further chunk of 8220 payload bytes a header of its own.
            if (_dataSize > 0) result += (_dataSize - 1) / (0x2020 - 4) * sizeof(BIFF_HEADER);
            if (_continue != null) result += Continue.TotalSize;
            return result;
        }

        // public methods

        public void AddContinue(BiffContinue Continue)
        {
            // A second call throws with a localized message instead of replacing the first
            // continue record.
            if (_continue != null)
                throw new Exception(LngRes.GetResourceManager().GetString("sInvalidContinue"));
            _continue = Continue;
        }
        public virtual void Save(Stream Stream)
        {
            if (Stream == null) return;
            byte[] buf = BitConverter.GetBytes(_ID);
            Stream.Write(buf, 0, buf.Length);
            int RecSize = DataSize;
            ushort BufSize = 0;
            int RecPos = 0;
            if (RecSize > (0x2020 - 4)) BufSize = 0x2020 - 4;
            else                        BufSize = (ushort) RecSize;
            buf = BitConverter.GetBytes(BufSize);
            Stream.Write(buf, 0, buf.Length);
            // With an empty payload only the ID and a zero length, 4 bytes, are written, followed
            // by any continue record.
            if (BufSize > 0)
            {                
                Stream.Write(_data, 0, BufSize);
                RecSize -= BufSize;
                RecPos += BufSize;                
                while (RecSize > 0)
                {
                    if (RecSize > 0x2020 - 4) BufSize = 0x2020 - 4;
                    else                      BufSize = (ushort) RecSize;
                    
                    // Each chunk is a CONTINUE record with its own 4-byte header.
                    buf = BitConverter.GetBytes(XlsBiffSSTItems.bsiContinue);
                    Stream.Write(buf, 0, buf.Length);
                    buf = BitConverter.GetBytes(BufSize);
                    Stream.Write(buf, 0, buf.Length);
                    Stream.Write(this._data, RecPos, BufSize);
                    RecSize -= BufSize;
                    RecPos += BufSize;
                }
            }
            if (_continue != null) _continue.Save(Stream);
        }

        public virtual void Clear()
        {
            // Zeros the first DataSize bytes of the payload in place; ID, size and continue record
            // are kept.
            Array.Clear(_data, 0, _dataSize);
        }

        // properties
        public XlsSection Section => _section;

        /// <summary>
        /// These three shortcuts reach the workbook-wide lists through the section, so the record
        /// needs a section whose workbook and globals are set.
        /// </summary>
        public BiffXFList XFList => Section.Workbook.Globals.XFList;

        public BiffFormatList FormatList => Section.Workbook.Globals.FormatList;

        public BiffSstList SSTList => Section.Workbook.Globals.SstList;

        public ushort ID => _ID;

        public virtual int DataSize
        {
            get { return _dataSize; }
            set { _dataSize = (ushort) value; }
        }

        public byte[] Data => _data;

        public int TotalSize => GetTotalSize();

        public BiffContinue Continue => _continue;

        public EventHandler Destroy
        {
            get { return _destroy; }
            set { _destroy = value; }
        }
    }
    
    //chart
    public class ChartChartFormat : BiffRecord
    {
        public ChartChartFormat(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }
    }
}
