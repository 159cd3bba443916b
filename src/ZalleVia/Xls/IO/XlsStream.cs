/*
 * Gives Xls readers and writers a seekable stream over an in-memory buffer: every Stream member
 * forwards to the MemoryStream, and Flush has nothing to do. Subclasses supply the two-argument
 * Read and Write used elsewhere. CopyFrom pulls bytes from another stream into the buffer in
 * blocks.
 */
using System;
using System.IO;

namespace ZalleVia.Xls.IO
{
    public abstract class XlsStream : Stream
    {
        // The workbook stream's bytes, held in memory while a file is read or written
        protected MemoryStream _data = new MemoryStream();
        // Stream impl
        public override long Seek(long offset, SeekOrigin origin) { return _data.Seek(offset, origin); }
        public override bool CanRead => true;
        public override bool CanSeek => true;
        public override bool CanWrite => true;
        public override long Length => _data.Length;
        public override long Position { get => _data.Position; set => _data.Position = value; }
        public override void Flush() { }
        public override void SetLength(long value) { _data.SetLength(value); }
        public override int Read(byte[] buffer, int offset, int count) { return _data.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { _data.Write(buffer, offset, count); }
        // Definition
        public abstract int Read(byte[] Buffer, int Count);
        public abstract int Write(byte[] Buffer, int Count);
        // Ext methods
        public long CopyFrom(Stream Source, long Count)
        {
            int BufCount = 0;
            int BytesRead = 0;
            byte[] Buffer = null;

            // A Count of 0 means the whole source: it is rewound and its full Length is copied.
            if (Count == 0)
            {
                Source.Position = 0;
                Count = Source.Length;
            }

            long Result = Count;
            // Blocks are at most 61440 bytes; copying 100000 bytes takes a 61440-byte read and
            // then a 38560-byte one.
            if (Count > 256 * 240) BufCount = 256 * 240;
            else                   BufCount = (int) Count;
            Buffer = new byte[BufCount];

            while (Count != 0)
            {
                if (Count > BufCount) BytesRead = BufCount;
                else                  BytesRead = (int) Count;
                // Only the bytes the source gave are written; a source that ends stops the copy.
                BytesRead = Source.Read(Buffer, 0, BytesRead);
                if (BytesRead == 0) break;
                this.Write(Buffer, 0, BytesRead);
                Count -= BytesRead;
            }
            
            // Returns how many bytes were copied, which is less than requested if the source ended
            // early.
            return Result - Count;
        }
    }
}
