using System;
using System.IO;

namespace ZalleVia.Xls.IO
{
    public abstract class XlsStream : Stream
    {
        // Stream impl
        public override long Seek(long offset, SeekOrigin origin) { return 0; }
        // Definition
        public abstract int Read(byte[] Buffer, int Count);
        public abstract int Write(byte[] Buffer, int Count);
        // Ext methods
        public long CopyFrom(Stream Source, long Count)
        {
            int BufCount = 0;
            int BytesRead = 0;
            byte[] Buffer = null;

            if (Count == 0)
            {
                Source.Position = 0;
                Count = Source.Length;
            }

            long Result = Count;
            // Chunk size is capped at 256 * 240 = 61440 bytes, so a 100000-byte copy runs as 61440
            // then 38560.
            if (Count > 256 * 240) BufCount = 256 * 240;
            else                   BufCount = (int) Count;
            Buffer = new byte[BufCount];

            while (Count != 0)
            {
                if (Count > BufCount) BytesRead = BufCount;
                else                  BytesRead = (int) Count;
                // The return value of Source.Read is not checked; each pass advances Count by the
                // requested size.
                Source.Read(Buffer, 0, BytesRead);
                this.Write(Buffer, 0, BytesRead);
                Count -= BytesRead;
            }
            
            return Result;
        }
    }
}
